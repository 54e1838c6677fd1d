using System;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.LCTServerBaseProxy
{
    /// <summary>
    /// FM6565扩展参数类：红、绿、蓝三路芯片各REG_LENGTH个16位寄存器，
    /// 整组作为特殊组一次写到0x1B000000。
    /// </summary>
    /// <remarks>
    /// The register map is a placeholder taken from the sibling chip FM6565CE (see
    /// ChipFM6565ExtendProperty); the special group carries, for each register in turn, the red,
    /// green and blue words little-endian (6 bytes a register).
    /// </remarks>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipFM6565RGBVExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 每路芯片的寄存器个数
        /// </summary>
        public readonly int REG_LENGTH = ChipFM6565ExtendProperty.RegLength;

        //R通道
        public ChipFM6565ExtendProperty RedProperty = new ChipFM6565ExtendProperty();
        //G通道
        public ChipFM6565ExtendProperty GreenProperty = new ChipFM6565ExtendProperty();
        //B通道
        public ChipFM6565ExtendProperty BlueProperty = new ChipFM6565ExtendProperty();

        public ChipFM6565RGBVExtendProperty()
        {
            this.ChipType = ChipType.Chip_FM6565;
            SetChipRegisterDefaultValue();
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }

        /// <summary>
        /// 高级模式开关（界面状态，不写入寄存器）
        /// </summary>
        public bool IsAdvancedMode { get; set; }

        #region 三路共用的参数（读红路，写三路）
        public byte LowAshUniformity
        {
            get { return RedProperty.LowAshUniformity; }
            set
            {
                RedProperty.LowAshUniformity = value;
                GreenProperty.LowAshUniformity = value;
                BlueProperty.LowAshUniformity = value;
            }
        }

        public bool CoupledEnhancedModeEn
        {
            get { return RedProperty.CoupledEnhancedModeEn; }
            set
            {
                RedProperty.CoupledEnhancedModeEn = value;
                GreenProperty.CoupledEnhancedModeEn = value;
                BlueProperty.CoupledEnhancedModeEn = value;
            }
        }

        public byte BlackScreenEnergySaving
        {
            get { return RedProperty.BlackScreenEnergySaving; }
            set
            {
                RedProperty.BlackScreenEnergySaving = value;
                GreenProperty.BlackScreenEnergySaving = value;
                BlueProperty.BlackScreenEnergySaving = value;
            }
        }

        public byte DisplayMode
        {
            get { return RedProperty.DisplayMode; }
            set
            {
                RedProperty.DisplayMode = value;
                GreenProperty.DisplayMode = value;
                BlueProperty.DisplayMode = value;
            }
        }

        public bool FailureLEDElimination
        {
            get { return RedProperty.FailureLEDElimination; }
            set
            {
                RedProperty.FailureLEDElimination = value;
                GreenProperty.FailureLEDElimination = value;
                BlueProperty.FailureLEDElimination = value;
            }
        }

        public byte GclkFreqP
        {
            get { return RedProperty.GclkFreqP; }
            set
            {
                RedProperty.GclkFreqP = value;
                GreenProperty.GclkFreqP = value;
                BlueProperty.GclkFreqP = value;
            }
        }

        public byte GclkFreqM
        {
            get { return RedProperty.GclkFreqM; }
            set
            {
                RedProperty.GclkFreqM = value;
                GreenProperty.GclkFreqM = value;
                BlueProperty.GclkFreqM = value;
            }
        }

        public byte GclkFreqN
        {
            get { return RedProperty.GclkFreqN; }
            set
            {
                RedProperty.GclkFreqN = value;
                GreenProperty.GclkFreqN = value;
                BlueProperty.GclkFreqN = value;
            }
        }

        public byte ScanCount
        {
            get { return RedProperty.ScanCount; }
            set
            {
                RedProperty.ScanCount = value;
                GreenProperty.ScanCount = value;
                BlueProperty.ScanCount = value;
            }
        }

        public byte RefNumPerVs
        {
            get { return RedProperty.RefNumPerVs; }
            set
            {
                RedProperty.RefNumPerVs = value;
                GreenProperty.RefNumPerVs = value;
                BlueProperty.RefNumPerVs = value;
            }
        }

        public byte SubField
        {
            get { return RedProperty.SubField; }
            set
            {
                RedProperty.SubField = value;
                GreenProperty.SubField = value;
                BlueProperty.SubField = value;
            }
        }
        #endregion

        #region 增益
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.Gain; }
            set { RedProperty.Gain = (ushort)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.Gain; }
            set { GreenProperty.Gain = (ushort)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.Gain; }
            set { BlueProperty.Gain = (ushort)value; }
        }

        /// <summary>
        /// 电流步进信息：172档，档位即寄存器值（增益编码见ChipFM6565ExtendProperty.Gain）
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
                currentGainStepInfo.TotalStep = 172;
                for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
                {
                    RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                    registorGainMapping.RegistorValue = i;
                    if (i <= 85)
                    {
                        registorGainMapping.CurrentGain = 0.2205f + (i * 0.00525f);
                    }
                    else
                    {
                        registorGainMapping.CurrentGain = (i + 84 - 127) * 0.0156f;
                    }
                    currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
                }
                return currentGainStepInfo;
            }
        }
        #endregion

        #region 特殊组
        /// <summary>
        /// 特殊组数据长度
        /// </summary>
        public int SpecialDataLen
        {
            get { return REG_LENGTH * 6; }
        }

        /// <summary>
        /// 特殊组寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000u; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            byte[] retVal = new byte[SpecialDataLen];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                retVal[i * 6] = (byte)RedProperty.RegisterArray[i];
                retVal[i * 6 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                retVal[i * 6 + 2] = (byte)GreenProperty.RegisterArray[i];
                retVal[i * 6 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                retVal[i * 6 + 4] = (byte)BlueProperty.RegisterArray[i];
                retVal[i * 6 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
            }
            return retVal;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i] = (ushort)(data[i * 6] | (data[i * 6 + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 6 + 2] | (data[i * 6 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 6 + 4] | (data[i * 6 + 5] << 8));
            }
            return true;
        }
        #endregion

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipFM6565RGBVExtendProperty))
            {
                return false;
            }
            ChipFM6565RGBVExtendProperty chipProperty = (ChipFM6565RGBVExtendProperty)obj;
            chipProperty.IsAdvancedMode = this.IsAdvancedMode;
            bool bl = true;
            if (!this.RedProperty.CopyTo(chipProperty.RedProperty))
            {
                bl = false;
            }
            if (!this.GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                bl = false;
            }
            if (!this.BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                bl = false;
            }
            return bl;
        }

        public override object Clone()
        {
            ChipFM6565RGBVExtendProperty cprt = new ChipFM6565RGBVExtendProperty();
            if (this.CopyTo(cprt))
            {
                return cprt;
            }
            return null;
        }

        /// <summary>
        /// 用屏体参数更新扫描数、子场、刷新级数和GCLK分频
        /// </summary>
        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            if (scanBoardProperty == null)
            {
                return false;
            }
            ScanCount = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
            SubField = (byte)scanBoardProperty.SubFields;
            RefNumPerVs = (byte)scanBoardProperty.RefNumPerVs;
            GclkFreqP = scanBoardProperty.GclkFreqP;
            GclkFreqM = scanBoardProperty.GclkFreqM;
            GclkFreqN = scanBoardProperty.GclkFreqN;
            return true;
        }

        /// <summary>
        /// 设置芯片参数为默认值
        /// </summary>
        /// <remarks>PLACEHOLDER: the factory words of the sibling FM6565CE; red, green and blue differ at 0x0C, 0x18, 0x19, 0x1E, 0x1F and 0x20.</remarks>
        public override void SetChipRegisterDefaultValue()
        {
            ushort[] defaults =
            {
                0x0055, 0x0155, 0x021F, 0x031F, 0x0402, 0x050C, 0x0602, 0x0720, 0x0820, 0x0908,
                0x0A08, 0x0B00, 0x0C01, 0x0D01, 0x0E04, 0x0F01, 0x1082, 0x1121, 0x1201, 0x1300,
                0x1400, 0x1500, 0x1600, 0x17F0, 0x181F, 0x1900, 0x1A1F, 0x1B10, 0x1CD0, 0x1D0A,
                0x1E42, 0x1F04, 0x2008, 0x2101, 0x221C, 0x7000, 0x7100, 0x7200, 0x7300, 0x7400,
                0xF000, 0xF100, 0xF200, 0xF300, 0xF400, 0xF500, 0x2300
            };
            Array.Copy(defaults, RedProperty.RegisterArray, REG_LENGTH);
            Array.Copy(defaults, GreenProperty.RegisterArray, REG_LENGTH);
            Array.Copy(defaults, BlueProperty.RegisterArray, REG_LENGTH);

            GreenProperty.RegisterArray[0x0C] = 0x0C08;
            GreenProperty.RegisterArray[0x19] = 0x1950;
            GreenProperty.RegisterArray[0x1E] = 0x1E46;
            GreenProperty.RegisterArray[0x1F] = 0x1F20;

            BlueProperty.RegisterArray[0x0C] = 0x0C08;
            BlueProperty.RegisterArray[0x18] = 0x182F;
            BlueProperty.RegisterArray[0x1E] = 0x1E48;
            BlueProperty.RegisterArray[0x1F] = 0x1F20;
            BlueProperty.RegisterArray[0x20] = 0x2010;

            RedProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn = false;
            GreenProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn = false;
            BlueProperty.LowAshFirstLineDarkCompensationTimeFineTuningEn = false;
        }
    }
}
