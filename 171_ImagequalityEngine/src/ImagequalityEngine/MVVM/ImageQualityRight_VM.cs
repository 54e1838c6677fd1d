using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Common.ImageQuality.CommonData;
using Common.Log;
using Common.Public.Models;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using ImageQuality;
using ImageQualityEngine.Collection;
using LangStrResource;
using Nova.DMLayer.Object;
using ProtocalLibComomon;

namespace ImageQualityEngine.MVVM
{
    /// <summary>
    /// 画质引擎右侧面板: what the collection items gave (gamut, brightness, colour temperatures,
    /// fine gray), the gamut list (key 0 the LED's own gamut, then the target gamuts of
    /// colorgamut.cfg with their coverage) and the switches and values the panel sends to the
    /// selected card. The cabinet tool uses this one; the stand-alone window ImageQualityRight_VM_exe.
    /// </summary>
    public class ImageQualityRight_VM : ViewModelBase, IDisposable
    {
        private int _colorTemptureValue = 6500;
        private int _strengLevel;
        private bool _send18Bit;
        private KeyAndValue _selectColourGamut;

        public ImageQualityRight_VM()
        {
            ColourGamut_ItemSource.Add(new KeyAndValue { Key = 0, DispalyName = ModeBase.GetLangStrEx("原始色域", "img_OriginGamut") });
            int key = 1;
            foreach (var item in ColorGamutHelper.GetColorGamutInfo())
                ColourGamut_ItemSource.Add(new KeyAndValue { Key = key++, Value = item.Value, DispalyName = item.Key });
            _selectColourGamut = ColourGamut_ItemSource[0];
            Send22bit = new RelayCommand(() => Sent("22bit", ImageQualityCommon.Instance.ImageQualityCommand.SetScannerXBitEN(ON_OFF_State.Instance.IsXbitEN)));
            SendGrayscale = new RelayCommand(() => Sent("灰度系数", ImageQualityCommon.Instance.ImageQualityCommand.SetGrayCoefficientEN(ON_OFF_State.Instance.IsGrayCoefficientEN)));
            SynSettingCommand = new RelayCommand<object>(o => SynSetting());
        }

        /// <summary>
        /// What the items of the last run (or an import) gave.
        /// </summary>
        public ImageEngineCollectInfo CollectInfo { get; private set; } = new ImageEngineCollectInfo();

        public ObservableCollection<KeyAndValue> ColourGamut_ItemSource { get; set; } = new ObservableCollection<KeyAndValue>();

        /// <summary>
        /// The rows of the gamut grid: each colour of the LED gamut with its luminance, and the
        /// screen's brightness.
        /// </summary>
        public ObservableCollection<KeyAndValue> ColorRows { get; } = new ObservableCollection<KeyAndValue>();

        public LEDColorGamutInfo LedColorGamutInfo { get; set; }

        /// <summary>
        /// The target gamut chosen; key 0 (the LED's own) leaves the LED gamut as it is.
        /// </summary>
        public KeyAndValue SelectColourGamut
        {
            get { return _selectColourGamut; }
            set
            {
                _selectColourGamut = value;
                if (LedColorGamutInfo != null && value != null)
                    LedColorGamutInfo.TargetColorGamnut = value.Key > 0 ? value.Value as ColorGamut : null;
                if (value != null)
                    OnColourGamutSelected(value);
                RaisePropertyChanged("SelectColourGamut");
            }
        }

        /// <summary>
        /// Colour temperatures (K) that the colour-temperature item measured, one for each white.
        /// </summary>
        public ObservableCollection<double> ColorTempretures { get; } = new ObservableCollection<double>();

        /// <summary>
        /// The last item's end message.
        /// </summary>
        public string Msg { get; private set; }

        public bool IsCollectBrightness { get; set; } = true;

        /// <summary>
        /// The colour-temperature item aims at the white (WhiteOverX, WhiteOverY) instead of the
        /// measured one.
        /// </summary>
        public bool IsWhiteOverwrite { get; set; }

        public double WhiteOverX { get; set; }

        public double WhiteOverY { get; set; }

        public int ColorTemptureValue
        {
            get { return _colorTemptureValue; }
            set { _colorTemptureValue = value; RaisePropertyChanged("ColorTemptureValue"); }
        }

        /// <summary>
        /// 动态引擎强度
        /// </summary>
        public int StrengLevel
        {
            get { return _strengLevel; }
            set { _strengLevel = value; RaisePropertyChanged("StrengLevel"); }
        }

        /// <summary>
        /// Setting it sends the 18-bit switch.
        /// </summary>
        public bool Send18Bit
        {
            get { return _send18Bit; }
            set
            {
                _send18Bit = value;
                Sent("18bit", ImageQualityCommon.Instance.ImageQualityCommand.Write18bitSwitch(value));
            }
        }

        /// <summary>
        /// Whether the card supports the fine-gray engine (v3) or colour control (v2).
        /// </summary>
        public string IsSupport
        {
            get
            {
                return Common.Params.ConstFunctionList.Instance.FineGrayScale3 || Common.Params.ConstFunctionList.Instance.ColorControl2
                    ? ModeBase.GetLangStrEx("支持", "img_Support") : ModeBase.GetLangStrEx("不支持", "img_NotSupport");
            }
        }

        public ICommand Send22bit { get; private set; }

        public ICommand SendGrayscale { get; private set; }

        /// <summary>
        /// Takes the overwrite white over as the colour temperature shown.
        /// </summary>
        public ICommand SynSettingCommand { get; private set; }

        public void SendGain(int level)
        {
            Sent("动态引擎强度", ImageQualityCommon.Instance.ImageQualityCommand.SendDynamicEngineStrength(level));
        }

