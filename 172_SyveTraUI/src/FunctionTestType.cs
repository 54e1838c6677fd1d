namespace SyveTra.UI
{
    /// <summary>
    /// 功能测试项 stepped through with Page Up/Page Down: from PureRed (0) to Buff, the last one;
    /// Unknown (-1) lies before the first.
    /// </summary>
    public enum FunctionTestType
    {
        Unknown = -1,
        PureRed,
        PureGreen,
        PureBlue,
        PureWrite,
        Red256,
        Green256,
        Blue256,
        Write256,
        RedHorizonalLine,
        GreenHorizonalLine,
        BlueHorizonalLine,
        WriteHorizonalLine,
        RedVerticalLine,
        GreenVerticalLine,
        BlueVerticalLine,
        WriteVerticalLine,
        RedLeftSlopeLine,
        GreenLeftSlopeLine,
        BlueLeftSlopeLine,
        WriteLeftSlopeLine,
        RedRightSlopeLine,
        GreenRightSlopeLine,
        BlueRightSlopeLine,
        WriteRightSlopeLine,
        Buff
    }
}
