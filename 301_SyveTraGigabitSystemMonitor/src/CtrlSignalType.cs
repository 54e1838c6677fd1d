namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 控制信号类型
    /// 模板中：
    /// "BSignal既OE信号";
    /// "CSignal既Lat信号";
    /// "DSignal既DCLK信号";
    /// "CTRLSignal既CTRL信号"
    /// </summary>
    public enum CtrlSignalType
    {
        /// <summary>
        /// Values are fixed 0 through 7, so stored or transmitted settings break if members are
        /// renumbered or reordered.
        /// </summary>
        ASignal = 0,    // A信号
        BSignal = 1,    // B信号
        CSignal = 2,    // C信号
        DSignal = 3,    // D信号
        LATSignal = 4,  // Lat锁存信号
        OESignal = 5,   // OE使能信号
        DCLKSignal = 6, // DCLK时钟信号
        CTRLSignal = 7, // Ctrl极性控制信号
    }
}
