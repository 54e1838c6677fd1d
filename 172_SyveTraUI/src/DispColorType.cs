namespace SyveTra.UI
{
    /// <summary>
    /// 显示颜色
    /// </summary>
    public enum DispColorType
    {
        Red,
        Green,
        Blue,
        White,
        Yellow,
        Turquoise,
        Purple
    }
}
