/*
 * Holds constants for this chip: a default scan type, three separator characters for gamma data,
 * and the path of pm_9932.dat in the PM data folder, which SelectTemplate returns unchanged.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Description:大屏九芯片核心类
    /// </summary>
    public static class ChipLS9932Core
    {
        public const ScanType DefaultScanType = ScanType.SCAN_1_1;

        /// <summary>
        /// Gamma修改包的分隔符
        /// </summary>
        public const char GammaDivide = '*';
        public const char GammaRangeDivide = '#';
        public const char GammaTableDivide = ',';

        private static string m_FirstPmOutPath = Constants.PMDataFolder + "pm_9932.dat";

        internal static string SelectTemplate()
        {
            string curFirstPMInPath = m_FirstPmOutPath;
            return curFirstPMInPath;
        }
    }
}
