namespace LCT.Common
{
    /// <summary>
    /// The control modes a chip can be put in.
    /// </summary>
    public enum CtrlMode
    {
        显示页,
        黑屏,
        冻结
    }
}
