using System;

namespace ScanBoardConfig
{
    /// <summary>
    /// 扫描板型号信息：模组ID与扫描板名称（ScanBordInfo.xml中的一项）
    /// </summary>
    [Serializable]
    public class ScanBordInfo
    {
        /// <summary>
        /// 模组ID
        /// </summary>
        public int ModuleID { get; set; }

        /// <summary>
        /// 扫描板名称
        /// </summary>
        public string ScanBordName { get; set; }

        /// <summary>
        /// 是否支持字库 / Gamma表 / 功能表 (what the burned-package reader (160) may read from this board)
        /// </summary>
        public bool IsSupportFontLib { get; set; }

        public bool IsSupportGammaTable { get; set; }

        public bool IsSupportFunctionTable { get; set; }

        /// <summary>
        /// 硬件ID (the correction UI, 275, tells boards of one module ID apart by it)
        /// </summary>
        public int HardWareID { get; set; }
    }
}
