using System;
using System.Threading.Tasks;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.Log;
using LangStrResource;

namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// 亮度采集: the screen's full-white luminance (nit) through the probe.
    /// </summary>
    public class BrightnessCollect : CollectBase
    {
        /// <summary>
        /// The brightest gray the white screen is shown at.
        /// </summary>
        private const int MaxGray = 255;

        public override int Index { get { return 0; } }

        public override CollectTypeEnum CollectTypeEnum { get { return CollectTypeEnum.亮度; } }

        public override void StartCollectAsync(Action<ICollectable, object, string> action, bool isAutoCollect = true, params object[] pars)
        {
            Task.Run(() =>
            {
                LEDBrightInfo info = null;
                try
                {
                    var white = IsLightGunReady() ? MeasureWhite(MaxGray) : null;
                    if (white != null)
                        info = new LEDBrightInfo { MaxBrightness = white.Lum, PeakBrightness = white.Lum };
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(new MsgInfo() { Content = "亮度采集异常：" + e.Message, FileNamePath = PathEnum.Debug });
                }
                CollectState = info != null && CollectStatus != CollectStatus.中断 ? CollectStateEnum.Success : CollectStateEnum.Failed;
                CollectProgress?.Invoke(new ProcessDataModel { ProcessValue = _totalCollectTime });
                action?.Invoke(this, info, ModeBase.GetLangStrEx("亮度采集结束!", "img_BrightCollectComp"));
            });
        }
    }
}
