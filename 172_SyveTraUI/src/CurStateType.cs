namespace SyveTra.UI
{
    /// <summary>
    /// 当前测试页: pure colour, grey line (Cline), gradual, grid and pitch pages.
    /// </summary>
    public enum CurStateType
    {
        Pure,
        Cline,
        Gradual,
        Grid,
        Pitch
    }
}
