using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;
using Nova.SampleFrameWork.Utilities;
using GalaSoft.MvvmLight;
using System.Windows;

namespace Nova.DMLayer.Object.TemperatureCalibration
{
    public partial class TemperatureCalibrationInfoNew : ViewModelBase, IDeepCopyReferenceType<TemperatureCalibrationInfoNew>
    {
        #region V1.0
        /// <summary> 判断当前步数是否为单步 </summary>
        public bool IsSingle { set; get; }
        /// <summary> 第一步 </summary>
        public bool State { set; get; }
        /// <summary> 第二步 </summary>
        public bool State1 { set; get; }
        /// <summary> 第三步 </summary>
        public bool State2 { set; get; }
        /// <summary> 第四步 </summary>
        public bool State3 { set; get; }
        /// <summary> 第五步 </summary>
        public bool State4 { set; get; }
        /// <summary> 第六步 </summary>
        public bool State5 { set; get; }
        /// <summary> 判断当前为所有步数 </summary>
        public bool StateAll { set; get; }
        /// <summary> 检测完成 </summary>
        public bool Detection { set; get; }
        /// <summary> 六次循环 R的发黄度 </summary>
        public float RedLum { set; get; }
        /// <summary> 六次循环 B的发蓝度 </summary>
        public float BlueLum { set; get; }
        /// <summary> 六次循环 G的发绿度 </summary>
        public float GreenLum { set; get; }
        /// <summary> 六次循环 R的颜色温度 </summary>
        public float RedTemp { set; get; }
        /// <summary> 六次循环 G的颜色温度 </summary>
        public float GreenTemp { set; get; }
        /// <summary> 六次循环 B的颜色温度 </summary>
        public float BlueTemp { set; get; }
        /// <summary> 当此时温度在20度以下表示为冷温度，当温度高于20摄氏度时表示为热温度 </summary>
        public float TempCool { set; get; }
        /// <summary> 第六步THERMAL_DRIVE=1时的发黄度 </summary>
        public float HotRedLum { set; get; }
        /// <summary> 第六步THERMAL_DRIVE=1时的发绿度 </summary>
        public float HotGreenLum { set; get; }
        /// <summary> 第六步THERMAL_DRIVE=1时的发蓝度 </summary>
        public float HotBlueLum { set; get; }
        /// <summary> 第六步THERMAL_DRIVE=1时的发灰度 </summary>
        public float HotGrayLum { set; get; }
        /// <summary> 第六步THERMAL_DRIVE=1时的实际颜色温度 </summary>
        public float HotRedTemp { set; get; }
        /// <summary> 第六步THERMAL_DRIVE=1时的实际颜色温度 </summary>
        public float HotGreenTemp { set; get; }
        /// <summary> 第六步THERMAL_DRIVE=1时的实际颜色温度 </summary>
        public float HotBlueTemp { set; get; }
        /// <summary> 第六步THERMAL_DRIVE=1时的实际颜色温度 </summary>
        public float HotGrayTemp { set; get; }
        /// <summary> 第六步的实际温度 </summary>
        public float HotRealTemp { set; get; }
        /// <summary> 实时检测的温度 </summary>
        public float RealTimeTemp { set; get; }
        /// <summary> 保存文件的名字 </summary>
        public string FileName { set; get; }
        /// <summary> 表示当前是否计算成功 </summary>
        public bool CalcSuccess { set; get; }

        /// <summary> 判断前后两次温度差是否大于等于1度 </summary>
        public bool IsSwitch { set; get; } 
        #endregion
        #region V2.0
        /// <summary> 判断4.3是否打开 </summary>
        public bool AutoMode { set; get; }
        /// <summary> 判断3.8是否打开 </summary>
        public bool AutoModeTwo { set; get; }
        /// <summary> 混合值 </summary>
        public byte ThermaCalBlendPara { set; get; }
        /// <summary> 混合值与百分比转换，这里的混合值是0~100转换为浮点类型输出 </summary>
        public float ThermaCalBlendParaRate
        {
            get
            {
                // The value is cast to int before it is returned, so the percentage is always a
                // whole number. Example: a stored byte of 128 gives 128*100/255 = 50.196, which is
                // returned as 50.
                return (int)System.Math.Round((ThermaCalBlendPara * 100 * 1f / 255f), 0);
            }
            set
            {
                // Converts a 0..100 percentage back to a byte. Math.Round rounds midpoints to
                // even, so 50 gives 127.5, which becomes 128. Inputs above 100 do not fit in a
                // byte. The byte-to-percent-to-byte round trip is not exact. For example, byte 1
                // reads as 0% and writes back as 0.
                ThermaCalBlendPara = (byte)System.Math.Round(((value * 255f) / 100f), 0);
            }
        }

