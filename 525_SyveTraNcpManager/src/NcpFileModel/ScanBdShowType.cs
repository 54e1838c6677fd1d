namespace SyveTra.Ncp.Manager.NcpFileModel
{
    /// <summary>
    /// 扫描板（NCP）连接显示状态：the state the main window passes to the screen-config form
    /// (ScanBdShow) and to its NCP manager page. The names are those its callers use.
    /// </summary>
    public enum ScanBdShowType
    {
        /// <summary>未在连接</summary>
        None,
        /// <summary>正在连接</summary>
        InConnection,
        /// <summary>连接中，已解锁</summary>
        InConnection_Unlock,
        /// <summary>连接中，压缩包类型未知</summary>
        InConnection_UnknowZipType,
        /// <summary>读取文件失败</summary>
        ReadFileFailed,
        /// <summary>基础（同步）界面</summary>
        Basic,
        /// <summary>异步界面</summary>
        Async,
        /// <summary>基础系统</summary>
        BaseSystem,
        /// <summary>不显示</summary>
        NoShow,
        /// <summary>显示全部扫描卡</summary>
        ShowAllScannerCard
    }
}
