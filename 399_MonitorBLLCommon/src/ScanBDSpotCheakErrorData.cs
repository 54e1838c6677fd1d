using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 接收卡点检结果: the scan board's counts and its failed points by module.
    /// </summary>
    public class ScanBDSpotCheakErrorData
    {
        public SpotCheakCount ScanSpotCheakCount { get; set; }

        public List<ModelSpotCheakErrorData> ModelSpotCheakErrors { get; set; }
    }
}
