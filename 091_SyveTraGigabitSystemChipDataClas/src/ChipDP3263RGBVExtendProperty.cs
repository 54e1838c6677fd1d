/*
 * Groups four ChipDP3263ExtendProperty channels (red, green, blue and a second red) into the
 * DP3263 register set that is read from and sent to the chip, and holds a current-gain table.
 * Settings that must match on all colours are written into the red, green and blue registers
 * together and read back from red. ToArray and FromArray carry only two mode flags through the
 * scan-board parameter table. The registers themselves travel as a 56-byte block through
 * GetSpecialGroupBytes and FromSpecialGroupBytes at address 0x1B00/0x0000. The gain members map
 * register 2 of each colour to a gain through a 108-step table built in the constructor.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3236 和 DP3263 芯片的数据格式一样
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipDP3263RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Instance field set to 7, the register count per colour; SpecialDataLen and all the
        /// packing loops use it.
        /// </summary>
        public readonly int REG_LENGTH = 7;

        #region 属性
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        /// <summary>
        /// 关心都设置一样
        /// 黑屏节能模式开关
        /// </summary>
        public byte BlackScreenEnergySaving
        {
            // Read from red only; the setter writes bit 7 of register 4 for red, green and blue
            // but not for the second red channel.
            get { return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[4], 7, 7); }
            set
            {
                this.RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[4], 7, 7, value);
                this.GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[4], 7, 7, value);
                this.BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[4], 7, 7, value);       
            }
        }

        /// <summary>
        /// 关心都设置一样
        /// GCLK多倍频
        /// </summary>
        public bool GCLKMutiRateEn
        {
            // Read from red only; the setter writes bit 0 of register 6 for red, green and blue,
            // leaving the second red channel unchanged.
            get { return UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[6], 0, 0) > 0; }
            set
            {
                this.RedProperty.RegisterArray[6] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[6], 0, 0, (ushort)(value ? 1 : 0));
                this.GreenProperty.RegisterArray[6] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[6], 0, 0, (ushort)(value ? 1 : 0));
                this.BlueProperty.RegisterArray[6] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[6], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 关心都设置一样
        /// 耦合系数模式选择 ：false  每行按单个整行考虑，true 每行按两个 8 扫来考虑(实际的耦合第二级排序每两个控制一个)
        /// </summary>
        private Boolean doubleAlongCoefficient = false;
        /// <summary>
        /// Held only in this object; ToArray stores it as 0x55 or 0x00 at byte 127, and FromArray
        /// treats only exactly 0x55 as true.
        /// </summary>
        public Boolean DoubleAlongCoefficient
        {
            get { return this.doubleAlongCoefficient; }
            set { this.doubleAlongCoefficient = value; }
        }

        /// <summary>
        /// 关心都设置一样
        /// 切换高级模式和简单模式
        /// </summary>
        private bool _isAdvancedMode = true;
        /// <summary>
        /// Defaults to true; stored as bit 0 of byte 147 of the parameter table.
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; }
        }
        #endregion

        #region 扩展属性变量
        /// <summary>
        /// 红色
        /// </summary>
        public ChipDP3263ExtendProperty RedProperty = new ChipDP3263ExtendProperty();
        /// <summary>
        /// 绿色
        /// </summary>
        public ChipDP3263ExtendProperty GreenProperty = new ChipDP3263ExtendProperty();
        /// <summary>
        /// 蓝色
        /// </summary>
        public ChipDP3263ExtendProperty BlueProperty = new ChipDP3263ExtendProperty();
        /// <summary>
        /// 副红色(Vice Red)
        /// </summary>
        public ChipDP3263ExtendProperty VRedProperty = new ChipDP3263ExtendProperty();
        #endregion

        public ChipDP3263RGBVExtendProperty()
        {
            this.ChipType = ChipType.Chip_DP3263;
            // Builds the gain table at construction, so CurrentGainStepInfo and the gain lookups
            // work without further setup; Clone gets its table from here, not from CopyTo.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region 转换
        /// <summary>
        /// Needs a buffer of at least 350 bytes; a null or shorter buffer returns false and is left
        /// unchanged. Only three bytes are written: 35 at index 35, the mode flag at 147 and the
        /// coupling mode at 127. Neither scanProperty nor the register values are used.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (null != data && data.Length > 349)
            {
                data[35] = 35;

                //设置高级模式还是简便模式。
                data[147] = (byte)(this.IsAdvancedMode == true ? 1 : 0);
                data[127] = (byte)(this.DoubleAlongCoefficient == true ? 0x55 : 0x00);//半段耦合才设置
                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Accepts only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes and a
            // non-null scanProperty, although scanProperty is not read after this check.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN || null == scanProperty)
            {
                return false;
            }

            // Only bit 0 of byte 147 decides the mode, so any odd value there selects advanced
            // mode.
            if ((data[147] & 0x01) == 0x01)
            {
                this._isAdvancedMode = true;
            }
            else
            {
                this._isAdvancedMode = false;
            }

            if (data[127] == 0x55)
            {
                this.DoubleAlongCoefficient = true;
            }
            else
            {
                this.DoubleAlongCoefficient = false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Shared settings and saved gains are copied first, then each colour's CopyTo copies its
        /// whole register array and both saved values, which writes those same bits again. A
        /// failing colour copy sets the result to false, but the remaining colours are still
        /// copied. The gain table and GainMappingScale are not copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipDP3263RGBVExtendProperty))
            {
                return false;
            }

            ChipDP3263RGBVExtendProperty chipProperty = (ChipDP3263RGBVExtendProperty)obj;

            chipProperty.BlackScreenEnergySaving = this.BlackScreenEnergySaving;
            chipProperty.GCLKMutiRateEn = this.GCLKMutiRateEn;
            chipProperty.DoubleAlongCoefficient = this.DoubleAlongCoefficient;
            chipProperty.IsAdvancedMode = this.IsAdvancedMode;
            chipProperty.ErrRedGain = this.ErrRedGain;
            chipProperty.ErrGreenGain = this.ErrGreenGain;
            chipProperty.ErrBlueGain = this.ErrBlueGain;
            chipProperty.ErrVRedGain = this.ErrVRedGain;

            bool ret = true;
            if (!this.RedProperty.CopyTo(chipProperty.RedProperty))
            {
                ret = false;
            }
            if (!this.GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                ret = false;
            }
            if (!this.BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                ret = false;
            }
            if (!this.VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                ret = false;
            }


            return ret;
        }

        /// <summary>
        /// Relies on the constructor for the gain table; returns null only when CopyTo reports a
        /// failure.
        /// </summary>
        public override object Clone()
        {
            ChipDP3263RGBVExtendProperty obj = new ChipDP3263RGBVExtendProperty();
            if (this.CopyTo(obj))
            {
                return obj;
            }
            return null;
        }

        /// <summary>
        /// 7 registers times 4 colours times 2 bytes gives 56, the length of the
        /// GetSpecialGroupBytes block and of the read command.
        /// </summary>
        public int SpecialDataLen
        {
            get { return REG_LENGTH * 8; }
        }

        public uint SpecialRegisterAddr
        {
            // 0x1B shifted into the top byte gives 0x1B000000; the command builders below express
            // this as HightAddress 0x1B00 and LowAddress 0x0000.
            get { return 0x1B << 24; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // The layout is register-major: for register i, bytes i*8 to i*8+7 hold red, green,
            // blue and second red, each with the low byte first. For example, green register 2
            // lands at bytes 18 and 19.
            byte[] bytes = new byte[this.REG_LENGTH * 8];

            for (int i = 0; i < this.REG_LENGTH; i++)
            {
                bytes[i * 8 + 0] = (byte)this.RedProperty.RegisterArray[i];
                bytes[i * 8 + 1] = (byte)(this.RedProperty.RegisterArray[i] >> 8);

                bytes[i * 8 + 2] = (byte)this.GreenProperty.RegisterArray[i];
                bytes[i * 8 + 3] = (byte)(this.GreenProperty.RegisterArray[i] >> 8);

                bytes[i * 8 + 4] = (byte)this.BlueProperty.RegisterArray[i];
                bytes[i * 8 + 5] = (byte)(this.BlueProperty.RegisterArray[i] >> 8);

                bytes[i * 8 + 6] = (byte)this.VRedProperty.RegisterArray[i];
                bytes[i * 8 + 7] = (byte)(this.VRedProperty.RegisterArray[i] >> 8);
            }

            return bytes;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 56 bytes and ignores any extra. Reverses GetSpecialGroupBytes,
            // overwriting all four channels' registers in place.
            if (null == data || data.Length < this.REG_LENGTH * 8)
            {
                return false;
            }

            for (int i = 0; i < this.REG_LENGTH; i++)
            {
                this.RedProperty.RegisterArray[i] = (ushort)((data[i * 8 + 0]) | (data[i * 8 + 1] << 8));
                this.GreenProperty.RegisterArray[i] = (ushort)((data[i * 8 + 2]) | (data[i * 8 + 3] << 8));
                this.BlueProperty.RegisterArray[i] = (ushort)((data[i * 8 + 4]) | (data[i * 8 + 5] << 8));
                this.VRedProperty.RegisterArray[i] = (ushort)((data[i * 8 + 6]) | (data[i * 8 + 7] << 8));
            }
            return true;
        }

        public byte[] GetGroupBytes(int index)
        {
            // Packs one register index for red, green and blue only, low byte first. The index is
            // not checked, so a value outside 0 to 6 throws from the array access.
            byte[] bytes = new byte[6];

                bytes[0] = (byte)this.RedProperty.RegisterArray[index];
                bytes[1] = (byte)(this.RedProperty.RegisterArray[index] >> 8);

                bytes[2] = (byte)this.GreenProperty.RegisterArray[index];
                bytes[3] = (byte)(this.GreenProperty.RegisterArray[index] >> 8);

                bytes[4] = (byte)this.BlueProperty.RegisterArray[index];
                bytes[5] = (byte)(this.BlueProperty.RegisterArray[index] >> 8);

            return bytes;
        }

        public bool FromOneGroupBytes(byte[] data, byte regGroupIndex)
        {
            // Rejects null data, fewer than 6 bytes, or an index of 7 or more. Bytes 0x30, 0x03 in
            // the red slot become 0x0330.
            if (data == null || data.Length < 6 || regGroupIndex >= REG_LENGTH)
            {
                return false;
            }

            this.RedProperty.RegisterArray[regGroupIndex] = (ushort)(data[0]+(data[1] << 8));
            this.GreenProperty.RegisterArray[regGroupIndex] = (ushort)(data[2]+(data[3] << 8));
            this.BlueProperty.RegisterArray[regGroupIndex] = (ushort)(data[4]+(data[5] << 8));

            // The six-byte form carries no second-red data, so that channel's register at this
            // index is cleared to 0.
            this.VRedProperty.RegisterArray[regGroupIndex] = 0;
            return true;     
        }

        public byte[] GetOneGroupBytes(int regGroupIndex)
        {
            // Returns six zero bytes for an index of 7 or more instead of failing; a negative
            // index still throws.
            byte[] bytes = new byte[6];

            //rgv为3寄存器数组
            if (regGroupIndex < REG_LENGTH)
            {
                bytes[0] = (byte)this.RedProperty.RegisterArray[regGroupIndex];
                bytes[1] = (byte)(this.RedProperty.RegisterArray[regGroupIndex] >> 8);

                bytes[2] = (byte)this.GreenProperty.RegisterArray[regGroupIndex];
                bytes[3] = (byte)(this.GreenProperty.RegisterArray[regGroupIndex] >> 8);

                bytes[4] = (byte)this.BlueProperty.RegisterArray[regGroupIndex];
                bytes[5] = (byte)(this.BlueProperty.RegisterArray[regGroupIndex] >> 8);
            }

            return bytes;
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Sets red, green and blue only; the second red channel keeps whatever it held.
            // Registers 4 and 5 differ per colour, and the others are the same for all three.
            this.RedProperty.RegisterArray[0] = 0xAA;
            this.GreenProperty.RegisterArray[0] = 0xAA;
            this.BlueProperty.RegisterArray[0] = 0xAA;
            this.RedProperty.RegisterArray[1] = 0x100;
            this.GreenProperty.RegisterArray[1] = 0x100;
            this.BlueProperty.RegisterArray[1] = 0x100;
            this.RedProperty.RegisterArray[2] = 0x27F;
            this.GreenProperty.RegisterArray[2] = 0x27F;
            this.BlueProperty.RegisterArray[2] = 0x27F;
            this.RedProperty.RegisterArray[3] = 0x330;
            this.GreenProperty.RegisterArray[3] = 0x330;
            this.BlueProperty.RegisterArray[3] = 0x330;
            this.RedProperty.RegisterArray[4] = 0x408;
            this.GreenProperty.RegisterArray[4] = 0x416;
            this.BlueProperty.RegisterArray[4] = 0x41A;
            this.RedProperty.RegisterArray[5] = 0x528;
            this.GreenProperty.RegisterArray[5] = 0x52b;
            this.BlueProperty.RegisterArray[5] = 0x531;
            this.RedProperty.RegisterArray[6] = 0x607;
            this.GreenProperty.RegisterArray[6] = 0x607;
            this.BlueProperty.RegisterArray[6] = 0x607;

            // FirstRegValue starts equal to each colour's register 5 value, so the saved
            // inflection field matches the live one after a reset.
            this.RedProperty.FirstRegValue = 0x528;
            this.GreenProperty.FirstRegValue = 0x52b;
            this.BlueProperty.FirstRegValue = 0x531;

            // SecondRegValue is where ErrRedGain, ErrGreenGain and ErrBlueGain keep their saved
            // gains.
            this.RedProperty.SecondRegValue = 0x21F;
            this.GreenProperty.SecondRegValue = 0x21F;
            this.BlueProperty.SecondRegValue = 0x21F;
        }

        #region ICurrentGainChip 成员

        [XmlIgnore]
        public int RedGain
        {
            // Reads register 2 of the channel; the setter truncates to a byte, so 300 is stored as
            // 44.
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // The send command is built entirely from the registers held in this object.
            get { return false; }
        }

        /// <summary>
        /// A plain stored value; this class does not use it anywhere outside the property.
        /// </summary>
        private int _gainMappingScale;
        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }

            set
            {
                _gainMappingScale = value;
            }
        }

        private CurrentGainStepInfo _currentGainStepInfo;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the stored table, which the Get methods below also read.
                return _currentGainStepInfo;
            }

            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Keys 0 to 107 are steps, and each value holds a register value and its gain. The gain is
        /// ((i &amp; 0x3F) + 1) times (bits 7 to 6 of i plus 1), divided by 128. Each of the four
        /// register ranges starts just above the gain where the previous range ends, so gain rises
        /// with every step and no two steps share a gain. Register values outside the ranges get no
        /// entry.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            // 39 + 32 + 21 + 16 = 108 steps, one for each register value in the four ranges below.
            currentGainStepInfo.TotalStep = (63 - 25 + 1) + (127 - 96 + 1) + (191 - 171 + 1) + (255 - 240 + 1);
            for (int i = 0; i < 256; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = i;
                if (i >= 0x19 && i <= 0x3F)
                {
                    // 0x19 to 0x3F map to steps 0 to 38 with multiplier 1; 0x19 gives 26/128 =
                    // 0.203125 and 0x3F gives 64/128 = 0.5.
                    registorGainMapping.CurrentGain = ((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1) / 128.0f;
                    currentGainStepInfo.GainStepMapping.Add(i - 0x19, registorGainMapping);
                }
                else if (i >= 0x60 && i <= 0x7F)
                {
                    // 0x60 to 0x7F map to steps 39 to 70 with multiplier 2; 0x60 gives 33*2/128 =
                    // 0.515625 and 0x7F gives 1.0.
                    registorGainMapping.CurrentGain = ((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1) / 128.0f;
                    currentGainStepInfo.GainStepMapping.Add(i - 0x39, registorGainMapping);
                }
                else if (i >= 0xAB && i <= 0xBF)
                {
                    // 0xAB to 0xBF map to steps 71 to 91 with multiplier 3; 0xAB gives 44*3/128 =
                    // 1.03125 and 0xBF gives 1.5.
                    registorGainMapping.CurrentGain = ((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1) / 128.0f;
                    currentGainStepInfo.GainStepMapping.Add(i - 0x64, registorGainMapping);
                }
                else if (i >= 0xF0 && i <= 0xFF)
                {
                    // 0xF0 to 0xFF map to steps 92 to 107 with multiplier 4; 0xF0 gives 49*4/128 =
                    // 1.53125 and 0xFF gives 2.0.
                    registorGainMapping.CurrentGain = ((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1) / 128.0f;
                    currentGainStepInfo.GainStepMapping.Add(i - 0x94, registorGainMapping);
                }
            }
            return currentGainStepInfo;
        }

        /// <summary>
        /// 按阻值和增益计算电流
        /// </summary>
        /// <param name="resitanceValue">阻值</param>
        /// <param name="currentGain">current gain</param>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            //实际电流 = 0.6 * currentGain * 24.0 * 1000 / Rset(uA)
            return 0.6f * currentGain * 24.0f * 1000.0f / resitanceValue;
        }

        /// <summary>
        /// 按阻值和电流计算增益
        /// </summary>
        /// <param name="resitanceValue">阻值</param>
        /// <param name="current">电流</param>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // The inverse of GetCurrentFromGain, whose constant 0.6*24*1000 is 14400: gain 1.0 at
            // resistance 14400 gives current 1000, and current 1000 at resistance 14400 gives a
            // gain very close to 1.0 here.
            return current * resitanceValue / 14400.001f;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // Step 70 is register 0x7F with gain 1.0, the top of the second range.
            defalutStep = 70;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Starts from step 91 (register 0xBF, gain 1.5) and keeps it when registorValue is not
            // in the table, for example any value below 0x19.
            step = 91;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            foreach (KeyValuePair<int, RegistorGainMapping> entry in _currentGainStepInfo.GainStepMapping)
            {
                if (entry.Value.RegistorValue == registorValue)
                {
                    step = entry.Key;
                    currentGain = entry.Value.CurrentGain;
                    break;
                }
            }
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            if (this._currentGainStepInfo != null)
            {
                // With the built table this reads step 0 (0.203125) as the minimum and step 107
                // (2.0) as the maximum. A replacement table must contain keys 0 and TotalStep - 1.
                int count = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[count - 1].CurrentGain;
            }
        }


        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // One write command carries all 56 register bytes of the four channels, so every
            // register is rewritten together with the gain.
            return new List<RegisterCmdInfo>() 
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress()
                                {
                                    HightAddress = 0x1B00,
                                    LowAddress = 0x0000,
                                },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.RGV,
                },
            };
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> retCmds = new List<ScanParamRegisterReadCmd>();
            // Reads SpecialDataLen bytes from the same address, in the layout that
            // FromSpecialGroupBytes unpacks.
            retCmds.Add(new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = SpecialDataLen,
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x1B00,
                        LowAddress = 0x0000,
                    }
                });
            // Returns the list built above.
            return retCmds;
        }


        #endregion

        #region 归一化点==失效  新的不使用regErrber_Introducion_ConstantCurrentOutputInfectionPointGrade
        /// <summary>
        /// The saved gain sits at bits 7 to 0 of the channel's SecondRegValue, separate from the
        /// live gain in register 2.
        /// </summary>
        public int ErrRedGain
        {
            get { return UShortOperation.GetBitsValue(RedProperty.SecondRegValue, 7, 0); }
            set { RedProperty.SecondRegValue = UShortOperation.SetBitsValue(RedProperty.SecondRegValue, 7, 0, (ushort)value); }
        }
        public int ErrGreenGain
        {
            get { return UShortOperation.GetBitsValue(GreenProperty.SecondRegValue, 7, 0); }
            set { GreenProperty.SecondRegValue = UShortOperation.SetBitsValue(GreenProperty.SecondRegValue, 7, 0, (ushort)value); }
        }
        public int ErrBlueGain
        {
            get { return UShortOperation.GetBitsValue(BlueProperty.SecondRegValue, 7, 0); }
            set { BlueProperty.SecondRegValue = UShortOperation.SetBitsValue(BlueProperty.SecondRegValue, 7, 0, (ushort)value); }
        }
        public int ErrVRedGain
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.SecondRegValue, 7, 0); }
            set { VRedProperty.SecondRegValue = UShortOperation.SetBitsValue(VRedProperty.SecondRegValue, 7, 0, (ushort)value); }
        }
        public void ReturnErrGain()
        {
            // Copies the live red, green and blue gains into their saved values; the second red
            // channel's saved gain is left as it was.
            ErrRedGain = RedGain;
            ErrGreenGain = GreenGain;
            ErrBlueGain = BlueGain;
        }
        #endregion
    }
}
