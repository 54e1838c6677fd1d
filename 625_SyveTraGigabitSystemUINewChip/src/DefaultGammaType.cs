namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 默认Gamma类型(芯片扩展页记下的颜色校正类型)
    /// </summary>
    public enum DefaultGammaType
    {
        // The MBI5754B page (050) starts with this type; no code for it was found in the tree, so it is
        // numbered apart (block 0x1400).
        BrightWithoutBlur = 0x1400,
    }
}
