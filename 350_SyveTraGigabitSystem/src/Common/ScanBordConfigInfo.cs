/*
 * Serializable record pairing a module ID with a scan board name and a flag named
 * IsSupportSignalGamma. It holds data only.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ScanBordConfigInfo
    {
        /// <summary>
        /// 模组ID
        /// </summary>
        public int ModuleID { get; set; }

        /// <summary>
        /// 扫描板名称
        /// </summary>
        public string ScanBordName { get; set; }
        public bool IsSupportSignalGamma { get; set; }
    }
}
