namespace Nova.SILayer.InternalCommonCommon
{
    /// <summary>
    /// The smart-setting mode byte that the scan-board packets carry (AllScanBoardObjectSendParam's
    /// SmartSetMode). NoSmart is the normal work mode, the code of SmartSetMode.NormalMode.
    /// </summary>
    public enum SmartModeParams : byte
    {
        NoSmart = 0,
    }
}
