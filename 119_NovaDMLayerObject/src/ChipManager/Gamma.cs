/*
 * Builds gamma lookup tables for several table layouts by calling routines in AutoGammaProjectDll.
 * GetGammaTableParam turns a GammaParameter into a GammaTableParam. Each table method then
 * allocates an array of 2 to the power of the source bit depth entries, pins it so the native
 * routine can write through a pointer, and wraps it in a JsParser.GammaRes. GetNewGammaTable and
 * GetNewGammaTable2 also read the static NewGammaParam settings and write back into the
 * GammaTableParam they receive, so their output depends on shared state as well as on the
 * argument.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

using Common.Log;
using Common.Params;

using LangStrResource;

using Nova.SampleFrameWork.JsParser.JsParser;
using Nova.SampleFrameWork.Utilities.PrimitiveTypeOperation;
using Nova.DMLayer.Object.RegValue;
namespace Nova.DMLayer.Object.ChipManager
{
    public class Gamma
    {

        /// <summary>
        /// Returns null when param is null or when Bit is not 8, 10 or 12, even though the other
        /// fields are filled before the depth check. NGroupNum, NWidthTotal and GammaStep are never
        /// set here and stay 0.
        /// </summary>
        public GammaTableParam GetGammaTableParam(GammaParameter param)
        {
            if (param == null)
            {
                return null;
            }
            GammaTableParam gammaTableParam = new GammaTableParam();
            // On this path Gain is always 0.0 and FixLength always 0.0625, whereas
            // ConvertToGammaTableParam defaults them to 1.0 and 0.0.
            gammaTableParam.Gain = 0.0;
            gammaTableParam.Gamma = param.Gamma;
            gammaTableParam.CellScale = param.CellScale;
            gammaTableParam.LowEffect = param.LowEffect;
            gammaTableParam.LowGraySet = param.LowGraySet;
            gammaTableParam.LumRatio = param.lumRatio;
            gammaTableParam.GammaMode = (byte)param.Mode;
            gammaTableParam.FixLength = 0.0625;
            gammaTableParam.Strength = (byte)param.StrengthenModeSwitch;
            gammaTableParam.GrayScale = param.GrayScale;
            gammaTableParam.Bit = (int)param.Bit;
            gammaTableParam.MaxGammaValue = param.MaxGammaValue;
            gammaTableParam.IsXBit = param.IsXBit;
            gammaTableParam.GammaAlgorithmMode = param.GammaAlgorithmMode;
            gammaTableParam.GammaStartValue = param.gamma_comp;
            //组包信息
            if (param.ChipRegisterGroups != null)
            {
                gammaTableParam.ChipRegisterGroups = param.ChipRegisterGroups;
            }

            // Slope and InputMode follow the source depth as pairs: 8-bit gives 1 and 8, 10-bit
            // gives 0.25 and 10, 12-bit gives 0.0625 and 12.
            if (param.Bit == SourceBitDepth.Bit8)
            {
                gammaTableParam.Slope = 1;
                gammaTableParam.InputMode = 8;
            }
            else if (param.Bit == SourceBitDepth.Bit10)
            {
                gammaTableParam.Slope = 0.25;
                gammaTableParam.InputMode = 10;
            }
            else if (param.Bit == SourceBitDepth.Bit12)
            {
                gammaTableParam.Slope = 0.0625;
                gammaTableParam.InputMode = 12;
            }
            else
            {
                return null;
            }
            return gammaTableParam;
        }

        /// <summary>
        /// Classic table path: passes the scalar settings to GetGammaCurve_Lowgray_fix, casting
        /// InputMode, CellScale and Strength to the native enum types. The array is returned
        /// whatever code the routine returns.
        /// </summary>
        public JsParser.GammaRes GetGammaTable(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            //根据源位深来计算原始Gamma表的列数
            int sourceBitValue = GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            // Table size follows Bit, not InputMode: Bit12 gives 2^12 = 4096 entries, Bit10 gives
            // 1024, and Bit8 or any unknown value gives 256.
            int length = (int)(Math.Pow(2, sourceBitValue));
            uint[] gammaArray = new uint[length];
            unsafe
            {
                // fixed pins the array so the garbage collector cannot move it while the native
                // routine writes through the pointer, which is valid only inside this block.
                // &gammaArray[0] needs a non-empty array, and a length of at least 256 ensures
                // that.
                fixed (uint* pGammaArray = &gammaArray[0])
                {
                    int result = AutoGammaProjectDll.GetGammaCurve_Lowgray_fix(
                        (int*)pGammaArray,
                        gammaInfo.Gamma,
                        (DVIInputMode)gammaInfo.InputMode,
                        (Cellscale)gammaInfo.CellScale,
                        gammaInfo.GrayScale,
                        gammaInfo.LumRatio,
                        gammaInfo.LowGraySet,
                        (StrengthenModeSwitch)gammaInfo.Strength,
                        gammaInfo.LowEffect);
                }
            }

            string strVer = GetGammaDllVersion();
            var res = new JsParser.GammaRes { Gamma = gammaArray };
            return res;
        }

        /// <summary>
        /// Newer table path driven by a DataConfig. It changes the gammaInfo it is given: Gamma is
        /// rounded to two decimals, a MaxGammaValue of 0 is filled in, and a Gamma outside 0 to 4
        /// becomes 2.8. A caller reusing the object sees these values.
        /// </summary>
        public JsParser.GammaRes GetNewGammaTable(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            // gamma保留两位小数给控制器计算用，此接口暂时知识用于监测将gamma四舍五入保留两位，
            // 且SDK和控制器研讨确认不需要保留两位的问题
            gammaInfo.Gamma = Math.Round(gammaInfo.Gamma, 2);
            if (gammaInfo.MaxGammaValue == 0)
            {
                gammaInfo.MaxGammaValue = (uint)(Math.Pow(2, gammaInfo.GrayScale) - 1);
            }
            // Rounding happens first, so 4.004 becomes 4.0 and passes, while 4.01 stays above 4
            // and is replaced by 2.8.
            if (gammaInfo.Gamma > 4.0 || gammaInfo.Gamma < 0.0)
            {
                gammaInfo.Gamma = 2.8;
            }

            //根据源位深来计算原始Gamma表的列数
            int sourceBitValue = GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            int length = (int)(Math.Pow(2, sourceBitValue));
            // These are starting values before the overrides below. With LowEffect, the data path
            // depth is GrayScale and gamma_max is MaxGammaValue; without it they are CellScale and
            // 2^GrayScale − 1. gamma_comp comes from GammaStartValue only in algorithm mode 1,
            // otherwise from NewGammaParam.gamma_comp.
            DataConfig dataconfig = new DataConfig
            {
                gamma = gammaInfo.Gamma,
                input_source_bit = sourceBitValue, // SDK保证传入是8/10/12
                data_path_bit_depth = gammaInfo.LowEffect ? gammaInfo.GrayScale : gammaInfo.CellScale,
                panel_bit_depth = gammaInfo.GrayScale,
                lumratio = gammaInfo.LumRatio,
                lowgray_set = gammaInfo.LowGraySet,
                low_effect = gammaInfo.LowEffect ? 1 : 0,
                gamma_max = gammaInfo.LowEffect ? (int)gammaInfo.MaxGammaValue : (int)(Math.Pow(2, gammaInfo.GrayScale) - 1),
                precision_gray = gammaInfo.IsXBit ? 1 : 0,
                new_data_path_process = 0,    //目前都是旧数据链路

               
                gamma_comp = gammaInfo.GammaAlgorithmMode == 1 ? gammaInfo.GammaStartValue : NewGammaParam.gamma_comp,
                mode_select = gammaInfo.GammaAlgorithmMode, 
            };
            // In mode 1, MaxGammaValue is the maximum whether or not LowEffect is on.
            if (gammaInfo.GammaAlgorithmMode == 1)
            {
                dataconfig.gamma_max = (int)gammaInfo.MaxGammaValue;
            }

            // This block runs after the mode 1 override, so X-Bit always ends with gamma_max 2^18
            // − 1 = 262143. Its depth comes from NewGammaParam (18 by default), or from GrayScale
            // when the new image link and is24bitGamma are both on. Without X-Bit, a GrayScale
            // above 16 replaces the depth: 22 gives 22, while 16 keeps the earlier choice.
            if (gammaInfo.IsXBit)
            {
                dataconfig.gamma_max = (int)(Math.Pow(2, 18) - 1);
                dataconfig.data_path_bit_depth = NewGammaParam.data_path_bit_depth;
                if (ConstFunctionList.Instance.GetIsNewGammaImageLink() && NewGammaParam.is24bitGamma)
                    dataconfig.data_path_bit_depth = gammaInfo.GrayScale;
            }
            else
                dataconfig.data_path_bit_depth = gammaInfo.GrayScale > 16 ? gammaInfo.GrayScale : dataconfig.data_path_bit_depth;

            // Outside mode 1 the caller's LowGraySet is discarded. X-Bit converts
            // NewGammaParam.lowgray_set through ImageEngineConverter, and every other case uses
            // 0.0625. In mode 1 the value from gammaInfo is kept.
            if (gammaInfo.GammaAlgorithmMode != 1)
                dataconfig.lowgray_set = gammaInfo.IsXBit ? ImageEngineConverter.ConvertLowGraySetToValue(NewGammaParam.lowgray_set) : 0.0625;

            StringBuilder sb = new StringBuilder();
            
            // An int buffer here, unlike the uint buffers elsewhere; it is converted element by
            // element to uint when the result is built.
            int[] gammaArray = new int[length];
            unsafe
            {
                fixed (int* pGammaArray = &gammaArray[0])
                {
                    sb.AppendLine(string.Format("(gamma值)gamma:{0}", dataconfig.gamma));
                    sb.AppendLine(string.Format("(视频源位深)input source bit:{0}", dataconfig.input_source_bit));
                    sb.AppendLine(string.Format("(Gamma位深)data path bit depth:{0}", dataconfig.data_path_bit_depth));
                    sb.AppendLine(string.Format("(屏位深)data panel bit depth:{0}", dataconfig.panel_bit_depth));
                    sb.AppendLine(string.Format("(亮度衰减系数)lumratio:{0}", dataconfig.lumratio));
                    sb.AppendLine(string.Format("(低灰斜率系数)lowgray set:{0}", dataconfig.lowgray_set));
                    sb.AppendLine(string.Format("(低灰补偿值)gamma comp:{0}", dataconfig.gamma_comp));
                    sb.AppendLine(string.Format("(GammaMax)gamma max:{0}", dataconfig.gamma_max));
                    sb.AppendLine(string.Format("(低有效开关)low effect:{0}", dataconfig.low_effect));
                    sb.AppendLine(string.Format("(精细灰度开关)precision gray:{0}", dataconfig.precision_gray));
                    sb.AppendLine(string.Format("(新版本数据处理链路开关)new data path process:{0}", dataconfig.new_data_path_process));
                    sb.AppendLine(string.Format("(Gamma算法模式)mode_select:{0}", dataconfig.mode_select));
                    int result = AutoGammaProjectDll.GammaTable(pGammaArray, dataconfig);
                    string str = "";
                    // aligin is compared before it is incremented, so a line break follows the
                    // 17th value and then every further 17 values.
                    int aligin = 0;
                    foreach (int item in gammaArray)
                    {
                        str += item.ToString() + " ";
                        if (aligin++ == 16) { aligin = 0;str += Environment.NewLine; }
                    }
                    sb.AppendLine("GammaTable");
                    sb.AppendLine(str);
                }
            }
            LogHelper.WriteLog("Nova.DMLayer.Object.ChipManager.Gamma.GetNewGammaTable", sb.ToString(), ErrLevel.DEBUG);

            string strVer = GetGammaDllVersion();
            var res = new JsParser.GammaRes { Gamma = gammaArray.Select(s => (uint)s).ToArray() };
            return res;
        }
        /// <summary>
        /// Variant that scales the maximum by a brightness percentage. Unlike GetNewGammaTable it
        /// neither rounds nor range-checks Gamma, leaves mode_select unset, always takes gamma_comp
        /// from NewGammaParam, and passes NewGammaParam.lowgray_set unconverted for X-Bit. It still
        /// fills a zero MaxGammaValue on the object it receives.
        /// </summary>
        public JsParser.GammaRes GetNewGammaTable2(GammaTableParam gammaInfo, float bri)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            if (gammaInfo.MaxGammaValue == 0)
            {
                gammaInfo.MaxGammaValue = (uint)(Math.Pow(2, gammaInfo.GrayScale) - 1);
            }

            //根据源位深来计算原始Gamma表的列数
            int sourceBitValue = GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            int length = (int)(Math.Pow(2, sourceBitValue));
            // Example of the scaling: without LowEffect, with GrayScale 16 and bri 50, gamma_max
            // is 65535 × 50 / 100 = 32767.5, truncated to 32767.
            DataConfig dataconfig = new DataConfig
            {
                gamma = gammaInfo.Gamma,
                input_source_bit = sourceBitValue, // SDK保证传入是8/10/12
                data_path_bit_depth = gammaInfo.LowEffect ? gammaInfo.GrayScale : gammaInfo.CellScale,
                panel_bit_depth = gammaInfo.GrayScale,
                lumratio = gammaInfo.LumRatio,
                lowgray_set = gammaInfo.LowGraySet,
                low_effect = gammaInfo.LowEffect ? 1 : 0,
                gamma_max = (int)((gammaInfo.LowEffect ? (int)gammaInfo.MaxGammaValue : (int)(Math.Pow(2, gammaInfo.GrayScale) - 1)) * bri / 100),
                precision_gray = gammaInfo.IsXBit ? 1 : 0,
                new_data_path_process = 0,    //目前都是旧数据链路
                gamma_comp = NewGammaParam.gamma_comp,
            };

            // X-Bit replaces the scaled maximum with 262143, so bri has no effect on X-Bit tables.
            if (gammaInfo.IsXBit)
            {
                dataconfig.gamma_max = (int)(Math.Pow(2, 18) - 1);
                dataconfig.data_path_bit_depth = NewGammaParam.data_path_bit_depth;
            }
            dataconfig.lowgray_set = gammaInfo.IsXBit ? NewGammaParam.lowgray_set : 0.0625;//保持之前的逻辑，12bit数据通路传值不转换，旧数据通路为0.0625

            uint[] gammaArray = new uint[length];
            unsafe
            {
                fixed (uint* pGammaArray = &gammaArray[0])
                {
                    // Debug.WriteLine calls are dropped when DEBUG is not defined, so this path
                    // leaves no trace in release builds, unlike the LogHelper entry in
                    // GetNewGammaTable.
                    Debug.WriteLine("gamma为：" + dataconfig.gamma.ToString());
                    Debug.WriteLine("input_source_bit为：" + dataconfig.input_source_bit.ToString());
                    Debug.WriteLine("data_path_bit_depth：" + dataconfig.data_path_bit_depth.ToString());
                    Debug.WriteLine("panel_bit_depth为：" + dataconfig.panel_bit_depth.ToString());
                    Debug.WriteLine("lumratio为：" + dataconfig.lumratio.ToString());
                    Debug.WriteLine("lowgray_set为：" + dataconfig.lowgray_set.ToString());
                    Debug.WriteLine("low_effect为：" + dataconfig.low_effect.ToString());
                    Debug.WriteLine("gamma_max为：" + dataconfig.gamma_max.ToString());
                    Debug.WriteLine("precision_gray为：" + dataconfig.precision_gray.ToString());
                    Debug.WriteLine("new_data_path_process为：" + dataconfig.new_data_path_process.ToString());
                    int result = AutoGammaProjectDll.GammaTable((int*)pGammaArray, dataconfig);
                    string str = "";
                    foreach (uint item in gammaArray)
                    {
                        str += item.ToString() + " ";
                    }
                    Debug.WriteLine("生成的Gamma表为：" + str);
                }
            }

            string strVer = GetGammaDllVersion();
            var res = new JsParser.GammaRes { Gamma = gammaArray };
            return res;
        }

        /// <summary>
        /// Passes the source depth, NGroupNum, NWidthTotal, the X-Bit flag and Gamma to
        /// GammaV2_Variable_BitWidth_Exponent. Exceptions are not caught here and reach the caller.
        /// </summary>
        public JsParser.GammaRes GetGammaTable2055(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }
            //根据源位深来计算原始Gamma表的列数
            int sourceBitValue = GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            int length = (int)(Math.Pow(2, sourceBitValue));
            uint[] gammaArray = new uint[length];
            unsafe
            {
                fixed (uint* pGammaArray = &gammaArray[0])
                {
                    int result = AutoGammaProjectDll.GammaV2_Variable_BitWidth_Exponent((int*)pGammaArray, sourceBitValue, gammaInfo.NGroupNum, gammaInfo.NWidthTotal, gammaInfo.IsXBit, gammaInfo.Gamma);
                }
            }
            string strVer = GetGammaDllVersion();
            var res = new JsParser.GammaRes { Gamma = gammaArray };
            return res;
        }

        /// <summary>
        /// Takes the same inputs as GetGammaTable2055 but calls GammaV3_Variable_BitWidth_Exponent;
        /// any exception is logged and turned into a null result.
        /// </summary>
        public JsParser.GammaRes GetGammaTable2165(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            try
            {
                //根据源位深来计算原始Gamma表的列数
                int sourceBitValue = GetSourceBit((SourceBitDepth)gammaInfo.Bit);
                int length = (int)(Math.Pow(2, sourceBitValue));
                uint[] gammaArray = new uint[length];
                unsafe
                {
                    fixed (uint* pGammaArray = &gammaArray[0])
                    {
                        int result = AutoGammaProjectDll.GammaV3_Variable_BitWidth_Exponent((int*)pGammaArray, sourceBitValue, gammaInfo.NGroupNum, gammaInfo.NWidthTotal, gammaInfo.IsXBit, gammaInfo.Gamma);
                    }
                }
                string strVer = GetGammaDllVersion();
                var res = new JsParser.GammaRes { Gamma = gammaArray };
                return res;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Gamma.GetGammaTable2165", ex, ErrLevel.ERROR, PathEnum.Static);
                return null;
            }
        }

        /// <summary>
        /// 8-bit sources use a GammaV2_Variable_BitWidth_Exponent overload that also takes
        /// GammaStep and LumRatio, with NWidthTotal before NGroupNum; other depths go to
        /// GetGammaTable. The fallback runs inside the try, so its exceptions also end in a log
        /// entry and a null result.
        /// </summary>
        public JsParser.GammaRes GetGammaTable3264(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }
            try
            {
                //根据源位深来计算原始Gamma表的列数
                int sourceBitValue = GetSourceBit((SourceBitDepth)gammaInfo.Bit);
                if (sourceBitValue != 8)
                {
                    return GetGammaTable(gammaInfo);
                }
                int length = (int)(Math.Pow(2, sourceBitValue));
                uint[] gammaArray = new uint[length];
                unsafe
                {
                    fixed (uint* pGammaArray = &gammaArray[0])
                    {
                        int result = AutoGammaProjectDll.GammaV2_Variable_BitWidth_Exponent((int*)pGammaArray, gammaInfo.NWidthTotal, gammaInfo.NGroupNum, gammaInfo.GammaStep, gammaInfo.LumRatio, gammaInfo.IsXBit, gammaInfo.Gamma);
                    }
                }
                var res = new JsParser.GammaRes { Gamma = gammaArray };
                return res;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Gamma.GetGammaTable3264", ex, ErrLevel.ERROR, PathEnum.Static);
                return null;
            }
        }

        /// <summary>
        /// Takes its refresh rate and reverse flag from the register data. The caller must supply
        /// at least one ChipRegisterGroups entry, because a null or empty array throws and nothing
        /// here catches it.
        /// </summary>
        public JsParser.GammaRes GetGammaTable2053(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            //原始Gamma表的列数
            int sourceBitValue =GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            int length = (int)(Math.Pow(2, sourceBitValue));
            // GetBitsValue is called on the first group's Red value with positions 7,6 for the
            // refresh rate and 3,3 for the flag; any nonzero flag result sets bReverse.
            int nRefreshRate = (int)UIntOperationUtils.GetBitsValue(gammaInfo.ChipRegisterGroups[0].Red, 7, 6);
            bool bReverse = UIntOperationUtils.GetBitsValue(gammaInfo.ChipRegisterGroups[0].Red, 3, 3) > 0 ? true : false;

            uint[] gammaArray = new uint[length];
            unsafe
            {
                fixed (uint* pGammaArray = &gammaArray[0])
                {
                    // The data maximum is fixed at 65535, and the group count is scaled by 60:
                    // NGroupNum 4 passes 240. The last argument is 3 for X-Bit and 2 otherwise.
                    int result = AutoGammaProjectDll.ExtendedGamma_Variable_BitWidth_Exponent_Mode((int*)pGammaArray, sourceBitValue, 65535, gammaInfo.NGroupNum * 60, nRefreshRate, bReverse, gammaInfo.IsXBit, gammaInfo.Gamma, gammaInfo.IsXBit ? 3 : 2);
                }
            }
            string strVer = GetGammaDllVersion();
            var res = new JsParser.GammaRes { Gamma = gammaArray };
            return res;
        }

        /// <summary>
        /// Maps the depth enum to 8, 10 or 12, and any other value to 8, so a table here always has
        /// 256, 1024 or 4096 entries. GetGammaTableParam returns null for such a value instead.
        /// </summary>
        private int GetSourceBit(SourceBitDepth bit)
        {
            int sourceBitValue = 8;
            switch (bit)
            {
                case SourceBitDepth.Bit8:
                    sourceBitValue = 8;
                    break;
                case SourceBitDepth.Bit10:
                    sourceBitValue = 10;
                    break;
                case SourceBitDepth.Bit12:
                    sourceBitValue = 12;
                    break;
                default:
                    sourceBitValue = 8;
                    break;
            }

            return sourceBitValue;
        }


        private string GetGammaDllVersion()
        {
            return "";
        }
    }
}
