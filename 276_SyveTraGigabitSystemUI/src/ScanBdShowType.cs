namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 右上角扫描板显示类型
    /// </summary>
    public enum ScanBdShowType
    {
        /// <summary>
        /// 未发现扫描板
        /// </summary>
        NoScanBd,

        /// <summary>
        /// 支持NCP
        /// </summary>
        SupportNcp,

        /// <summary>
        /// 当前是NCP固件
        /// </summary>
        CurNcpFile,

        /// <summary>
        /// 当前MRV/DH固件
        /// </summary>
        CurRcfgxMrv,

        /// <summary>
        /// 当前非MRV/DH固件
        /// </summary>
        CurRcfgxOther
    }
}