        /// <summary> 模式选择 </summary>
        public int BlendMode { set; get; } = 0;// 0表示最大 1表示平均 2表示指定
        /// <summary> 表示2.3界面的“使能温度系数”的选则 </summary>
        public uint InAmbCoefFpgaCalEn { set; get; } = 0;
        /// <summary> 表示2.3界面的“使能手动混合系数”的选择 </summary>
        public uint InManualBlendParaEn { set; get; } = 0;
        /// <summary> 表示2.3界面的“自动修正热调节混合系数”的选择 </summary>
        public uint InThermaCalEn { set; get; }
        /// <summary> 表示2.3界面的“使能预判温度”的选择 </summary>
        public uint InPredictTempEn { set; get; }
        /// <summary> 表示2.3界面的“算法速度”的输入值 </summary>
        public uint InStaSpeed { set; get; }
        /// <summary> 表示2.3界面的“宽度位输入”的输入值 </summary>
        public uint InStaWidthBit { set; get; }
        /// <summary> 表示2.3界面的“高度位输入”的输入值 </summary>
        public uint InStaHeightBit { set; get; }
        /// <summary> 表示2.3界面的“比例系数”的输入值 </summary>
        public uint InScaleRatio { set; get; }
        /// <summary> 表示2.3界面的“热调节混合系数R基值”的输入值 </summary> 
        public float InHeatBalanceParaR { set; get; }
        /// <summary> 表示2.3界面的“热调节混合系数G基值”的输入值 </summary>
        public float InHeatBalanceParaG { set; get; }
        /// <summary> 表示2.3界面的“热调节混合系数B基值”的输入值 </summary>
        public float InHeatBalanceParaB { set; get; }
        /// <summary> 表示2.3界面的“混合系数R/G/B总体调整”的输入值 </summary>
        public float InTempChangeRate0 { set; get; }
        /// <summary> 表示2.3界面的“混合系数红色调整”的输入值 </summary>
        public float InTempChangeRate1 { set; get; }
        /// <summary> 表示2.3界面的“混合系数绿色调整”的输入值 </summary>
        public float InTempChangeRate2 { set; get; }
        /// <summary> 表示2.3界面的“混合系数蓝色调整”的输入值 </summary>
        public float InTempChangeRate3 { set; get; }
        /// <summary> 表示2.3界面的“温度变化速率比值系数分母”的输入值 </summary>
        public float InTempChangeRateBitbase { set; get; }
        /// <summary> 表示2.3界面的“突然温升比对系数”的输入值 </summary>
        public float InDeltaTempPara { set; get; }
        /// <summary> 表示2.3界面的“预判温度系数”的输入值 </summary>
        public float InTempChangeRatePoit { set; get; }
        /// <summary> 表示2.3界面的“最小运算绝对值”的输入值 </summary>
        public int InAplVarMin { set; get; }
        /// <summary> 表示2.3界面的“最大运算绝对值”的输入值 </summary>
        public uint InMaxDiff { set; get; } = 128;
        /// <summary> 表示2.3界面的“比值处理绝对值增量”的输入值 </summary>
        public uint InAplVarGapBit { set; get; }
        /// <summary> 表示2.3界面的“红/绿/蓝比值最小增量”的输入值 </summary>
        public float InTempIncManualSet { set; get; } = 20480;
        /// <summary> 表示2.3界面的“热调节调整Base”的输入值 </summary>
        public float InHeatBalanceTempBase { set; get; }
        /// <summary> 表示2.3界面的“阈值调整参数”的输入值 </summary>
        public int InLumLossRatioByTempR { set; get; }
        /// <summary> 表示2.3界面的“阈值调整参数”的输入值 </summary>
        public int InLumLossRatioByTempG { set; get; }
        /// <summary> 表示2.3界面的“阈值调整参数”的输入值 </summary>
        public int InLumLossRatioByTempB { set; get; }
        /// <summary> 表示2.3界面的“色坐标颜色补偿系数”的输入值 </summary>
        public int InLumColorCompCoefDataR { set; get; }
        /// <summary> 表示2.3界面的“色坐标颜色补偿系数”的输入值 </summary>
        public int InLumColorCompCoefDataG { set; get; }
        /// <summary> 表示2.3界面的“色坐标颜色补偿系数”的输入值 </summary>
        public int InLumColorCompCoefDataB { set; get; }
        /// <summary> 表示2.3界面的“温度调节混合系数区间分割曲线(不用读回)”的输入值 </summary>
        public int[] InTempCompEn { set; get; } = new int[4];
        #endregion
        #region V3.0
        ///<summary> 判断是4.4的还是4.3的，true是4.4 </summary>
        public bool IsPullRod { set; get; }
        #region 热损耗系数
        /// <summary> 表示2.3界面的“热调节混合系数R基值”的输入值 </summary> 
        public float Thermal_loss_ratio_R { set; get; }
        /// <summary> 表示2.3界面的“热调节混合系数G基值”的输入值 </summary>
        public float Thermal_loss_ratio_G { set; get; }
        /// <summary> 表示2.3界面的“热调节混合系数B基值”的输入值 </summary>
        public float Thermal_loss_ratio_B { set; get; }
        /// <summary> 热态温度 </summary>
        public float HotTemp { set; get; }
        /// <summary> 冷态温度 </summary>
        public float ColdTemp { set; get; }
        #endregion
        #endregion
        #region V4.0
        /// <summary> 在这一次当中使用的阈值 </summary>
        public int InLumLossRatio { set; get; }
        /// <summary> 自动计算阈值R </summary>
        public int InLumLossRatio_R { set; get; }
        /// <summary> 自动计算阈值G </summary>
        public int InLumLossRatio_G { set; get; }
        /// <summary> 自动计算阈值B </summary>
        public int InLumLossRatio_B { set; get; }
        /// <summary> 默认丢失效率系数 </summary>
        public int red_correct_para_default { set; get; }
        /// <summary> 丢失效率系数的R </summary>
        public int red_correct_para { set; get; }
        /// <summary> 丢失效率系数的G </summary>
        public int green_correct_para { set; get; }
        /// <summary> 丢失效率系数的B </summary>
        public int blue_correct_para { set; get; }


