/*
 * Holds, for each firmware or resource kind in an upgrade (sender MCU and FPGA variants, receiver
 * FPGA and MCU, extension module MCU, image, font and web page), a byte array and its packet
 * count, plus fields for the current send position. TotalPackCount is recomputed on every read as
 * the sum of all eleven counts, so it never needs updating by itself: with McuPackCount 10,
 * FPGA5CPackCount 25 and every other count 0, it reads 35. CurFilePackIndex tracks the position
 * within the current file and CurTotalSendPack the position across all files. Clone yields a
 * second counter holding the same values.
 */
namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 程序数据包计数器
    /// </summary>
    public class HDProgramDataPackageCounter : System.ICloneable
    {
        /// <summary>
        /// 接收卡FPGA文件包数
        /// </summary>
        public int ScanerFPGAPackCount { get; set; }
        /// <summary>
        /// ScanerFPGA文件数据包
        /// </summary>
        public byte[] ScanerFPGAData { get; set; }
        /// <summary>
        /// 收发卡扩展能力模块-扩展MCU固件文件包数
        /// </summary>
        public int MoudelMCUPackCount { get; set; }
        /// <summary>
        ///  收发卡扩展能力模块-扩展MCU固件文件，NR数据包
        /// </summary>
        public byte[] MoudelMCUData { get; set; }
        /// <summary>
        /// 接收卡MCU文件包数
        /// </summary>
        public int ScanerMCUPackCount { get; set; }
        /// <summary>
        /// ScanerMCU文件数据包
        /// </summary>
        public byte[] ScanerMCUData { get; set; }
        /// <summary>
        /// 拓展上级发送卡MCU文件包数量
        /// </summary>
        public int FirstSenderMcuPackCount { get; set; }
        /// <summary>
        /// 拓展上级发送卡MCU文件数据包序列
        /// </summary>
        public byte[] FirstSenderMcuData { get; set; }
        /// <summary>
        /// MCU文件包数
        /// </summary>
        public int McuPackCount { get; set; }
        /// <summary>
        /// MCU文件数据包序列
        /// </summary>
        public byte[] McuData { get; set; }
        /// <summary>
        /// 5C sartixFPGA文件包数
        /// </summary>
        public int FPGA5CPackCount { get; set; }
        /// <summary>
        /// 5C sartixFPGA文件数据包序列
        /// </summary>
        public byte[] FPGA5CData { get; set; }
        /// <summary>
        /// 4C spartanFPGA文件包数
        /// </summary>
        public int FPGA4CPackCount { get; set; }
        /// <summary>
        /// 4C spartanFPGA文件数据包序列
        /// </summary>
        public byte[] FPGA4CData { get; set; }
        /// <summary>
        /// 8028 Virtex5FPGA文件数包
        /// </summary>
        public int FPGA8028PackCount { get; set; }
        /// <summary>
        /// 8028 Virtex5FPGA文件数据包序列
        /// </summary>
        public byte[] FPGA8028Data { get; set; }
        /// <summary>
        /// 图片文件包数
        /// </summary>
        public int ImagePackCount { get; set; }
        /// <summary>
        /// 图片文件数据包
        /// </summary>
        public byte[] ImageData { get; set; }
        /// <summary>
        /// 字库bin文件包数
        /// </summary>
        public int WordStockPackCount { get; set; }
        /// <summary>
        /// 字库bin文件数据包
        /// </summary>
        public byte[] WordStockData { get; set; }
        /// <summary>
        /// 网页bin文件包数
        /// </summary>
        public int WebpagePackCount { get; set; }
        /// <summary>
        /// 网页文件数据包
        /// </summary>
        public byte[] WebpageData { get; set; }

        /// <summary>
        /// 升级程序文件总数包
        /// </summary>
        public int TotalPackCount => McuPackCount + FPGA4CPackCount + FPGA5CPackCount + FPGA8028PackCount + ImagePackCount + WordStockPackCount + WebpagePackCount + FirstSenderMcuPackCount + ScanerFPGAPackCount + MoudelMCUPackCount + ScanerMCUPackCount;
        /// <summary>
        /// 每次负载数据包大小固定
        /// </summary>
        public int  TotalFileLen { get; set; }

        /// <summary>
        /// 当前文件包索引
        /// </summary>
        public int CurFilePackIndex { get; set; }


        /// <summary>
        /// 当前总索引
        /// </summary>
        public int CurTotalSendPack { get; set; }

        /// <summary>
        /// Copies every settable property. Counts and positions are copied by value and the eleven
        /// byte arrays by reference, so the clone and the original share array contents, and
        /// writing a byte through either one changes both.
        /// </summary>
        public object Clone()
        {
            // TotalPackCount is not assigned because it is derived; it matches the original
            // because all eleven counts are copied. A property added to the class has to be added
            // here as well, or the clone will hold its default value.
            return new HDProgramDataPackageCounter()
            {
                CurFilePackIndex = this.CurFilePackIndex,
                CurTotalSendPack = this.CurTotalSendPack,
                ImageData = this.ImageData,
                ImagePackCount = this.ImagePackCount,
                McuData = this.McuData,
                McuPackCount = this.McuPackCount,
                FirstSenderMcuData=this.FirstSenderMcuData,
                FirstSenderMcuPackCount=this.FirstSenderMcuPackCount,          
                FPGA4CData = this.FPGA4CData,
                FPGA4CPackCount = this.FPGA4CPackCount,
                FPGA5CData = this.FPGA5CData,
                FPGA5CPackCount = this.FPGA5CPackCount,
                FPGA8028Data = this.FPGA8028Data,
                FPGA8028PackCount = this.FPGA8028PackCount,
                TotalFileLen = this.TotalFileLen,
                WebpageData = this.WebpageData,
                WebpagePackCount = this.WebpagePackCount,
                WordStockData = this.WordStockData,
                WordStockPackCount = this.WordStockPackCount,
                ScanerFPGAData=this.ScanerFPGAData,
                ScanerFPGAPackCount = this.ScanerFPGAPackCount,
                ScanerMCUData=this.ScanerMCUData,
                ScanerMCUPackCount=this.ScanerMCUPackCount,
                MoudelMCUData = this.MoudelMCUData,
                MoudelMCUPackCount = this.MoudelMCUPackCount 
            };
        }
    }
}
