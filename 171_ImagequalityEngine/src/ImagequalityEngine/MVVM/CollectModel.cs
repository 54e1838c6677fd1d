using System.Windows.Controls;
using Common.ImageQuality.CommonData;

namespace ImageQualityEngine.MVVM
{
    /// <summary>
    /// 采集模式: one mode and rate to collect (CollectModelParent) with the right panel that
    /// shows and keeps its results, and whether it is chosen for the run.
    /// </summary>
    public class CollectModel : CollectModelParent
    {
        public UserControl UserControl { get; set; }

        public bool IsCheck { get; set; }
    }
}
