namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 载入程序参数
    /// </summary>
    public class LoadProgramParam
    {
        /// <summary>
        /// 级联左右卡IP端口
        /// </summary>
        public string RemoteIPAndPort { get; set; }
        /// <summary>
        /// 本地IP
        /// </summary>
        public string LocalIP { get; set; }
        /// <summary>
        /// 当前连接COM口名称
        /// </summary>
        public string CurrentPortName { get; set; }
        /// <summary>
        /// 发送卡GLD文件位置
        /// </summary>
        public string SenderFileNamePath { get; set; }

        /// <summary>
        /// 收发卡MCU
        /// </summary>
        public bool IsSendCardMcu { get; set; }
        /// <summary>
        /// 收发卡5CMCU
        /// </summary>
        public bool IsSendCard5C { get; set; }
        /// <summary>
        /// 收发卡4C或者5C
        /// </summary>
        public bool IsSendCard4C { get; set; }
        /// <summary>
        /// 收发卡8028
        /// </summary>
        public bool IsSendCard8028 { get; set; }
        /// <summary>
        /// 收发卡显示图片
        /// </summary>
        public bool IsSendImageFile { get; set; }
        /// <summary>
        /// 收发卡显示网页
        /// </summary>
        public bool IsSendWebpageFile { get; set; }
        /// <summary>
        /// 收发卡图片字库文件
        /// </summary>
        public bool IsSendWordStockFile { get; set; }
        /// <summary>
        /// 接收卡FPGA
        /// </summary>
        public bool IsSendScanerFPGAFile { get; set; }
        /// <summary>
        /// 收发卡扩展能力模块-扩展MCU固件
        /// </summary>
        public bool IsSendModuleMCUFile { get; set; }
        /// <summary>
        /// 接收卡MCU
        /// </summary>
        public bool IsSendScanerMCUFile { get; set; }
        /// <summary>
        /// 图片bin文件全路径
        /// </summary>
        public string StrImageFileFullName { get; set; }
        /// <summary>
        /// 网页信息bin文件全路径
        /// </summary>
        public string StrWebpageFileFullName { get; set; }
        /// <summary>
        /// 字库文件bin文件全路径
        /// </summary>
        public string StrWordStockFileFullName { get; set; }
        /// <summary>
        /// 其他程序（发送卡NRF、发送卡5C FPGA、发送卡4C FPGA、发送卡8028 FPGA等）
        /// </summary>
        public string StrLoadProgramFileFullName { get; set; }
        /// <summary>
        /// 接收卡FPGA文件路径
        /// </summary>
        public string StrScanerFPGAFileFullName { get; set; }
        /// <summary>
        /// 收发卡扩展能力模块-扩展MCU固件文件路径
        /// </summary>
        public string StrMoudelMCUFileFullName { get; set; }
        /// <summary>
        /// 接收卡MCU文件路径
        /// </summary>
        public string StrScanerMCUFileFullName { get; set; }
        /// <summary>
        /// 如果项目没有打开设置界面不需要写入设置字段，直接写入版本信息到发送卡
        /// </summary>
        public bool IsRefrshAll { get; set; }
        /// <summary>
        /// 接收卡型号
        /// </summary>
        public int ScanModel { get; set; }
        /// <summary>
        /// 接收卡芯片型号
        /// </summary>
        public int ScanMCUModel { get; set; }
        /// <summary>
        /// 接收卡内置字库文件数据
        /// </summary>
        public byte [] ScanBoardFontData { get; set; }

    }
}
