using System;
using Nova.Control;
using SyveTra.GigabitSystem.HardwareUpdate;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Raised when a firmware update over a COM port finishes; IsSuccess carries the outcome for
    /// that port.
    /// </summary>
    public class UpdateProgramArgs : EventArgs
    {
        /// <summary>
        /// com口名称
        /// </summary>
        public string Comport { get; set; }

        /// <summary>
        /// 更新固件是否成功
        /// </summary>
        public bool IsSuccess { get; set; }
    }

    /// <summary>
    /// tooltip提示框指示器参数
    /// </summary>
    public class ToopTipEventArgs
    {
        /// <summary>
        /// tooltip提示框指示器
        /// </summary>
        public CustomToolTip ToolTip { get; set; }
    }

    /// <summary>
    /// 下载程序完成结果
    /// </summary>
    public class CompletedLoadProgramResult
    {
        /// <summary>
        /// 是否下载成功
        /// </summary>
        public bool IsSuccssful { get; set; }

        /// <summary>
        /// 对应的发送卡索引
        /// </summary>
        public int SendIndex { get; set; }
    }

    /// <summary>
    /// 下载进度的参数
    /// </summary>
    public class CompletedLoadProgramProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Backing field for the progress value; no range is enforced, so callers decide the scale.
        /// </summary>
        private double _loadProgramProgress;
        /// <summary>
        /// 下载进度
        /// </summary>
        public double LoadProgramProgress
        {
            get { return _loadProgramProgress; }
            set { _loadProgramProgress = value; }
        }
    }

    /// <summary>
    /// 处理Mcu一体机梯形情况的事件参数
    /// </summary>
    public class CompletedMcuResultEventArgs : EventArgs
    {
        /// <summary>
        /// mcu一体机编辑结果
        /// </summary>
        public string StrMcuEditResult { get; set; }
    }

    /// <summary>
    /// 处理下载Mcu一体机程序编辑结果
    /// </summary>
    public class CompletedResetMcuProgramEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 处理FPGA梯形情况事件参数
    /// </summary>
    public class CompletedFPGAResultEventArgs : EventArgs
    {
        /// <summary>
        /// FPGA编辑结果
        /// </summary>
        public string StrFPGAEditResult { get; set; }
    }

    /// <summary>
    /// 处理FPGA梯形情况事件参数
    /// </summary>
    public class CompletedScanerFPGAResultEventArgs : EventArgs
    {
        /// <summary>
        /// FPGA编辑结果
        /// </summary>
        public string StrScanerFPGAEditResult { get; set; }
    }

    /// <summary>
    /// 处理FPGA梯形情况事件参数
    /// </summary>
    public class CompletedMoudelMcuResultEventArgs : EventArgs
    {
        /// <summary>
        /// FPGA编辑结果
        /// </summary>
        public string StrMoudelMcuEditResult { get; set; }
    }

    /// <summary>
    /// 处理FPGA梯形情况事件参数
    /// </summary>
    public class CompletedScanerMCUResultEventArgs : EventArgs
    {
        /// <summary>
        /// FPGA编辑结果
        /// </summary>
        public string StrScanerMCUEditResult { get; set; }
    }

    /// <summary>
    /// 提示通知主界面，升级硬件是否完成
    /// </summary>
    public class UpdateUserMessageEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 下载程序所需要的参数
    /// </summary>
    public class LoadProgramParam
    {
        /// <summary>
        /// //网口下的 接收卡ip+端口
        /// </summary>
        public string RemoteIPAndPort { get; set; }
        /// <summary>
        /// 发送卡ip
        /// </summary>
        public string LocalIP { get; set; }

        /// <summary>
        /// 网口或串口号
        /// </summary>
        public string CurrentPortName { get; set; }

        /// <summary>
        /// 发送卡程序路径
        /// </summary>
        public string SenderFileNamePath { get; set; }

        /// <summary>
        /// 是否要发送卡mcu程序
        /// </summary>
        public bool IsSendCardMcu { get; set; }

        /// <summary>
        /// 是否要发送卡5c的程序
        /// </summary>
        public bool IsSendCard5C { get; set; }

        /// <summary>
        /// 是否要发送卡4c的程序
        /// </summary>
        public bool IsSendCard4C { get; set; }

        /// <summary>
        /// 是否要发送卡8028的程序
        /// </summary>
        public bool IsSendCard8028 { get; set; }
        /// <summary>
        /// 是否需要发送图片
        /// </summary>
        public bool IsSendImageFile { get; set; }
        /// <summary>
        /// 是否需要发送网页文件
        /// </summary>
        public bool IsSendWebpageFile { get; set; }
        /// <summary>
        /// 是否需要发送字库文件
        /// </summary>
        public bool IsSendWordStockFile { get; set; }
        /// <summary>
        /// 是否需要发送接收卡FPGA程序
        /// </summary>
        public bool IsSendScanerFPGAFile { get; set; }
        /// <summary>
        /// 是否需要发送灯板MCU程序
        /// </summary>
        public bool IsSendModuleMCUFile { get; set; }
        /// <summary>
        /// 是否需要发送接收卡MCU程序
        /// </summary>
        public bool IsSendScanerMCUFile { get; set; }

        /// <summary>
        /// 图片文件路径
        /// </summary>
        public string StrImageFileFullName { get; set; }

        /// <summary>
        /// 网页文件路径
        /// </summary>
        public string StrWebpageFileFullName { get; set; }
        /// <summary>
        /// 字库文件路径
        /// </summary>
        public string StrWordStockFileFullName { get; set; }

        /// <summary>
        /// 发送卡程序相对路径
        /// </summary>
        public string StrLoadProgramFileFullName { get; set; }
        /// <summary>
        /// 接收卡FPGA程序相对路径
        /// </summary>
        public string StrScanerFPGAFileFullName { get; set; }
        /// <summary>
        /// 灯板mcu程序相对路径
        /// </summary>
        public string StrMoudelMCUFileFullName { get; set; }

        /// <summary>
        /// 接收卡mcu程序相对路径
        /// </summary>
        public string StrScanerMCUFileFullName { get; set; }
        /// <summary>
        /// 是否刷新所有参数和标志
        /// </summary>
        public bool IsRefrshAll { get; set; }
        /// <summary>
        /// 加载图层的模组
        /// 0：QPNormal\1：QPScan\2：CS\3：GS
        /// </summary>
        public int ScanModel { get; set; }
        /// <summary>
        /// 加载图层的模组
        /// </summary>
        public int ScanMCUModel { get; set; }
        /// <summary>
        /// 扫描板字体数据
        /// </summary>
        public byte[] ScanBoardFontData { get; set; }
    }

    /// <summary>
    /// Tracks how many packets each firmware, font, image and web file splits into, plus the
    /// running send position across all of them.
    /// </summary>
    public class HDProgramDataPackageCounter : ICloneable
    {
        /// <summary>
        ///4C图片分包个数
        /// </summary>
        public int ScanerFPGAPackCount { get; set; }

        /// <summary>
        /// Raw bytes that the ScanerFPGA packet count above was taken from.
        /// </summary>
        public byte[] ScanerFPGAData { get; set; }

        /// <summary>
        ///9102图片分包个数
        /// </summary>
        public int MoudelMCUPackCount { get; set; }

        /// <summary>
        /// Raw bytes that the MoudelMCU packet count above was taken from.
        /// </summary>
        public byte[] MoudelMCUData { get; set; }

        /// <summary>
        ///接收卡MCU图片分包个数
        /// </summary>
        public int ScanerMCUPackCount { get; set; }

        /// <summary>
        /// Raw bytes that the ScanerMCU packet count above was taken from.
        /// </summary>
        public byte[] ScanerMCUData { get; set; }

        /// <summary>
        ///主控mcu程序第一包分包个数
        /// </summary>
        public int FirstSenderMcuPackCount { get; set; }

        /// <summary>
        /// Raw bytes that the first sender MCU packet count above was taken from.
        /// </summary>
        public byte[] FirstSenderMcuData { get; set; }

        /// <summary>
        ///主控mcu程序图片分包个数
        /// </summary>
        public int McuPackCount { get; set; }

        /// <summary>
        /// Raw bytes that the McuPackCount above was taken from.
        /// </summary>
        public byte[] McuData { get; set; }
        /// <summary>
        ///5C程序图片分包个数
        /// </summary>
        public int FPGA5CPackCount { get; set; }

        /// <summary>
        /// Raw bytes that the FPGA5CPackCount above was taken from.
        /// </summary>
        public byte[] FPGA5CData { get; set; }

        /// <summary>
        ///4C程序图片分包个数
        /// </summary>
        public int FPGA4CPackCount { get; set; }

        /// <summary>
        /// Raw bytes that the FPGA4CPackCount above was taken from.
        /// </summary>
        public byte[] FPGA4CData { get; set; }

        /// <summary>
        ///8028程序图片分包个数
        /// </summary>
        public int FPGA8028PackCount { get; set; }

        /// <summary>
        /// Raw bytes that the FPGA8028PackCount above was taken from.
        /// </summary>
        public byte[] FPGA8028Data { get; set; }

        /// <summary>
        ///图片文件分包个数
        /// </summary>
        public int ImagePackCount { get; set; }

        /// <summary>
        /// Raw bytes that the ImagePackCount above was taken from.
        /// </summary>
        public byte[] ImageData { get; set; }

        /// <summary>
        /// 字库文件分包个数
        /// </summary>
        public int WordStockPackCount { get; set; }

        /// <summary>
        /// Raw bytes that the WordStockPackCount above was taken from.
        /// </summary>
        public byte[] WordStockData { get; set; }
        /// <summary>
        ///网页文件分包个数
        /// </summary>
        public int WebpagePackCount { get; set; }

        /// <summary>
        /// Raw bytes that the WebpagePackCount above was taken from.
        /// </summary>
        public byte[] WebpageData { get; set; }

        /// <summary>
        ///图片总包个数
        /// </summary>
        public int TotalPackCount
        {
            // Computed on every read, so it always reflects the current per-file counts and cannot
            // be set directly.
            get
            {
                // Sums all eleven per-file counts; for example 10 MCU plus 40 FPGA5C plus 3 image
                // packets gives 53. A new file type must be added here or progress will end short
                // of 100%.
                return McuPackCount + FPGA4CPackCount +
                       FPGA5CPackCount + FPGA8028PackCount +
                       ImagePackCount + WordStockPackCount + WebpagePackCount+FirstSenderMcuPackCount+
                       this.ScanerFPGAPackCount + this.MoudelMCUPackCount + this.ScanerMCUPackCount;
            }
        }

        /// <summary>
        /// 所有加载文件总长度
        /// </summary>
        public int TotalFileLen { get; set; }

        /// <summary>
        /// 当前文件发送的包序号
        /// </summary>
        public int CurFilePackIndex { get; set; }

        /// <summary>
        /// 总共已发送包数
        /// </summary>
        public int CurTotalSendPack { get; set; }

        /// <summary>
        /// Copies every count and progress field. The byte arrays are shared by reference, so
        /// changing their contents through the clone also changes the original.
        /// </summary>
        public object Clone()
        {
            // When a new property is added to this class, it must also be listed here, or clones
            // will silently reset it to the default.
            return new HDProgramDataPackageCounter
                {
                    CurFilePackIndex = CurFilePackIndex,
                    CurTotalSendPack = CurTotalSendPack,
                    FirstSenderMcuData = FirstSenderMcuData,
                    FirstSenderMcuPackCount = FirstSenderMcuPackCount,
                    FPGA4CData = FPGA4CData,
                    FPGA4CPackCount = FPGA4CPackCount,
                    FPGA5CData = FPGA5CData,
                    FPGA5CPackCount = FPGA5CPackCount,
                    FPGA8028Data = FPGA8028Data,
                    FPGA8028PackCount = FPGA8028PackCount,
                    ImageData = ImageData,
                    ImagePackCount = ImagePackCount,
                    McuData = McuData,
                    McuPackCount = McuPackCount,
                    ScanerFPGAData = ScanerFPGAData,
                    ScanerFPGAPackCount = ScanerFPGAPackCount,
                    ScanerMCUData = ScanerMCUData,
                    ScanerMCUPackCount = ScanerMCUPackCount,
                    MoudelMCUData = MoudelMCUData,
                    MoudelMCUPackCount = MoudelMCUPackCount,
                    TotalFileLen = TotalFileLen,
                    WebpageData = WebpageData,
                    WebpagePackCount = WebpagePackCount,
                    WordStockData = WordStockData,
                    WordStockPackCount = WordStockPackCount,
                };
        }
    }
}