        #endregion
        #region 4.8
        /// <summary>
        /// 用于保存状态机调用fpga读回的数据
        /// </summary>
        public byte[] Data { get; set; }

        public int InCfgFixedTbase { set; get; }
        #endregion
        #region V5.0
        /// <summary>
        /// 软件矫正参数值R 原 red_correct_para1
        /// </summary>
        public int red_correct_software_para { set; get; }
        /// <summary>
        /// 软件矫正参数值G 原 green_correct_para1
        /// </summary>
        public int green_correct_software_para { set; get; }
        /// <summary>
        /// 软件矫正参数值B 原 blue_correct_para1
        /// </summary>
        public int blue_correct_software_para { set; get; }
        #endregion
        #region 试单台12.30
        public float r_current_gain_value { set; get; }
        public float r_lum_gain_value { set; get; }
        #endregion

        #region 备份参数保存处理2022/2/21
        /// <summary>
        /// The field starts with a CorrectionParm holding its defaults, so the getter returns
        /// non-null until someone assigns null.
        /// </summary>
        private CorrectionParm correctionParm1 = new CorrectionParm();
        public CorrectionParm correctionParm {
            get { return correctionParm1; }
            set { correctionParm1 = value; }
        }

        /// <summary>
        /// 记录上一步的步骤
        /// </summary>
        public int LastStepIndex { set; get; }

