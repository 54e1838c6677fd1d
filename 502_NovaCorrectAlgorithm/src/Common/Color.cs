namespace Nova.Correct.Algorithm.Common
{
    /// <summary>
    /// 基色 (written for the build: the tree does not hold the correction algorithm library). The
    /// primary that a coefficient column or an RGB/HSI value belongs to; White is the sum of the
    /// three.
    /// </summary>
    public enum Color
    {
        Red,
        Green,
        Blue,
        White,
    }
}
