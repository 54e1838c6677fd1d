namespace Nova.Monitoring.UI.ScannerStatusDisplay
{
    /// <summary>
    /// 控制信号类型: the value is the signal's byte offset after the data-signal bytes in the
    /// row-line data (A to D are the ABCD bytes, then Lat, OE, DCLK and Ctrl).
    /// </summary>
    public enum CtrlSignalType
    {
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