        #endregion
        #region 手动计算值 用于其他值自动更新
        public List<int> Layout { get; set; } = new List<int>();
        public bool IsCheckAuto { set; get; } = true;
        public bool IsCheckMual { set; get; } = false;

        public List<float> LEDTempData { get; set; } = new List<float>();
        public int ManualLumLossRatio { set; get; }
        #endregion

        #region 4.3改变
        /// <summary>
        /// Holds 256 entries, filled from a 512-byte table by BytesToInDivisionLutRdData. The
        /// CorrectionParm field of the same name defaults to 128 entries.
        /// </summary>
        public int[] InDivisionLutRdData { set; get; } = new int[256];
        #endregion
        #region 拷贝方法

        /// <summary>
        /// 克隆操作
        /// </summary>
        /// <returns>返回克隆所得的对象</returns>
        public TemperatureCalibrationInfoNew Clone()
        {
            // A null result means CopyTo reported failure, so callers must check before use.
            TemperatureCalibrationInfoNew info = new TemperatureCalibrationInfoNew();

            if (!this.CopyTo(info))
                return null;

            return info;
        }

        /// <summary>
        /// 字节数组转TemperatureCalibrationInfoNew
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool BytesToTemperatureCalibrationInfoNew(byte[] data)
        {
            // 80 is the minimum length because the highest byte read below is index 79. Null or
            // shorter input leaves every property unchanged.
            if (data == null || data.Length < 80)   //4.4的数据量是80
            {
                return false;
            }

            // Byte 0 maps to BlendMode as 0xC8 to 0, 0x88 to 1 and 0x8A to 2. Any other value
            // leaves BlendMode as it was.
            if (data[0] == 0xC8)
            {
                this.BlendMode = 0;
            }

            if (data[0] == 0x8A)
            {
                this.BlendMode = 2;
            }

            if (data[0] == 0x88)
            {
                this.BlendMode = 1;
            }

            // Byte 3 packs two 4-bit fields. Example: 0x21 gives width 1 (low nibble) and height 2
            // (high nibble).
            this.InStaWidthBit = (uint)(data[3] & 0x0f);
            this.InStaHeightBit = (uint)((data[3] >> 4) & 0x0F);
            // 16-bit fields are little-endian, low byte first. Example: data[4]=0x10 and
            // data[5]=0x02 give 0x0210 = 528.
            this.InScaleRatio = (uint)(data[5] << 8 | data[4]);
            // This is a single byte, so the result is 0..255.
            this.InMaxDiff = data[6];
            // Each pair yields 0..65535, which a float holds exactly.
            this.InHeatBalanceParaR = (uint)(data[8] << 8 | data[7]);
            this.InHeatBalanceParaG = (uint)(data[10] << 8 | data[9]);
            this.InHeatBalanceParaB = (uint)(data[12] << 8 | data[11]);
            this.InTempChangeRate0 = (uint)(data[14] << 8 | data[13]);
            this.InTempChangeRate1 = (uint)(data[16] << 8 | data[15]);
            this.InTempChangeRate2 = (uint)(data[18] << 8 | data[17]);
            this.InTempChangeRate3 = (uint)(data[20] << 8 | data[19]);
            // Bytes 21, 26 and 21's neighbours are single-byte fields, not pairs.
            this.InTempChangeRateBitbase = data[21];
            this.InDeltaTempPara = (uint)(data[23] << 8 | data[22]);
            this.InTempChangeRatePoit = (uint)(data[25] << 8 | data[24]);
            this.InAplVarMin = (int)(uint)(data[26]);
            this.InTempIncManualSet = (uint)(data[28] << 8 | data[27]);
            // Byte 29 is skipped. This field comes from bytes 30–31, and bytes 32–42 are not read.
            this.InHeatBalanceTempBase = (uint)(data[31] << 8 | data[30]);
            // The threshold values are read as signed 16-bit values, so the result is
            // -32768..32767. The colour compensation values are unsigned, 0..65535.
            this.InLumLossRatioByTempR = (short)(data[44] << 8 | data[43]);
            this.InLumLossRatioByTempG = (short)(data[46] << 8 | data[45]);
            this.InLumLossRatioByTempB = (short)(data[48] << 8 | data[47]);
            this.InLumColorCompCoefDataR = data[50] << 8 | data[49];
            this.InLumColorCompCoefDataG = data[52] << 8 | data[51];
            this.InLumColorCompCoefDataB = data[54] << 8 | data[53];
            // R comes from bytes 55–56, but G and B come from 70–73. Bytes 57–67 are not read.
            this.InLumLossRatio_R = (data[56] << 8) | data[55];
            this.InLumLossRatio_G = (data[71] << 8) | data[70];
            this.InLumLossRatio_B = (data[73] << 8) | data[72]; ;
            this.red_correct_para = (data[75] << 8) | data[74];
            this.green_correct_para = (data[77] << 8) | data[76];
            this.blue_correct_para = (data[79] << 8) | data[78];
            // Read last, from bytes 68–69. The fields do not overlap, so the order of these
            // assignments does not matter.
            this.InCfgFixedTbase = (data[69] << 8) | data[68];

            return true;
        }
        public bool BytesToInDivisionLutRdData(byte[] data)
        {
            // The length must be exactly 512 bytes, which is 256 16-bit entries. Any other length,
            // or null, returns false and keeps the current table.
            if (data == null || data.Length != 512) 
                return false;

            // A new array replaces the old one, so references taken earlier keep the old values.
            InDivisionLutRdData = new int[data.Length / 2];
            for (int i = 0; i < data.Length / 2; i++)
            {
                // Each entry is little-endian. Example: bytes 0x34, 0x12 give 0x1234 = 4660.
                InDivisionLutRdData[i] = data[i * 2 + 1] << 8 | data[i * 2];
            }
            return true;
        }

