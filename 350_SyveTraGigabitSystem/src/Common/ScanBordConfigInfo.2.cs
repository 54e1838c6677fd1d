using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Marked serializable so it can be persisted along with the other settings.
    /// </summary>
    [Serializable]
    public class ScanBordConfigInfo
    {
        /// <summary>
        /// 模组id
        /// </summary>
        public int ModuleID { get; set; }

        /// <summary>
        /// 扫描板名称
        /// </summary>
        public string ScanBordName { get; set; }

        /// <summary>
        /// 是否支持单关
        /// </summary>
        public bool IsSupportSignalGamma { get; set; }

    }
}
