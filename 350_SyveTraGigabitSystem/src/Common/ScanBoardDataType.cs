namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// All is implicitly 0, so an unset value means All; Position is 1 and Configuration 2, by
    /// position.
    /// </summary>
    public enum ScanBoardDataType
    {
        /// <summary>
        /// 所有数据
        /// </summary>
        All,
        /// <summary>
        /// 全部LED参数 (025's default for a parameter send: a second name of All)
        /// </summary>
        LedParams = All,
        /// <summary>
        /// //位置数据
        /// </summary>
        Position,
        /// <summary>
        /// //配置数据
        /// </summary>
        Configuration,
        // Names the hardware-config accessors (025) use: a send of the scan-board point table alone is the position data, a full send (which adds the irregular point table) is All; the last card of a calibration send has no code (numbered apart)
        OnyForScanBoardTable = Position,
        GammaData = Position,
        ScanBoardData = Position,
        ScanBoardLoad = Position,
        RefreshData = All,
        OEData = All,
        ScanBoardLastOneCaliSend = 0x2000,
        // The OE-table-only send that ScannerPropertyWriterNew (025) keeps apart from the irregular-cabinet point table has no code either (numbered apart)
        OEWhile = 0x2001,
    }

    /// <summary>
    /// 发送卡上面的扫描板位置定位信息
    /// </summary>
    public struct ScanBoardPosition
    {
        /// <summary>
        /// 接收卡序号
        /// </summary>
        public int SenderIndex;
        /// <summary>
        /// 网络接口接口序号
        /// </summary>
        public int PortIndex;
        /// <summary>
        /// //扫描板序号
        /// </summary>
        public int ScanBdIndex;
    }
}
