/*
 * Carries gamma settings in GammaParameter and maps them to the GammaTableParam that the Gamma
 * table methods read. ConvertToGammaTableParam copies the settings one to one and converts the
 * depth enum to a numeric input mode. It takes the algorithm values (group count, width, slope,
 * gain, fix length and step) as optional arguments. ToGammaTableParam is the extension-method
 * form, with those arguments at their defaults.
 */
using Nova.SampleFrameWork.JsParser.JsParser;
using System;

using Common.Log;
using Nova.DMLayer.Object.RegValue;

namespace Nova.DMLayer.Object.ChipManager
{
    public class GammaParameter
    {
        /// <summary>
        /// Gamma 值
        /// </summary>
        public double Gamma { get; set; }

        /// <summary>
        /// 低灰斜率
        /// </summary>
        public double LowGraySet { get; set; }

        /// <summary>
        /// Gamma模式
        /// </summary>
        public GammaMode Mode { get; set; }
       
        /// <summary>
        /// 强补模式开关
        /// </summary>
        public StrengthenModeSwitch StrengthenModeSwitch { get; set; }

        /// <summary>
        /// 源位深
        /// </summary>
        public SourceBitDepth Bit { get; set; }

        /// <summary>
        /// 灰度级
        /// </summary>
        public int GrayScale { get; set; }
        /// <summary>
        /// 数据通路位数
        /// </summary>
        public int CellScale { get; set; }

        /// <summary>
        /// 低有效开关
        /// </summary>
        public bool LowEffect { get; set; }

        /// <summary>
        /// X-Bit开关
        /// </summary>
        public bool IsXBit { get; set; }

        /// <summary>
        /// 是否支持10bit的RxGamma
        /// </summary>
        public bool IsSupport10bitRxGamma { get; set; }

        /// <summary>
        /// 是否低灰
        /// </summary>
        public bool IsLowGray { get; set; }
        /// <summary>
        /// 单Vs内的刷新数
        /// </summary>
        public uint RefNumPerVs { get; set; }
        /// <summary>
        /// 单行周期内的时钟数
        /// </summary>
        public uint GclkNumPerScan { get; set; }
        /// <summary>
        /// 子场数
        /// </summary>
        public uint SubFields { get; set; }
        /// <summary>
        /// 显示亮度
        /// </summary>
        public uint RealBrightness { get; set; }

        /// <summary>
        /// 芯片寄存器组包数据
        /// </summary>
        public RegValueGroup[] ChipRegisterGroups { get; set; }

        /// <summary>
        /// gamma的最大值
        /// </summary>
        public uint MaxGammaValue { get; set; }
        /// <summary>
        /// 亮度衰减系数
        /// </summary>
        public double  lumRatio { get; set; }
        /// <summary>
        /// 低灰补偿值
        /// </summary>
        public int gamma_comp { get; set; }

        /// <summary>
        /// Gamma算法模式
        /// </summary>
        public int GammaAlgorithmMode { get; set; }


        /// <summary>
        /// Each setting starts at zero, false, Original, OFF or Bit8, except that lumRatio starts
        /// at 1.0 and ChipRegisterGroups at an empty array rather than null. The converters copy
        /// the empty array as it is, so a path that reads element 0, such as
        /// Gamma.GetGammaTable2053, needs groups assigned first.
        /// </summary>
        public GammaParameter()
        {
            this.Gamma = 0;
            this.Mode = GammaMode.Original;
            this.StrengthenModeSwitch = StrengthenModeSwitch.OFF;
            this.Bit = SourceBitDepth.Bit8;
            this.GrayScale = 0;
            this.CellScale = 0;
            this.LowEffect = false;
            this.IsXBit = false;
            this.IsSupport10bitRxGamma = false;
            this.IsLowGray = false;
            this.RefNumPerVs = 0;
            this.GclkNumPerScan = 0;
            this.SubFields = 0;
            this.RealBrightness = 0;
            this.lumRatio = 1.0d;
            this.ChipRegisterGroups = new RegValueGroup[0];
            this.gamma_comp = 0;
            this.GammaAlgorithmMode = 0;
        }
    }

    /// <summary>
    /// Gamma参数转换
    /// </summary>
    public static class GammaConverter
    {
        /// <summary>
        /// Throws on null, whereas Gamma.GetGammaTableParam returns null. GammaAlgorithmMode
        /// and GammaStartValue are not copied and keep their defaults. Table sizing reads Bit, not
        /// InputMode.
        /// </summary>
        public static GammaTableParam ConvertToGammaTableParam(GammaParameter gammaParam, int nGroupNum = 0, int nWidthTotal = 0, double slope = 1.0, double gain = 1.0, double fixLength = 0.0, double gammaStep = 1.0)
        {
            if (gammaParam == null)
            {
                throw new ArgumentNullException("gammaParam");
            }

            // Bit keeps the raw enum value while InputMode gets 8, 10 or 12. The defaults differ
            // from Gamma.GetGammaTableParam: Slope is 1.0 for every depth instead of 0.25 or
            // 0.0625, Gain is 1.0 instead of 0.0, and FixLength is 0.0 instead of 0.0625.
            GammaTableParam gammaTableParam = new GammaTableParam
            {
                GammaMode = (byte)gammaParam.Mode,
                Strength = (byte)gammaParam.StrengthenModeSwitch,
                InputMode = ConvertSourceBitDepthToInputMode(gammaParam.Bit),
                Bit = (int)gammaParam.Bit,
                GrayScale = gammaParam.GrayScale,
                CellScale = gammaParam.CellScale,
                LowEffect = gammaParam.LowEffect,
                IsXBit = gammaParam.IsXBit,
                ChipRegisterGroups = gammaParam.ChipRegisterGroups,
                MaxGammaValue = gammaParam.MaxGammaValue,
                LumRatio = gammaParam.lumRatio,
                LowGraySet = gammaParam.LowGraySet,
                Gamma = gammaParam.Gamma,
                NGroupNum = nGroupNum,
                NWidthTotal = nWidthTotal,
                Slope = slope,
                Gain = gain,
                FixLength = fixLength,
                GammaStep = gammaStep,
            };
            return gammaTableParam;
        }

        /// <summary>
        /// Any depth outside 8, 10 and 12 becomes 8, the same fallback Gamma.GetSourceBit uses for
        /// table size.
        /// </summary>
        private static int ConvertSourceBitDepthToInputMode(SourceBitDepth sourceBitDepth)
        {
            switch (sourceBitDepth)
            {
                case SourceBitDepth.Bit8:
                    return 8;
                case SourceBitDepth.Bit10:
                    return 10;
                case SourceBitDepth.Bit12:
                    return 12;
                default:
                    return 8;
            }
        }

        /// <summary>
        /// Passes exactly the optional defaults, so NGroupNum and NWidthTotal stay 0 unless set
        /// afterwards. Those values reach the 2055, 2165, 3264 and 2053 table paths in Gamma.
        /// </summary>
        public static GammaTableParam ToGammaTableParam(this GammaParameter gammaParam)
        {
            return ConvertToGammaTableParam(gammaParam, 0, 0, 1.0, 1.0, 0.0, 1.0);
        }
    }
}
