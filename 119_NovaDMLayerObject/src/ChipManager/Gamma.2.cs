using System;
using Nova.SampleFrameWork.JsParser.JsParser;
using Nova.SampleFrameWork.Utilities.PrimitiveTypeOperation;
using Nova.DMLayer.Object.RegValue;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 逐点调度Gamma值生成功能
    /// </summary>
    public class Gamma
    {
        /// <summary>
        /// 获得Gamma参数信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GammaTableParam GetGammaTableParam(GammaParameter param)
        {
            if (param == null)
            {
                return null;
            }
            GammaTableParam gammaParam = new GammaTableParam();
            gammaParam.Gain = 0;
            gammaParam.Gamma = param.Gamma;
            gammaParam.CellScale = param.CellScale;
            gammaParam.LowEffect = param.LowEffect;
            gammaParam.LowGraySet = param.LowGraySet;
            gammaParam.LumRatio = param.lumRatio;
            gammaParam.GammaMode = (byte)param.Mode;
            gammaParam.FixLength = 0.0625;    // originGamma与newGamma中3m02 reg[3:0]对应
            gammaParam.Strength = (byte)param.StrengthenModeSwitch;

            gammaParam.GrayScale = param.GrayScale;
            gammaParam.Bit = (int)param.Bit;
            gammaParam.MaxGammaValue = param.MaxGammaValue;
            gammaParam.IsXBit = param.IsXBit;
            
            if (param.ChipRegisterGroups != null)
            {
                gammaParam.ChipRegisterGroups = param.ChipRegisterGroups;
            }

            if (param.Bit == SourceBitDepth.Bit8)
            {
                gammaParam.Slope = 1;
                gammaParam.InputMode = 8;
            }
            else if (param.Bit == SourceBitDepth.Bit10)
            {
                gammaParam.Slope = 0.25;
                gammaParam.InputMode = 10;
            }
            else if (param.Bit == SourceBitDepth.Bit12)
            {
                gammaParam.Slope = 0.0625;
                gammaParam.InputMode = 12;
            }
            else
            {
                return null;
            }

            return gammaParam;
        }

        /// <summary>
        /// 获得Gamma表
        /// </summary>
        /// <param name="gammaInfo"></param>
        /// <returns></returns>
        public JsParser.GammaRes GetGammaTable(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            int bit = this.GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            int sizeGammaArray = (int)Math.Pow(2, bit);
            uint[] gammaArray = new uint[sizeGammaArray];
            JsParser.GammaRes res;
            unsafe
            {
                fixed (uint* pointerGammaArray = &gammaArray[0])
                {
                    int resGen = AutoGammaProjectDll.GetGammaCurve_Lowgray_fix((int*)pointerGammaArray, gammaInfo.Gamma, (DVIInputMode)(ushort)gammaInfo.InputMode, (Cellscale)gammaInfo.CellScale, gammaInfo.GrayScale, gammaInfo.LumRatio, gammaInfo.LowGraySet, (StrengthenModeSwitch)(byte)gammaInfo.Strength, gammaInfo.LowEffect);
                }
            }
            
            string version = this.GetGammaDllVersion();
            res = new JsParser.GammaRes();
            res.Gamma = gammaArray;
            return res;
        }

        public JsParser.GammaRes GetNewGammaTable(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            if (gammaInfo.MaxGammaValue == 0)
            {
                gammaInfo.MaxGammaValue = (uint)(Math.Pow(2, gammaInfo.GrayScale) - 1);
            }

            if (gammaInfo.Gamma > 4 || gammaInfo.Gamma < 0)
            {
                gammaInfo.Gamma = 2.80;
            }

            int bit = this.GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            int sizeGammaArray = (int)Math.Pow(2, bit);
            DataConfig dataCfgGen = new DataConfig()
            {
                gamma = gammaInfo.Gamma,
                input_source_bit = bit,
                data_path_bit_depth = gammaInfo.LowEffect ? gammaInfo.GrayScale : gammaInfo.CellScale,//8bit源，机芯10bit，低灰不提效，要0-1023
                panel_bit_depth = gammaInfo.GrayScale,
                lumratio = gammaInfo.LumRatio,
                lowgray_set = gammaInfo.LowGraySet,
                low_effect = gammaInfo.LowEffect,
                gamma_max = gammaInfo.LowEffect ? (int)gammaInfo.MaxGammaValue : (int)(Math.Pow(2, gammaInfo.GrayScale) - 1),
                precision_gray = gammaInfo.IsXBit,
                new_data_path_process = false,
            };

            if (gammaInfo.IsXBit)
            {
                dataCfgGen.gamma_max = (int)(Math.Pow(2, 18) - 1);//如果是X bit机芯，且gamma最大值超过262143，那么gamma值计算不准确
                dataCfgGen.data_path_bit_depth = 18;
            }

            uint[] gammaArray = new uint[sizeGammaArray];
            JsParser.GammaRes res;
            unsafe
            {
                fixed (uint* pointerGammaArray = &gammaArray[0])
                {
#if DEBUG
                    System.Diagnostics.Debug.WriteLine("gamma为：" + dataCfgGen.gamma.ToString());
                    System.Diagnostics.Debug.WriteLine("input_source_bit为：" + dataCfgGen.input_source_bit.ToString());
                    System.Diagnostics.Debug.WriteLine("data_path_bit_depth：" + dataCfgGen.data_path_bit_depth.ToString());
                    System.Diagnostics.Debug.WriteLine("panel_bit_depth为：" + dataCfgGen.panel_bit_depth.ToString());
                    System.Diagnostics.Debug.WriteLine("lumratio为：" + dataCfgGen.lumratio.ToString());
                    System.Diagnostics.Debug.WriteLine("lowgray_set为：" + dataCfgGen.lowgray_set.ToString());
                    System.Diagnostics.Debug.WriteLine("low_effect为：" + dataCfgGen.low_effect.ToString());
                    System.Diagnostics.Debug.WriteLine("gamma_max为：" + dataCfgGen.gamma_max.ToString());
                    System.Diagnostics.Debug.WriteLine("precision_gray为：" + dataCfgGen.precision_gray.ToString());
                    System.Diagnostics.Debug.WriteLine("new_data_path_process为：" + dataCfgGen.new_data_path_process.ToString());
#endif
                    int resGen = AutoGammaProjectDll.GammaTable((int*)pointerGammaArray, dataCfgGen);
#if DEBUG
                    string str = "";
                    foreach (uint item in gammaArray)
                    {
                        str += item.ToString() + " ";
                    }
                    System.Diagnostics.Debug.WriteLine("生成的Gamma表为：" + str);
#endif
                }
            }

            string version = this.GetGammaDllVersion();
            res = new JsParser.GammaRes();
            res.Gamma = gammaArray;
            return res;
        }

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

            int bit = this.GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            int sizeGammaArray = (int)Math.Pow(2, bit);
            DataConfig dataCfgGen = new DataConfig()
            {
                gamma = gammaInfo.Gamma,
                input_source_bit = bit,
                data_path_bit_depth = gammaInfo.LowEffect ? gammaInfo.GrayScale : gammaInfo.CellScale,//8bit源，机芯10bit，低灰不提效，要0-1023
                panel_bit_depth = gammaInfo.GrayScale,
                lumratio = gammaInfo.LumRatio,
                lowgray_set = gammaInfo.LowGraySet,
                low_effect = gammaInfo.LowEffect,
                gamma_max = (int)((gammaInfo.LowEffect ? (int)gammaInfo.MaxGammaValue : (int)(Math.Pow(2, gammaInfo.GrayScale) - 1)) * bri / 100),
                precision_gray = gammaInfo.IsXBit,
                new_data_path_process = false,
            };

            uint[] gammaArray = new uint[sizeGammaArray];
            JsParser.GammaRes res;
            unsafe
            {
                fixed (uint* pointerGammaArray = &gammaArray[0])
                {
#if DEBUG
                    System.Diagnostics.Debug.WriteLine("gamma为：" + dataCfgGen.gamma.ToString());
                    System.Diagnostics.Debug.WriteLine("input_source_bit为：" + dataCfgGen.input_source_bit.ToString());
                    System.Diagnostics.Debug.WriteLine("data_path_bit_depth：" + dataCfgGen.data_path_bit_depth.ToString());
                    System.Diagnostics.Debug.WriteLine("panel_bit_depth为：" + dataCfgGen.panel_bit_depth.ToString());
                    System.Diagnostics.Debug.WriteLine("lumratio为：" + dataCfgGen.lumratio.ToString());
                    System.Diagnostics.Debug.WriteLine("lowgray_set为：" + dataCfgGen.lowgray_set.ToString());
                    System.Diagnostics.Debug.WriteLine("low_effect为：" + dataCfgGen.low_effect.ToString());
                    System.Diagnostics.Debug.WriteLine("gamma_max为：" + dataCfgGen.gamma_max.ToString());
                    System.Diagnostics.Debug.WriteLine("precision_gray为：" + dataCfgGen.precision_gray.ToString());
                    System.Diagnostics.Debug.WriteLine("new_data_path_process为：" + dataCfgGen.new_data_path_process.ToString());
#endif
                    int resGen = AutoGammaProjectDll.GammaTable((int*)pointerGammaArray, dataCfgGen);
#if DEBUG
                    string str = "";
                    foreach (uint item in gammaArray)
                    {
                        str += item.ToString() + " ";
                    }
                    System.Diagnostics.Debug.WriteLine("生成的Gamma表为：" + str);
#endif
                }
            }

            string version = this.GetGammaDllVersion();
            res = new JsParser.GammaRes();
            res.Gamma = gammaArray;
            return res;
        }

        public JsParser.GammaRes GetGammaTable2055(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            int bit = this.GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            int sizeGammaArray = (int)Math.Pow(2, bit);
            uint[] gammaArray = new uint[sizeGammaArray];
            JsParser.GammaRes res;
            unsafe
            {
                fixed (uint* pointerGammaArray = &gammaArray[0])
                {
                    int resGen = AutoGammaProjectDll.GammaV2_Variable_BitWidth_Exponent((int*)pointerGammaArray, bit, gammaInfo.NGroupNum, gammaInfo.NWidthTotal, gammaInfo.IsXBit, gammaInfo.Gamma);
                }
            }

            string version = this.GetGammaDllVersion();
            res = new JsParser.GammaRes();
            res.Gamma = gammaArray;
            return res;
        }
         
        public JsParser.GammaRes GetGammaTable2165(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            try
            {
                int bit = this.GetSourceBit((SourceBitDepth)gammaInfo.Bit);
                int sizeGammaArray = (int)Math.Pow(2, bit);

                uint[] gammaArray = new uint[sizeGammaArray];
                JsParser.GammaRes res;
                unsafe
                {
                    fixed (uint* pointerGammaArray = &gammaArray[0])
                    {
                        int resGen = AutoGammaProjectDll.GammaV3_Variable_BitWidth_Exponent((int*)pointerGammaArray, bit, gammaInfo.NGroupNum, gammaInfo.NWidthTotal, gammaInfo.IsXBit, gammaInfo.Gamma);
                    }
                }

                string version = this.GetGammaDllVersion();
                res = new JsParser.GammaRes();
                res.Gamma = gammaArray;
                return res;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine(exc.ToString());
                return null;
            }
        }

        public JsParser.GammaRes GetGammaTable3264(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            try
            {
                int bit = this.GetSourceBit((SourceBitDepth)gammaInfo.Bit);
                if (bit != 8)
                {
                    return this.GetGammaTable(gammaInfo);
                }

                int sizeGammaArray = (int)Math.Pow(2, bit);

                uint[] gammaArray = new uint[sizeGammaArray];
                JsParser.GammaRes res;
                unsafe
                {
                    fixed (uint* pointerGammaArray = &gammaArray[0])
                    {
                        int resGen = AutoGammaProjectDll.GammaV2_Variable_BitWidth_Exponent((int*)pointerGammaArray,
                                                                                            gammaInfo.NWidthTotal,
                                                                                            gammaInfo.NGroupNum,
                                                                                            gammaInfo.GammaStep,
                                                                                            gammaInfo.LumRatio,
                                                                                            gammaInfo.IsXBit,
                                                                                            gammaInfo.Gamma);
                    }
                }

                
                res = new JsParser.GammaRes();
                res.Gamma = gammaArray;
                return res;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine(exc.ToString());
                return null;
            }
        }

        public JsParser.GammaRes GetGammaTable2053(GammaTableParam gammaInfo)
        {
            if (gammaInfo == null)
            {
                return null;
            }

            int bit = this.GetSourceBit((SourceBitDepth)gammaInfo.Bit);
            int sizeGammaArray = (int)Math.Pow(2, bit);

            int width = (int)UIntOperationUtils.GetBitsValue(gammaInfo.ChipRegisterGroups[0].Red, 7, 6);
            bool reset = UIntOperationUtils.GetBitsValue(gammaInfo.ChipRegisterGroups[0].Red, 3, 3) > 0 ? true : false;
            
           
            uint[] gammaArray = new uint[sizeGammaArray];
            JsParser.GammaRes res;
            unsafe
            {
                fixed (uint* pointerGammaArray = &gammaArray[0])
                {
                    int resGen = AutoGammaProjectDll.ExtendedGamma_Variable_BitWidth_Exponent_Mode((int*)pointerGammaArray,
                                                                                                   bit,
                                                                                                   65535, 
                                                                                                   gammaInfo.NGroupNum * 60,
                                                                                                   width,
                                                                                                   reset,
                                                                                                   gammaInfo.IsXBit,
                                                                                                   gammaInfo.Gamma,
                                                                                                   
                                                                                                   gammaInfo.IsXBit 
                                                                                                   ? 3	//18bit光机， high bits
                                                                                                   : 2);	//16bit光机， normal bits 
                }
            }

            string version = this.GetGammaDllVersion();
            res = new JsParser.GammaRes();
            res.Gamma = gammaArray;
            return res;
        }

        private int GetSourceBit(SourceBitDepth bit)
        {
            int copyGamma = 8;

            switch (bit)
            {
                case SourceBitDepth.Bit8:
                    copyGamma = 8;
                    break;

                case SourceBitDepth.Bit10:
                    copyGamma = 10;
                    break;

                case SourceBitDepth.Bit12:
                    copyGamma = 12;
                    break;

                default:
                    copyGamma = 8;
                    break;
            }

            return copyGamma;
        }

        private string GetGammaDllVersion()
        {
            return "";
        }
    }

    /// <summary>
    /// 逐点调度GAMMA参数
    /// </summary>
    public class GammaParameter
    {
        /// <summary>
        /// 伽玛指数
        /// </summary>
        public double Gamma { get; set; }

        /// <summary>
        /// 最低灰度
        /// </summary>
        public double LowGraySet { get; set; }

        /// <summary>
        /// Gamma确定模式    
        /// </summary>
        public GammaMode Mode { get; set; }

        /// <summary>
        /// 增强模式
        /// </summary>
        public StrengthenModeSwitch StrengthenModeSwitch { get; set; }

        /// <summary>
        /// 输入源别位深
        /// </summary>
        public SourceBitDepth Bit { get; set; }

        /// <summary>
        /// 灰阶
        /// </summary>
        public int GrayScale { get; set; }

        /// <summary>
        /// 数据位深
        /// </summary>
        public int CellScale { get; set; }

        /// <summary>
        /// 低灰提效
        /// </summary>
        public bool LowEffect { get; set; }

        /// <summary>
        /// X位深机型
        /// </summary>
        public bool IsXBit { get; set; }

        /// <summary>
        /// 是否支持低灰独立开关
        /// </summary>
        public bool IsSupport10bitRxGamma { get; set; }

        /// <summary>
        /// 是否将gamma参数确定为低灰方式
        /// </summary>
        public bool IsLowGray { get; set; }

        /// <summary>
        /// 每帧垂直同步信号数量
        /// </summary>
        public uint RefNumPerVs { get; set; }

        /// <summary>
        /// 每场的行时钟数量
        /// </summary>
        public uint GclkNumPerScan { get; set; }

        /// <summary>
        /// 子场值
        /// </summary>
        public uint SubFields { get; set; }

        /// <summary>
        /// 实际亮度
        /// </summary>
        public uint RealBrightness { get; set; }

        /// <summary>
        /// 寄存器值
        /// </summary>
        public RegValueGroup[] ChipRegisterGroups { get; set; }

        /// <summary>
        /// 低灰提效长度值
        /// </summary>
        public uint MaxGammaValue { get; set; }

        /// <summary>
        /// luratio
        /// </summary>
        public double lumRatio { get; set; }

        /// <summary>
        /// 参数初始化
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
            this.lumRatio = 1;
            this.ChipRegisterGroups = new RegValueGroup[0];
        }
    }

    /// <summary>
    /// 逐点调度GAMMA参数
    /// </summary>
    public class GammaTableParam
    {
        /// <summary>
        /// 亮度调整模式
        /// </summary>
        public int GammaMode { get; set; }

        /// <summary>
        /// 强度指数
        /// </summary>
        public int Strength { get; set; }

        /// <summary>
        /// 输入模式
        /// </summary>
        public int InputMode { get; set; }

        /// <summary>
        /// 数据位深
        /// </summary>
        public int CellScale { get; set; }

        /// <summary>
        /// 灰度
        /// </summary>
        public int GrayScale { get; set; }
        public int NGroupNum { get; set; }
        public int NWidthTotal { get; set; }

        /// <summary>
        /// 输入位深
        /// </summary>
        public int Bit { get; set; }

        /// <summary>
        /// 伽马指数
        /// </summary>
        public double Gamma { get; set; }

        /// <summary>
        /// 亮度比
        /// </summary>
        public double LumRatio { get; set; }

        /// <summary>
        /// 最低灰度提效值
        /// </summary>
        public double LowGraySet { get; set; }

        /// <summary>
        /// 斜率
        /// </summary>
        public double Slope { get; set; }

        /// <summary>
        /// 增益
        /// </summary>
        public double Gain { get; set; }         // 0

        /// <summary>
        /// 修正长度
        /// </summary>
        public double FixLength { get; set; }    // reg[15:12]

        /// <summary>
        /// 低灰提效
        /// </summary>
        public bool LowEffect { get; set; }

        /// <summary>
        /// 是否是X位深
        /// </summary>
        public bool IsXBit { get; set; }

        /// <summary>
        /// 寄存器值
        /// </summary>
        public RegValueGroup[] ChipRegisterGroups { get; set; }

        /// <summary>
        /// Gamma增幅
        /// </summary>
        public double GammaStep { get; set; }

        /// <summary>
        /// Gamma最大值
        /// </summary>
        public uint MaxGammaValue { get; set; }
    }

    /// <summary>
    /// ICN的Gamma值生成功能
    /// </summary>
    public class IcnGamma
    {
        /// <summary>
        /// 获得IcnGamma
        /// </summary>
        /// <returns></returns>
        public static JsParser.GammaRes GetICGamma(float gammaValue, int bit, int nGroupNum, int nWithTotal, bool is18bit)
        {
            int bit1 = IcnGamma.GetSourceBit((SourceBitDepth)bit);
            int sizeGammaArray = (int)Math.Pow(2, bit1);
            uint[] gammaArray = new uint[sizeGammaArray];

            JsParser.GammaRes res = new JsParser.GammaRes();
            for (int i = 0; i < gammaArray.Length; ++i)
            {
                gammaArray[i] = gammaArray[i] * 4;
            }
            res.Gamma = gammaArray;
            return res;
        }

        public static JsParser.GammaRes GetICN2053Gamma(float gammaValue, int bit, int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse, bool bIs18Bit, int nMode)
        {
            int bit1 = IcnGamma.GetSourceBit((SourceBitDepth)bit);
            int sizeGammaArray = (int)Math.Pow(2, bit1);
            uint[] gammaArray = new uint[sizeGammaArray];

            JsParser.GammaRes res = new JsParser.GammaRes();
            res.Gamma = gammaArray;
            return res;
        }

        private static int GetSourceBit(SourceBitDepth bit)
        {
            int copyGamma = 8;

            switch (bit)
            {
                case SourceBitDepth.Bit8:
                    copyGamma = 8;
                    break;

                case SourceBitDepth.Bit10:
                    copyGamma = 10;
                    break;

                case SourceBitDepth.Bit12:
                    copyGamma = 12;
                    break;

                default:
                    copyGamma = 8;
                    break;
            }

            return copyGamma;
        }
    }
}
