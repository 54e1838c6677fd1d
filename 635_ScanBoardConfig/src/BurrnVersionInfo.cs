using System;

namespace ScanBoardConfig
{
    /// <summary>
    /// 程序包内各程序文件名与型号
    /// </summary>
    [Serializable]
    public class BurrnVersionInfo
    {
        /// <summary>
        /// 包名（包所在目录名）
        /// </summary>
        public string Name { get; set; }

        public string SenderFPGA { get; set; }

        public string SenderMCU { get; set; }

        public string SenderModel { get; set; }

        public string ScanBoardFPGA { get; set; }

        public string ScanBoardMCU { get; set; }

        /// <summary>
        /// 接收卡FPGA型号（十六进制）
        /// </summary>
        public string ScanBoardModel { get; set; }

        /// <summary>
        /// 接收卡MCU型号（十六进制）
        /// </summary>
        public string ScanBoardMCUModel { get; set; }
    }
}
