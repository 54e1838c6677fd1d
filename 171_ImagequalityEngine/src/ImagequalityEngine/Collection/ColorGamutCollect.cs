using System;
using System.Threading.Tasks;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.Log;
using LangStrResource;
using Nova.DMLayer.Object;

namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// 色域采集: the LED gamut with the white point measured through the probe. The primaries
    /// are the LED gamut given (no command in the tree shows a single colour).
    /// </summary>
    public class ColorGamutCollect : CollectBase
    {
        private const int MaxGray = 255;

        public LEDColorGamutInfo _colorGamutInfo = new LEDColorGamutInfo { LEDColorGamnut = new ColorGamut() };

        public override int Index { get { return 4; } }

        public override CollectTypeEnum CollectTypeEnum { get { return CollectTypeEnum.色域; } }

        public override void StartCollectAsync(Action<ICollectable, object, string> action, bool isAutoCollect = true, params object[] pars)
        {
            Task.Run(() =>
            {
                bool isSuccess = false;
                try
                {
                    var white = IsLightGunReady() ? MeasureWhite(MaxGray) : null;
                    if (white != null && _colorGamutInfo.LEDColorGamnut != null)
                    {
                        _colorGamutInfo.LEDColorGamnut.WLxy = new ColorGamutCoordinates { Cx = white.X, Cy = white.Y, Lum = white.Lum };
                        isSuccess = true;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(new MsgInfo() { Content = "色域采集异常：" + e.Message, FileNamePath = PathEnum.Debug });
                }
                CollectState = isSuccess && CollectStatus != CollectStatus.中断 ? CollectStateEnum.Success : CollectStateEnum.Failed;
                CollectProgress?.Invoke(new ProcessDataModel { ProcessValue = _totalCollectTime });
                action?.Invoke(this, _colorGamutInfo, ModeBase.GetLangStrEx("色域采集结束!", "img_ColorGamutCollectComp"));
            });
        }
    }
}