        #endregion
    }

    /// <summary>
    /// These are the parameter values used for cabinet correction. Each property starts at the
    /// default shown beside it.
    /// </summary>
    public class CorrectionParm
    {
        public string Version { get; set; }
        public bool IsCabinetCorrect { set; get; } = false;
        public bool IsCabinetCorrect3_1FromFile { set; get; } = false;
        public int InHeatBalanceRecTemp { set; get; }
        public int InHeatBalanceCabinetTmp { set; get; }

        /// <summary> 表示2.3界面的“宽度位输入”的输入值 </summary>
        public uint InStaWidthBit { set; get; } = 0; //写1或者0
        /// <summary> 表示2.3界面的“高度位输入”的输入值 </summary>
        public uint InStaHeightBit { set; get; } = 0;//写1或者0
        /// <summary> 表示2.3界面的“比例系数”的输入值 </summary>
        public uint InScaleRatio { set; get; } = 1;//下发coe
        /// <summary> 表示2.3界面的“热调节混合系数R基值”的输入值 </summary> 
        public float InHeatBalanceParaR { set; get; } = 7616;//写7616    用于调节R \G \B之间的互相关系的混合穗鼠，目前仅支持R屏，边设为7616即可
        /// <summary> 表示2.3界面的“热调节混合系数G基值”的输入值 </summary>
        public float InHeatBalanceParaG { set; get; } = 7616;//写7616
        /// <summary> 表示2.3界面的“热调节混合系数B基值”的输入值 </summary>
        public float InHeatBalanceParaB { set; get; } = 7616;//写7616
        /// <summary> 表示2.3界面的“混合系数R/G/B总体调整”的输入值 </summary>
        public float InTempChangeRate0 { set; get; } = 918;//0代表false，918代表true（不同意修正功能和混合功能）
        /// <summary> 表示2.3界面的“混合系数红色调整”的输入值 </summary>
        public float InTempChangeRate1 { set; get; } = 0;//四个混合参数最大值设置为255时使不是能混合的时候尽量少的降亮度
        /// <summary> 表示2.3界面的“混合系数绿色调整”的输入值 </summary>
        public float InTempChangeRate2 { set; get; } = 918;//0代表false，918代表true（同意修正功能和混合功能） 主版本默认918
        /// <summary> 表示2.3界面的“混合系数蓝色调整”的输入值 </summary>
        public float InTempChangeRate3 { set; get; } = 0;//四个混合参数最大值设置为255时使不是能混合的时候尽量少的降亮度
        /// <summary> 表示2.3界面的“突然温升比对系数”的输入值 </summary>
        public float InDeltaTempPara { set; get; } = 3917;//同意修正功能和混合功能时为 3917（设计固定值，与温度无关）；主版本默认3917
        /// <summary> 表示2.3界面的“预判温度系数”的输入值 </summary>
        public float InTempChangeRatePoit { set; get; } = 0;//写0
        /// <summary> 表示2.3界面的“热调节调整Base”的输入值 </summary>
        public float InHeatBalanceTempBase { set; get; } = 3341;//主版本00项目3341补偿曲线开启时为3254
        ///******目前模组无温度传感器，系数已经是固定值无须修改********
        /// <summary> 表示2.3界面的“色坐标颜色补偿系数”的输入值 </summary>
        public float InAmbTempCompCoefDataR { set; get; } = 2048;//固定为2048
        /// <summary> 表示2.3界面的“色坐标颜色补偿系数”的输入值 </summary>
        public float InAmbTempCompCoefDataG { set; get; } = 2048;//固定为2048
        /// <summary> 表示2.3界面的“色坐标颜色补偿系数”的输入值 </summary>
        public float InAmbTempCompCoefDataB { set; get; } = 2048;//固定为2048
        /// <summary>
        /// Fixed at 2048, like the three ambient compensation coefficients above.
        /// </summary>
        public float InAmbLossRatio { set; get; } = 2048;//固定为2048

