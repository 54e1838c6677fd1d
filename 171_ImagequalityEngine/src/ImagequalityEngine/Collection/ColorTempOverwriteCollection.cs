using System;
using CA410;
using Common.ImageQuality.Enum;

namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// 色温覆盖: the white chromaticity the colour-temperature item aims at instead of the
    /// measured one. It measures nothing; joined to the colour-temperature item it runs inside it.
    /// </summary>
    public class ColorTempOverwriteCollection : CollectBase
    {
        public MeasureInfo WhiteOverData { get; set; }

        public override int Index { get { return 1; } }

        public override CollectTypeEnum CollectTypeEnum { get { return CollectTypeEnum.色温覆盖; } }

        public override void StartCollectAsync(Action<ICollectable, object, string> action, bool isAutoCollect = true, params object[] pars)
        {
            CollectState = CollectStatus != CollectStatus.中断 ? CollectStateEnum.Success : CollectStateEnum.Failed;
            action?.Invoke(this, WhiteOverData, string.Empty);
        }
    }
}
