using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CA410;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.Log;
using LangStrResource;
using Nova.DMLayer.Common;

namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// 色温采集: measures the white at each gray of the white gamma table through the probe and
    /// gives the correlated colour temperature of each; run on its own or after the gray item
    /// with its results (fine-gray info, gray depth, low flag, gamma maximum, gray collect time,
    /// native parameters).
    /// </summary>
    public class ColorTempretureCollect : CollectBase
    {
        public byte[] BackUpData { get; set; }

        public byte[] CorrectionData { get; set; }

        protected ColorTemptureCompsention _colorTemptureCompsention = new ColorTemptureCompsention();
        protected List<MeasureInfo> _whiteMeasureList = new List<MeasureInfo>();
        protected double _lastGrayWLum;
        protected List<double> wLum = new List<double>();
        protected List<double> grayLum1 = new List<double>();
        protected List<double> grayLum2 = new List<double>();
        protected int _grayCollectTime;
        protected bool _isOverWriteWhite;
        protected MeasureInfo _WhiteOverData;

        public override int Index { get { return 3; } }

        public override CollectTypeEnum CollectTypeEnum { get { return CollectTypeEnum.色温; } }

        /// <summary>
        /// A joined white-overwrite item gives the white chromaticity to aim at.
        /// </summary>
        public override Tuple<bool, int> InitCollect(ICollectable slaveCollect, object[] pars)
        {
            var over = slaveCollect as ColorTempOverwriteCollection;
            _isOverWriteWhite = over != null && over.WhiteOverData != null;
            _WhiteOverData = over?.WhiteOverData;
            return base.InitCollect(slaveCollect, pars);
        }

        public override void StartCollectAsync(Action<ICollectable, object, string> action, bool isAutoCollect = true, params object[] pars)
        {
            if (pars != null && pars.Length > 4)
            {
                _colorTemptureCompsention.FineGrayInfo = pars[0] as LEDFineGrayInfo ?? new LEDFineGrayInfo();
                _grayCollectTime = Convert.ToInt32(pars[4]);
            }
            Task.Run(() =>
            {
                bool isSuccess = false;
                try
                {
                    isSuccess = Collection();
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(new MsgInfo() { Content = "色温采集异常：" + e.Message + e.StackTrace, FileNamePath = PathEnum.WCFLOG });
                }
                CollectState = isSuccess && CollectStatus != CollectStatus.中断 ? CollectStateEnum.Success : CollectStateEnum.Failed;
                action?.Invoke(this, _colorTemptureCompsention, ModeBase.GetLangStrEx("色温采集结束!", "img_ColorTempCollectComp"));
            });
        }

        /// <summary>
        /// Measures the brightest white, then each gray of the white table in order, drawing the
        /// measured gamma, and gives each white's colour temperature.
        /// </summary>
        protected virtual bool Collection()
        {
            if (!IsLightGunReady())
                return false;
            var grays = Helper.Instance.GetWhiteGrayFromFile(Path.Combine(ApplicationConstants.GrayGammaFilePath, "nGray_White.txt")).Select(x => (uint)x).ToArray();
            if (grays.Length == 0)
                return false;
            var last = MeasureWhite((int)grays[grays.Length - 1]);
            if (last == null)
                return false;
            _lastGrayWLum = last.Lum;
            _whiteMeasureList.Clear();
            wLum.Clear();
            _colorTemptureCompsention.ColorTempretures.Clear();
            for (int j = 0; j < grays.Length; j++)
            {
                if (CollectStatus == CollectStatus.中断)
                    return false;
                CheckCollectStatus();
                var m = MeasureWhite((int)grays[j]);
                if (m == null)
                {
                    CollectProgress?.Invoke(new ProcessDataModel { ProcessValue = _grayCollectTime + _totalCollectTime, ProcessMsg = ModeBase.GetLangStrEx("读取光枪数据失败！", "img_Failed_obtain_light_gun_data") });
                    return false;
                }
                _whiteMeasureList.Add(m);
                wLum.Add(m.Lum);
                _colorTemptureCompsention.ColorTempretures.Add(GetColorTempreture(m));
                var line = new GrayLineDataModel { WhiteX = j, WhiteY = GetDrawLineValue(wLum, _lastGrayWLum, grays, j), ColorType = LEDColorType.White, IsFirstPoint = j == 0, GrayTotalCount = grays.Length };
                CollectProgress?.Invoke(new ProcessDataModel { ProcessValue = 10, Value = line });
            }
            return true;
        }

        /// <summary>
        /// The measured gamma at point j: ln(L/Lmax) / ln(gray/grayMax) against the brightest
        /// white; 0 where it is not defined (black, the brightest gray itself, no light).
        /// </summary>
        protected double GetDrawLineValue(List<double> lums, double lastLum, uint[] grays, int j)
        {
            double gray = grays[j], max = grays[grays.Length - 1];
            if (gray <= 0 || gray >= max || lums[j] <= 0 || lastLum <= 0)
                return 0;
            return Math.Log(lums[j] / lastLum) / Math.Log(gray / max);
        }

        /// <summary>
        /// Correlated colour temperature (K) of a chromaticity, McCamy's approximation.
        /// </summary>
        protected static double GetColorTempreture(MeasureInfo m)
        {
            double n = (m.X - 0.3320) / (0.1858 - m.Y);
            return 449 * n * n * n + 3525 * n * n + 6823.3 * n + 5520.33;
        }
    }
}