        /// <summary> 表示2.3界面的“阈值调整参数”的输入值 </summary>
        public int InLumLossRatioByTempR { set; get; } = 394;//主版本00项目394 //阈值先初步调整再批量调整(批量时不用调整阈值)
        /// <summary> 表示2.3界面的“阈值调整参数”的输入值 </summary>
        public int InLumLossRatioByTempG { set; get; } = 92;//0 //阈值先初步调整再批量调整(批量时不用调整阈值)
        /// <summary> 表示2.3界面的“阈值调整参数”的输入值 </summary>
        public int InLumLossRatioByTempB { set; get; } = -46;//填0(目前不用)
        /// <summary> 表示2.3界面的“色坐标颜色补偿系数”的输入值 </summary>
        public int InLumColorCompCoefDataR { set; get; } = 2048;
        /// <summary> 表示2.3界面的“色坐标颜色补偿系数”的输入值 </summary>
        public int InLumColorCompCoefDataG { set; get; } = 2048;
        /// <summary> 表示2.3界面的“色坐标颜色补偿系数”的输入值 </summary>
        public int InLumColorCompCoefDataB { set; get; } = 2048;
        //以下3个参数 已经不用了
        public int InLumLossRatioR { set; get; } = 2048;
        public int InLumLossRatioG { set; get; } = 2048;
        public int InLumLossRatioB { set; get; } = 2048;
        /// <summary> 表示2.3界面的“温度调节混合系数区间分割曲线(不用读回)”的输入值 </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "InDivisionLutRdData")]
        public int[] InDivisionLutRdData { set; get; } = new int[128];//差分的曲线
        ///******目前模组无温度传感器，系数已经是固定值无须修改******** end
        /// <summary> 表示2.3界面的“温度调节固定参考基准值”的输入值 </summary>
        public int InCfgFixedTbase { set; get; } = 0;//不需要写差补矫正使能，写0 g不使用 

        /// <summary>
        /// Correction parameters default to 2048.
        /// </summary>
        public int InCorrectParaR { set; get; } = 2048;//红色LED灯珠亮度的矫正参数
        public int InCorrectParaG { set; get; } = 2048;//用于修正R屏色温偏绿的问题
        public int InCorrectParaB { set; get; } = 2048;//用于修正R屏色温偏绿的问题

        /// <summary> 表示2.3界面的“温度变化速率比值系数分母”的输入值 </summary>
        public float InTempChangeRateBitbase { set; get; } = 16;
        /// <summary>
        /// The default ambient temperature is 25.
        /// </summary>
        public int InAmbTemp { set; get; } = 25;
    }


}