        public void SendColorTempture(int kelvin)
        {
            Sent("色温", ImageQualityCommon.Instance.ImageQualityCommand.SendColorTemperature(kelvin));
        }

        private void SynSetting()
        {
            var temperature = ColorManagerCoefConvert.GetTemperatureFromXY(WhiteOverX, WhiteOverY);
            if (temperature.Item1 == 0)
                ColorTemptureValue = (int)temperature.Item2;
        }

        private static void Sent(string what, PackageResult result)
        {
            if (result != PackageResult.Success)
                LogHelper.WriteLog(new MsgInfo() { Content = "画质引擎发送" + what + "失败：" + result });
        }

        /// <summary>
        /// The stand-alone window also shows the chosen gamut on the card.
        /// </summary>
        protected virtual void OnColourGamutSelected(KeyAndValue gamut)
        {
        }

        /// <summary>
        /// An item's result (the DispatchHelper callback): kept in CollectInfo and shown. An
        /// import hands the gamut item the whole ImageEngineCollectInfo.
        /// </summary>
        public void ReturnResurt(ICollectable collect, object result, string msg = null)
        {
            Msg = msg;
            if (collect is ColorGamutCollect)
            {
                var import = result as ImageEngineCollectInfo;
                var info = import != null ? import.ColorGamutInfo : result as LEDColorGamutInfo;
                if (import != null && import.ImageQualityConfig != null && import.ImageQualityConfig.ColourGamut_ItemSource.Count > 1)
                    ColourGamut_ItemSource = import.ImageQualityConfig.ColourGamut_ItemSource;
                if (info != null)
                {
                    CollectInfo.ColorGamutInfo = info;
                    LedColorGamutInfo = info;
                    InitLEDColorGamut();
                }
            }
            else if (collect is BrightnessCollect && result is LEDBrightInfo)
            {
                CollectInfo.LEDBrightInfo = (LEDBrightInfo)result;
            }
            else if (result is ColorTemptureCompsention)
            {
                var compsention = (ColorTemptureCompsention)result;
                ColorTempretures.Clear();
                compsention.ColorTempretures.ForEach(ColorTempretures.Add);
                SetFineGray(compsention.FineGrayInfo);
            }
            else if (result is Collection.LEDFineGrayInfo)
            {
                SetFineGray((Collection.LEDFineGrayInfo)result);
            }
            CollectInfo.ImageQualityConfig.ColourGamut_ItemSource = ColourGamut_ItemSource;
            InitHisCollect();
        }

        private void SetFineGray(Collection.LEDFineGrayInfo gray)
        {
            if (gray == null || gray.RGrayCoeffs == null)
                return;
            CollectInfo.FineGrayInfo = new Common.ImageQuality.CommonData.LEDFineGrayInfo
            {
                RGrayCoeffs = gray.RGrayCoeffs,
                GGrayCoeffs = gray.GGrayCoeffs,
                BGrayCoeffs = gray.BGrayCoeffs,
                Magnitudes = gray.Magnitudes,
                Red_Lum_Target = gray.Red_Lum_Target,
                Green_Lum_Target = gray.Green_Lum_Target,
                Blue_Lum_Target = gray.Blue_Lum_Target,
            };
        }

        /// <summary>
        /// Key 0 takes the LED gamut; each target gamut shows how much of it the LED gamut
        /// covers, e.g. "Rec.709(95.12%)".
        /// </summary>
        public void InitLEDColorGamut()
        {
            if (LedColorGamutInfo == null || LedColorGamutInfo.LEDColorGamnut == null)
                return;
            foreach (var item in ColourGamut_ItemSource)
            {
                var target = item.Value as ColorGamut;
                if (item.Key == 0)
                    item.Value = LedColorGamutInfo.LEDColorGamnut;
                else if (target != null)
                {
                    var coverage = ColorManagerCoefConvert.GetICCgamutCoverge(new LEDColorGamutInfo { LEDColorGamnut = LedColorGamutInfo.LEDColorGamnut, TargetColorGamnut = target });
                    item.DispalyName = target.Name + "(" + (coverage.Item2 * 100).ToString("N2") + "%)";
                }
            }
        }

        /// <summary>
        /// Shows what was collected or imported before: the grid rows of the LED gamut's
        /// colours and the brightness.
        /// </summary>
        public void InitHisCollect()
        {
            ColorRows.Clear();
            var gamut = CollectInfo.ColorGamutInfo?.LEDColorGamnut;
            if (gamut != null)
            {
                ColorRows.Add(new KeyAndValue { Key = 0, DispalyName = ModeBase.GetLangStrEx("红", "img_Red"), Value = gamut.RedPoint.Lum });
                ColorRows.Add(new KeyAndValue { Key = 1, DispalyName = ModeBase.GetLangStrEx("绿", "img_Green"), Value = gamut.GreenPoint.Lum });
                ColorRows.Add(new KeyAndValue { Key = 2, DispalyName = ModeBase.GetLangStrEx("蓝", "img_Blue"), Value = gamut.BluePoint.Lum });
                ColorRows.Add(new KeyAndValue { Key = 3, DispalyName = ModeBase.GetLangStrEx("白", "img_White"), Value = gamut.WhitePoint.Lum });
            }
            if (CollectInfo.LEDBrightInfo != null)
                ColorRows.Add(new KeyAndValue { Key = 4, DispalyName = ModeBase.GetLangStrEx("屏体亮度", "img_ScreenBright"), Value = CollectInfo.LEDBrightInfo.MaxBrightness });
            RaisePropertyChanged("ColourGamut_ItemSource");
        }

        public void Dispose()
        {
            ColorRows.Clear();
        }
    }
}
