using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.TemperatureCalibration
{
    /// <summary>
    /// 模组温度值、屏体温度值、光亮数据值
    /// </summary>
    public partial class TemperatureCalibrationInfoNew : IDeepCopyReferenceType<TemperatureCalibrationInfoNew>, IDeepCloneable<TemperatureCalibrationInfoNew>
    {
        #region 属性

        public bool State { get; set; }

        public bool State1 { get; set; }

        public bool State2 { get; set; }

        public bool State3 { get; set; }

        public bool State4 { get; set; }

        public bool State5 { get; set; }

        public bool StateAll { get; set; }

        /// <summary>
        /// 模组检测状态
        /// </summary>
        public bool Detection { get; set; }

        public float RedLum { get; set; }
        public float BlueLum { get; set; }
        public float GreenLum { get; set; }

        public float RedTemp { get; set; }
        public float GreenTemp { get; set; }
        public float BlueTemp { get; set; }
        public float TempCool { get; set; }

        /// <summary>
        /// 传感器位置 达到温度值后的光亮值
        /// </summary>
        public float HotRedLum { get; set; }
        public float HotGreenLum { get; set; }
        public float HotBlueLum { get; set; }
        public float HotGrayLum { get; set; }

        /// <summary>
        /// 传感器位置 达到温度值时的温度值
        /// </summary>
        public float HotRedTemp { get; set; }
        public float HotGreenTemp { get; set; }
        public float HotBlueTemp { get; set; }
        public float HotGrayTemp { get; set; }

        /// <summary>
        /// 目标温度值
        /// </summary>
        public float HotRealTemp { get; set; }

        /// <summary>
        /// 实时温度值 排布位置由界面显示控制所决定 
        /// 界面应是按照电流1、2、3、4、5的顺序顺利排布
        /// </summary>
        public float RealTimeTemp { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 是否计算成功
        /// </summary>
        public bool CalcSuccess { get; set; }
        /// <summary>
        /// 计算成功
        /// </summary>
        public bool CalcSuccessStep1 { get; set; }

        /// <summary>
        /// 是否是手动开关校准
        /// </summary>
        public bool IsSwitch { get; set; }

        /// <summary>
        /// 是否是自动修正开关校准
        /// </summary>
        public bool AutoMode { get; set; }

        /// <summary>
        /// 是否自动测量两条电流曲线
        /// </summary>
        public bool AutoModeTwo { get; set; }

        /// <summary>
        /// 温度校准混合系数
        /// </summary>
        public byte ThermaCalBlendPara { get; set; }
        /// <summary>
        /// 温度校准混合系数比率
        /// </summary>
        public float ThermaCalBlendParaRate
        {
            //不保留小数点
            get { return (int)Math.Round(ThermaCalBlendPara * 100 * 1f / 255f, 0); }
            // The percentage is converted back to a 0–255 byte: 50 × 255 / 100 = 127.5, which
            // Math.Round rounds to even, giving 128. Values above 100 overflow the byte cast.
            set { ThermaCalBlendPara = (byte)Math.Round(value * 255 / 100, 0); }
        }


        #region 基色比率值

        /// <summary>
        /// 颜色比率系数 正常模式 = 0xC8 硬件校准模式 = 0x8a 软件修正模式 = 0x88
        /// </summary>
        public int BlendMode { get; set; }

        /// <summary>
        /// strA0 顶层配置参数备用字段2
        /// </summary>
        public uint InAmbCoefFpgaCalEn { get; set; }

        /// <summary>
        /// STRA0 顶层配置参数备用字段3
        /// </summary>
        public uint InManualBlendParaEn { get; set; }

        /// <summary>
        /// STRA0 顶层配置参数备用字段4
        /// </summary>
        public uint InThermaCalEn { get; set; }

        /// <summary>
        /// STRA0 顶层配置参数备用字段5
        /// </summary>
        public uint InPredictTempEn { get; set; }

        /// <summary>
        /// STRA0 顶层配置参数备用字段6
        /// </summary>
        public uint InStaSpeed { get; set; }

        /// <summary>
        /// STRA0 顶层配置参数备用字段7
        /// </summary>
        public uint InStaWidthBit { get; set; }

        /// <summary>
        /// STRA0 顶层配置参数备用字段8
        /// </summary>
        public uint InStaHeightBit { get; set; }

        /// <summary>
        /// STRA0 顶层配置参数备用字段9
        /// </summary>
        public uint InScaleRatio { get; set; }

        /// <summary>
        /// R色颜色温度系数
        /// </summary>
        public float InHeatBalanceParaR { get; set; }

        /// <summary>
        /// G色颜色温度系数
        /// </summary>
        public float InHeatBalanceParaG { get; set; }

        /// <summary>
        /// B色颜色温度系数
        /// </summary>
        public float InHeatBalanceParaB { get; set; }

        /// <summary>
        /// thrershold a
        /// </summary>
        public float InTempChangeRate0 { get; set; }

        /// <summary>
        /// thrershold b
        /// </summary>
        public float InTempChangeRate1 { get; set; }

        /// <summary>
        /// thrershold c
        /// </summary>
        public float InTempChangeRate2 { get; set; }

        /// <summary>
        /// thrershold d
        /// </summary>
        public float InTempChangeRate3 { get; set; }

        /// <summary>
        /// 温度斜率系数
        /// </summary>
        public float InTempChangeRateBitbase { get; set; }

        /// <summary>
        /// Tsentor与Tin的温度差
        /// </summary>
        public float InDeltaTempPara { get; set; }

        /// <summary>
        /// 温度斜率系数
        /// </summary>
        public float InTempChangeRatePoit { get; set; }

        /// <summary>
        /// 温度斜率系数
        /// </summary>
        public int InAplVarMin { get; set; }

        /// <summary>
        /// 灰度是否单独控制
        /// </summary>
        public uint InAplVarGapBit { get; set; }

        /// <summary>
        /// 起始低温温度
        /// </summary>
        public float InTempIncManualSet { get; set; } = 20480;

        /// <summary>
        /// 配置参数 每档灰度下光亮损失
        /// </summary>
        public float InHeatBalanceTempBase { get; set; }

        /// <summary>
        /// R色亮度损失控制
        /// </summary>
        public int InLumLossRatioByTempR { get; set; }

        /// <summary>
        /// G色亮度损失控制
        /// </summary>
        public int InLumLossRatioByTempG { get; set; }

        /// <summary>
        /// B色亮度损失控制
        /// </summary>
        public int InLumLossRatioByTempB { get; set; }

        /// <summary>
        /// R色亮度饱和控制
        /// </summary>
        public int InLumColorCompCoefDataR { get; set; }

        /// <summary>
        /// G色亮度饱和控制
        /// </summary>
        public  int InLumColorCompCoefDataG { get; set; }

        /// <summary>
        /// B色亮度饱和控制
        /// </summary>
        public int InLumColorCompCoefDataB { get; set; }
        /// <summary>
        /// R色
        /// </summary>
        public float Thermal_loss_ratio_R { get; set; }

        /// <summary>
        /// G色
        /// </summary>
        public float Thermal_loss_ratio_G { get; set; }
        /// <summary>
        /// B色
        /// </summary>
        public float Thermal_loss_ratio_B { get; set; }

        /// <summary>
        /// MasterRTemp的温度上限
        /// </summary>
        public float HotTemp{ get; set; }
        /// <summary>
        /// MasterRTemp的温度下限
        /// </summary>
        public float ColdTemp{ get; set; }
        /// <summary>
        /// 配置参数 R、G、B整体的亮度损失 Bit50-55 6 bit,unit:%
        /// </summary>
        public int InLumLossRatio{ get; set; }

        /// <summary>
        /// 配置参数 R色整体的亮度损失 Bit50-57 8 bit,unit:%
        /// </summary>
        public int InLumLossRatio_R { get; set; }

        /// <summary>
        /// 配置参数 G色整体的亮度损失 Bit58-65 8 bit,unit:%
        /// </summary>
        public int InLumLossRatio_G { get; set; }

        /// <summary>
        /// 配置参数 B色整体的亮度损失 Bit66-73 8 bit,unit:%
        /// </summary>
        public int InLumLossRatio_B { get; set; }

        /// <summary>
        /// 数据偏移 最终偏移= red_correct_para_default + red_correct_para
        /// </summary>
        public int red_correct_para_default { get; set; }

        /// <summary>
        /// 数据偏移 最终偏移= red_correct_para_default + red_correct_para
        /// </summary>
        public int red_correct_para { get; set; }

        /// <summary>
        /// 增益偏移
        /// </summary>
        public int green_correct_para { get; set; }

        /// <summary>
        /// 增益偏移
        /// </summary>
        public int blue_correct_para { get; set; }
        public byte[] Data { get; set; }
        /// <summary>
        /// 固定基准温度
        /// </summary>
        public int InCfgFixedTbase { get; set; }
        /// <summary>
        /// 软件数据偏移
        /// </summary>
        public int red_correct_software_para { get; set; }

        /// <summary>
        /// 软件增益偏移
        /// </summary>
        public int green_correct_software_para { get; set; }

        /// <summary>
        /// 商用软件增益偏移
        /// </summary>
        public int blue_correct_software_para { get; set; }
        /// <summary>
        /// 实时修正低端增益值
        /// </summary>
        public float r_current_gain_value { get; set; }
        /// <summary>
        /// 实时修正高端增益值
        /// </summary>
        public float r_lum_gain_value { get; set; }
        #endregion

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数 
        /// </summary>
        public  TemperatureCalibrationInfoNew()
        {
        }
        #endregion

        #region 功能实现

        /// <summary>
        /// 功能：克隆
        /// </summary>
        /// <returns></returns>
        public TemperatureCalibrationInfoNew Clone()
        {
            // Clone returns null when CopyTo reports failure, so callers have to check the result.
            TemperatureCalibrationInfoNew information = new TemperatureCalibrationInfoNew();

            if (!this.CopyTo(information))
                return null;
            else
                return information;
        }

        /// <summary>
        /// 将二进制流转换为温度校准参数
        /// </summary>
        /// <param name="data"></param>
        public bool BytesToTemperatureCalibrationInfoNew(byte[] data)
        {
            // Buffers shorter than 80 bytes are rejected before any field changes, because the
            // highest index read below is data[79]; on false every property keeps its previous
            // value.
            if (data == null || data.Length < 80)
            {
                return false;
            }

            // Only the three mode bytes 0xC8, 0x8A and 0x88 set BlendMode (to 0, 2 and 1); any
            // other first byte leaves BlendMode unchanged. Bytes 1 and 2 are never read.
            if (data[0] == 0xc8)
            {
                BlendMode = 0;
            }

            if (data[0] == 0x8a)
            {
                BlendMode = 2;
            }

            if (data[0] == 0x88)
            {
                BlendMode = 1;
            }

            // Byte 3 packs two 4-bit fields: the low nibble is the width and the high nibble is
            // the height, so 0x52 gives width 2 and height 5.
            InStaWidthBit = (uint) (data[3] & 0x0F);

            InStaHeightBit = (uint) (data[3] >> 4 & 0x0F);

            // Multi-byte fields are little-endian, with the low byte first: bytes 0x10, 0x27 at
            // indexes 4 and 5 give 0x2710, which is 10000.
            InScaleRatio = (((uint) data[5] << 8) | data[4]);

            // InMaxDiff defaults to 128, but this line overwrites it with the raw byte 6.
            InMaxDiff = data[6];

            InHeatBalanceParaR = (float) ((((uint) data[8] << 8) | data[7]));

            InHeatBalanceParaG = (float) ((((uint) data[10] << 8) | data[9]));

            InHeatBalanceParaB = (float) ((((uint) data[12] << 8) | data[11]));

            // Rate0 casts the byte before shifting; the later lines shift the int-promoted byte
            // first. Both orders give the same 16-bit value, because a byte shifted left by 8
            // cannot overflow an int.
            InTempChangeRate0 = ((((uint) (data[14]) << 8) | data[13]));

            InTempChangeRate1 = ((((uint) (data[16] << 8)) | data[15]));

            InTempChangeRate2 = ((((uint) (data[18] << 8)) | data[17]));

            InTempChangeRate3 = ((((uint) (data[20] << 8)) | data[19]));

            InTempChangeRateBitbase = data[21];

            InDeltaTempPara = (((uint) (data[23] << 8)) | data[22]);

            InTempChangeRatePoit = (((uint) (data[25] << 8)) | data[24]);

            InAplVarMin = data[26];

            InTempIncManualSet = (((uint) (data[28] << 8)) | data[27]);

            // Byte 29 is skipped, so the base is built from bytes 30 and 31.
            InHeatBalanceTempBase = (((uint) (data[31] << 8)) | data[30]);

            // Bytes 32 to 42 are not decoded by this method.
            InLumLossRatioByTempR = (short)((((int) (data[44] << 8)) | data[43]));
            
            InLumLossRatioByTempG = (short)((((int) (data[46] << 8)) | data[45]));

            InLumLossRatioByTempB = (short)((((int) (data[48] << 8)) | data[47]));

            InLumColorCompCoefDataR = (((int) (data[50] << 8)) | data[49]);

            InLumColorCompCoefDataG = (((int) (data[52] << 8)) | data[51]);

            InLumColorCompCoefDataB = (((int) (data[54] << 8)) | data[53]);

            
            // The R, G and B loss ratios are not read from adjacent bytes: R comes from 55 and 56,
            // then G and B jump to 70 to 73. Bytes 57 to 67 are not read here.
            InLumLossRatio_R = ((((int) (data[56] << 8)) | data[55]));

            InLumLossRatio_G = ((((int) (data[71] << 8)) | data[70]));

            InLumLossRatio_B = ((((int) (data[73] << 8)) | data[72]));

            //数据偏移 最终偏移= red_correct_para_default + red_correct_para
            red_correct_para = (((int) (data[75] << 8)) | data[74]);

            //增益偏移
            green_correct_para = (((int) (data[77] << 8)) | data[76]);

            //增益偏移
            blue_correct_para = (((int) (data[79] << 8)) | data[78]);

            // InCfgFixedTbase is read out of order, from bytes 68 and 69, which lie between the R
            // and G loss ratios in the buffer. InLumLossRatio, the RGB blend fields and Data are
            // never set by this decoder.
            InCfgFixedTbase = (((int) (data[69] << 8)) | data[68]);

            return true;
        }

        /// <summary>
        /// 功能：将字节流转换为数组（255）
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns></returns>
        public bool BytesToInDivisionLutRdData(byte[] data)
        {
            // The buffer must be exactly 512 bytes, which is 256 little-endian 16-bit entries; any
            // other length returns false and keeps the current table.
            if (data == null || data.Length != 512)
            {
                return false;
            }

            // A new array replaces the table instead of being filled in place, so any earlier
            // reference to InDivisionLutRdData keeps the old values.
            InDivisionLutRdData = new int[data.Length / 2];

            for (int i = 0; i < data.Length / 2; i++)
            {
                // Entry i is taken from bytes 2i and 2i+1 with the low byte first; for example,
                // bytes 0xFF, 0x00 give 255.
                InDivisionLutRdData[i] = (((int)(data[i * 2 + 1]) << 8) | data[i * 2]);
            }

            return true;
        }
        #endregion

        #region 属性扩展

        /// <summary>
        /// 硬件校准布局
        /// </summary>
        public List<int> Layout { get; set; }= new List<int>();

        /// <summary>
        /// 开关校准自动检测模组
        /// </summary>
        public bool IsCheckAuto { get; set; } = true;

        /// <summary>
        /// 开关校准自动检测模组
        /// </summary>
        public bool IsCheckMual { get; set; } = false;

        /// <summary>
        /// 自动检测出的硬件布局温度
        /// </summary>
        public List<float> LEDTempData { get; set; } = new List<float>();

        /// <summary>
        /// 按照顺序 关闭-》打开 的一位： 低-》高
        /// </summary>
        public int[] InTempCompEn { get; set; } = new int[4];

        /// <summary>
        /// 驱动芯片内部参数
        /// </summary>
        public uint InMaxDiff { get; set; } = 128;

        /// <summary>
        /// SRAM 数据转换
        /// 256
        /// </summary>
        public int[] InDivisionLutRdData { get; set; } = new int[256];

        #endregion
    }
}
