using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 屏体点检结果: the scan boards' results of one screen, and whether they are smart-module or
    /// monitor-card results.
    /// </summary>
    public class ScreenSpotCheakData
    {
        public ScreenAddress ScreenAddress { get; set; }

        public SpotCheakDataType SpotCheakDataType { get; set; }

        public List<ScanBDSpotCheakData> CheakResults { get; set; }
    }
}
