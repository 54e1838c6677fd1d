/*
 * Holds the register image of an LED driver chip as four parallel packs of 16-bit words (red,
 * green, blue, VR) and exposes named bit fields over those words. Every named property reads or
 * writes a bit range in one pack's RegValue array through UShortOperation, so the packs are the
 * only register state and the properties are views onto them. GetSpecialGroupBytes interleaves the
 * four packs into one 8-byte record per register index, and FromSpecialGroupBytes reverses that.
 * The gain send command and the bad-point group builder both start from that byte image. A step
 * table built in the constructor maps the 8-bit gain field to current-gain ratios, and
 * ToArray/FromArray adjust a separate scan-board parameter array around these registers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片LYD2200的属性包
    /// </summary>
    [NeedReflect]
    public class ChipGALVITRA2200RGBVExtendProperty : ChipBaseExtendPropey,
        ISpecialGroupRegistor, ICurrentGainChip
    {
        //特效寄存器长度
        public readonly int REG_LENGTH = 17;
        //坏点消除需要的寄存器个数
        public readonly int REMOVE_BAD_POINT_REG_LENGTH = 7;
        #region public property
        //R的寄存器属性包
        public ChipGALVITRA2200ExtendProperty RedProperty { get; set; } = new ChipGALVITRA2200ExtendProperty();

        //G的寄存器属性包
        public ChipGALVITRA2200ExtendProperty GreenProperty { get; set; } = new ChipGALVITRA2200ExtendProperty();

        //B的寄存器属性包
        public ChipGALVITRA2200ExtendProperty BlueProperty { get; set; } = new ChipGALVITRA2200ExtendProperty();

        //VR的寄存器属性包
        public ChipGALVITRA2200ExtendProperty VRedProperty { get; set; } = new ChipGALVITRA2200ExtendProperty();
        [XmlIgnore]
        public int GainMappingScale { get; set; } = 0;
        #endregion

        #region ChipGALVITRA2200绑定

        /// <summary>
        /// Step table built by the constructor, read by GetDefaultGain, GetStepCurrentGain and
        /// GetGainRange, and replaceable through CurrentGainStepInfo.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        public ChipGALVITRA2200RGBVExtendProperty()
        {
            this.ChipType = new ChipType(399, false);
            // Each instance builds its own 172-entry table here, so a clone gets a fresh table
            // rather than sharing the source's.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Line_GCLK_Num
        /// </summary>
        public byte LineGCLKNum
        {
            // Green word 1 is split between this field (bits 15..8) and
            // RegSecondBitTwentyThreeToSixteen (bits 7..0); with the default 0x8080 both read 128.
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[1], 15, 8); }
            set { GreenProperty.RegValue[1] = UShortOperation.SetBitsValue(GreenProperty.RegValue[1], 15, 8, value); }
        }

        /// <summary>
        /// Ref_Num_Per_Vs
        /// </summary>
        public byte RefNumPerVs
        {
            // Bits 14..8 of blue word 0, whose bits 5..0 hold ScanType; with the default 0x3F1F
            // this reads 63.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 14, 8); }
            set { BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 14, 8, value); }
        }

        #region PLLREG

        /// <summary>
        /// PLL_LOOP_DIV
        /// </summary>
        public byte PllLoopDiv
        {
            get
            {
                // A zero field reads back as 1, so the getter never returns 0, even after 0 is
                // written through the setter; with the default word 0 the divider reads 1.
                byte byteValue = (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[3], 12, 8) >= 1
                    ? UShortOperation.GetBitsValue(BlueProperty.RegValue[3], 12, 8)
                    : 1);
                return byteValue;
            }
            set { BlueProperty.RegValue[3] = UShortOperation.SetBitsValue(BlueProperty.RegValue[3], 12, 8, value); }
        }

        /// <summary>
        /// PLL_PRE_DIV
        /// </summary>
        public byte PllPreDiv
        {
            get
            {
                // Same zero-to-one floor as PllLoopDiv, applied to bits 4..0 of the same blue word
                // 3.
                byte byteValue = (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[3], 4, 0) >= 1
                    ? UShortOperation.GetBitsValue(BlueProperty.RegValue[3], 4, 0)
                    : 1);
                return byteValue;
            }
            set
            {
                BlueProperty.RegValue[3] = UShortOperation.SetBitsValue(BlueProperty.RegValue[3], 4, 0, value);
            }
        }
        /// <summary>
        /// PLL_PST_DIV
        /// </summary>
        public byte PllPostDiv
        {
            get
            {
                byte byteValue;
                // Two-bit field in green word 3: raw 3 reads as 4, raw 0 as 1, and raw 1 and 2 are
                // unchanged, so reads give 1, 2 or 4. The setter stores the raw value it is given.
                ushort twoBit = UShortOperation.GetBitsValue(GreenProperty.RegValue[3], 1, 0);
                if (twoBit == 0x03) //value == 3
                {
                    byteValue = 4;
                }
                else
                {
                    byteValue = (byte)(UShortOperation.GetBitsValue(GreenProperty.RegValue[3], 1, 0) >= 1
                        ? UShortOperation.GetBitsValue(GreenProperty.RegValue[3], 1, 0)
                        : 1);
                }

                return byteValue;
            }
            set { GreenProperty.RegValue[3] = UShortOperation.SetBitsValue(GreenProperty.RegValue[3], 1, 0, value); }
        }
        #endregion


        /// <summary>
        ///反色输出
        /// </summary>
        public byte RegSecondBitTwentyThreeToSixteen
        {
            // Low byte of green word 1; the default 0x8080 gives 0x80.
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[1], 7, 0); }
            set
            {
                GreenProperty.RegValue[1] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[1], 7, 0, value);
            }
        }
        /// <summary>
        /// 预加重关闭
        /// </summary>
        public byte RegThirdBitThirtyOneToTwentyFour
        {
            // High byte of green word 2; bits 7..6 of the same word are
            // LowGrayscaleMoiréOptimization. The default 0x8000 reads 0x80 here.
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[2], 15, 8); }
            set
            {
                GreenProperty.RegValue[2] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[2], 15, 8, value);
            }
        }
        /// <summary>
        /// 128关闭
        /// </summary>
        public byte RegSixBitTwentyEightToTwentyFour
        {
            // Five-bit field, bits 12..8 of green word 5; the default 0x0101 reads 1.
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[5], 12, 8); }
            set
            {
                GreenProperty.RegValue[5] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[5], 12, 8, value);
            }
        }


        /// <summary>
        /// Scan_Type
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // The field stores the enum value minus one, so the getter adds one back; a result
                // that is not a defined ScanType falls back to ST2. Example: default blue word 0
                // is 0x3F1F, bits 5..0 give 31, and the getter looks up 32.
                int num = UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 5, 0) + 1;
                ScanType returnVal = ScanType.ST2;
                if (System.Enum.IsDefined(typeof(ScanType), num))
                {
                    returnVal = (ScanType)System.Enum.Parse(typeof(ScanType), num.ToString());
                }
                return returnVal;
            }
            set
            {
                // Subtracting one mirrors the getter's +1, so a defined value whose value-1 fits
                // in six bits reads back unchanged.
                BlueProperty.RegValue[0] =
                    UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 5, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 进阶模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // Only bit 0 of VR word 0; because SetChipRegisterDefaultValue zeroes the whole VR
            // pack, this reads false after a reset.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1; }
            set
            {
                VRedProperty.RegValue[0] =
                    UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region PWM

        /// <summary>
        /// PWM宽度调节量
        /// </summary>
        public byte PWMWidthModulationAdjustmentR
        {
            // Blue word 5 holds three 4-bit PWM adjustments: R in bits 3..0, G in 7..4, B in
            // 11..8; the default 0x1111 sets each to 1.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[5], 3, 0); }
            set
            {
                BlueProperty.RegValue[5] =
                    UShortOperation.SetBitsValue(BlueProperty.RegValue[5], 3, 0, value);
            }
        }
        /// <summary>
        /// PWM宽度调节量
        /// </summary>
        public byte PWMWidthModulationAdjustmentG
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[5], 7, 4); }
            set
            {
                BlueProperty.RegValue[5] =
                    UShortOperation.SetBitsValue(BlueProperty.RegValue[5], 7, 4, value);
            }
        }
        /// <summary>
        /// PWM宽度调节量
        /// </summary>
        public byte PWMWidthModulationAdjustmentB
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[5], 11, 8); }
            set
            {
                BlueProperty.RegValue[5] =
                    UShortOperation.SetBitsValue(BlueProperty.RegValue[5], 11, 8, value);
            }
        }
        #endregion PWM
        #region 亮度、白平衡灰阶调节

        /// <summary>
        /// 亮度、白平衡灰阶调节
        /// </summary>
        public byte GrayscaleandWhiteBalanceAdjustmentR
        {
            // Green words 9, 10 and 11 are the per-colour words for R, G and B: bits 15..8 raw
            // gain, bits 7..6 coupling, bits 4..0 grayscale. The default 0xFF1F gives grayscale
            // 31, coupling 0 and raw gain 0xFF.
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[9], 4, 0); }
            set
            {
                GreenProperty.RegValue[9] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[9], 4, 0, value);
            }
        }
        /// <summary>
        /// 亮度、白平衡灰阶调节
        /// </summary>
        public byte GrayscaleandWhiteBalanceAdjustmentG
        {
            // Same layout as R, on green word 10.
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[10], 4, 0); }
            set
            {
                GreenProperty.RegValue[10] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[10], 4, 0, value);
            }
        }
        /// <summary>
        /// 亮度、白平衡灰阶调节
        /// </summary>
        public byte GrayscaleandWhiteBalanceAdjustmentB
        {
            // Same layout as R, on green word 11.
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[11], 4, 0); }
            set
            {
                GreenProperty.RegValue[11] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[11], 4, 0, value);
            }
        }
        #endregion

        #region 高低灰度耦合及斜坡
        /// <summary>
        /// 高低灰度耦合及斜坡
        /// </summary>
        public byte HighLowGrayscaleCouplingandCrossPanelColorDifferenceR
        {
            // Two-bit field of green word 9, range 0..3.
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[9], 7, 6); }
            set
            {
                GreenProperty.RegValue[9] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[9], 7, 6, value);
            }
        }
        /// <summary>
        /// 高低灰度耦合及斜坡
        /// </summary>
        public byte HighLowGrayscaleCouplingandCrossPanelColorDifferenceG
        {
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[10], 7, 6); }
            set
            {
                GreenProperty.RegValue[10] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[10], 7, 6, value);
            }
        }
        /// <summary>
        /// 高低灰度耦合及斜坡
        /// </summary>
        public byte HighLowGrayscaleCouplingandCrossPanelColorDifferenceB
        {
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[11], 7, 6); }
            set
            {
                GreenProperty.RegValue[11] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[11], 7, 6, value);
            }
        }
        #endregion
        /// <summary>
        ///低灰摩尔条纹屏优化
        /// </summary>
        public byte LowGrayscaleMoiréOptimization
        {
            // Bits 7..6 of green word 2; the default 0x8000 reads 0.
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[2], 7, 6); }
            set
            {
                GreenProperty.RegValue[2] =
                   UShortOperation.SetBitsValue(GreenProperty.RegValue[2], 7, 6, value);
            }
        }
        /// <summary>
        ///坏点消除（350 510）
        ///此寄存器不能在发送
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            // Bit 3 of green word 6. ToArray turns this bit into the bad-point byte 0x05 or 0x04,
            // and GetRempveRegBytes forces it per group whatever its stored value. The default
            // 0x1000 leaves it clear.
            get { return UShortOperation.GetBitsValue(GreenProperty.RegValue[6], 3, 3) > 0; }
            set
            {
                GreenProperty.RegValue[6] =
                   UShortOperation.SetBitsValue(GreenProperty.RegValue[6], 3, 3, (ushort)(value ? 1 : 0));
            }
        }

        #region GAIN
        /// <summary>
        ///GAIN
        /// </summary>
        public ushort GainR
        {
            get
            {
                // Reads the raw 8-bit field in bits 15..8 of green word 9 and converts it to a
                // gain-table step index. For example, the default raw 0xFF gives 255 - 128 + 44 =
                // 171, the top step.
                return (byte)this.GetCurrentGainToRegValue(UShortOperation.GetBitsValue(GreenProperty.RegValue[9],
                    15, 8));
            }
            set
            {
                // The step is converted back to the raw field before it is stored; step 124
                // becomes 124 + 84 = 208 (0xD0).
                GreenProperty.RegValue[9] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[9], 15, 8, this.SetRegValueToCurrentGain(value));
            }
        }
        /// <summary>
        ///GAIN
        /// </summary>
        public ushort GainG
        {
            get { return (byte)this.GetCurrentGainToRegValue(UShortOperation.GetBitsValue(GreenProperty.RegValue[10], 15, 8)); }
            set
            {
                GreenProperty.RegValue[10] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[10], 15, 8, this.SetRegValueToCurrentGain(value));
            }
        }
        /// <summary>
        ///GAIN
        /// </summary>
        public ushort GainB
        {
            get
            {
                return (byte)this.GetCurrentGainToRegValue(UShortOperation.GetBitsValue(GreenProperty.RegValue[11],
                    15, 8));
            }
            set
            {
                GreenProperty.RegValue[11] =
                    UShortOperation.SetBitsValue(GreenProperty.RegValue[11], 15, 8, this.SetRegValueToCurrentGain(value));
            }
        }

        /// <summary>
        /// Converts a raw gain field to a step index 0..171, with bit 7 choosing the range. Raw
        /// 42..127 maps to steps 0..85, and raw 170..255 (bit 7 set, low bits 42..127) maps to
        /// steps 86..171. Example: raw 127 gives 85, raw 170 gives 86.
        /// </summary>
        private ushort GetCurrentGainToRegValue(ushort gain)
        {
            if (gain <= 127)
            {
                return (ushort)(gain - 42);
            }
            else
            {
                return (ushort)(gain - 128 + 44);
            }
        }

        /// <summary>
        /// Inverse of GetCurrentGainToRegValue: steps 0..85 become raw 42..127 and steps 86..171
        /// become raw 170..255, so every table step round-trips. For example, 85 goes to 127 and
        /// back to 85, and 86 goes to 170 and back to 86.
        /// </summary>
        private ushort SetRegValueToCurrentGain(ushort regValue)
        {
            if (regValue <= 85)
            {
                return (ushort)(regValue + 42);
            }
            else
            {
                return (ushort)(regValue + 128 - 44);
            }
        }
        #endregion

        #region 电流增益
        /// <summary>
        /// Int wrappers over the step-valued Gain properties. The int is cast to ushort before
        /// conversion, so callers are expected to pass steps in 0..171.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return GainR;
            }
            set
            {
                GainR = (ushort)value;
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GainG;
            }
            set
            {
                GainG = (ushort)value;
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return GainB;
            }
            set
            {
                GainB = (ushort)value;
            }
        }
        /// <summary>
        /// Reads and writes GainR, the same green word 9 field as RedGain, so VR gain and red gain
        /// always hold the same value in this register image.
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return GainR;
            }
            set
            {
                GainR = (ushort)value;
            }
        }
        /// <summary>
        /// Always true. The send command carries all 136 bytes of the image, and the gain byte
        /// shares words 9–11 with the grayscale and coupling bits, so every other field in the
        /// image is sent along with the gains.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Replacing this table changes what the step and range methods return; only GetGainRange
        /// checks it for null.
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        //采用统一的增益档位
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // One entry per step. The RegistorValue stored in each entry is the step index itself,
            // not the raw 8-bit field; the Gain properties do the raw conversion.
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            info.TotalStep = 172; //0-171
            for (var i = 0; i <= info.TotalStep - 1; i++)
            {
                RegistorGainMapping map = new RegistorGainMapping();
                if (i <= 85)
                {
                    // Low range: (step + 42) / 128 / 3, rounded to four places. Step 0 gives
                    // 42/384 = 0.1094, and step 85 gives 127/384 = 0.3307.
                    map.CurrentGain = (float)System.Math.Round((double)((i + 42) * 1f / 128f / 3f), 4);
                }
                else
                {
                    // High range drops the division by 3: (step - 44) / 128. Step 86 gives 42/128
                    // = 0.3281, slightly below step 85. Step 124 gives 80/128 = 0.625, and step
                    // 171 gives 127/128 = 0.9922.
                    map.CurrentGain = (float)System.Math.Round((double)((i - 44) * 1f / 128f), 4);
                }
                map.RegistorValue = i;
                info.GainStepMapping.Add(i, map);
            }
            return info;
        }
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0.0f;
            // Because 0.6 × 24 × 1000 = 14400, current = 14400 × gain / resistance; for example,
            // gain 0.625 with resistance 1000 gives 9.0.
            current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currenGain = 0.0f;
            // Inverse of GetCurrentFromGain, using the constant 14400.001 instead of 14400, so a
            // round trip comes back a tiny fraction low; current 9.0 with resistance 1000 gives
            // about 0.625.
            currenGain = current * resitanceValue / 14400.001f;
            return currenGain;
        }
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 124 is the default; with the constructor's table its entry gives register value
            // 124 and current gain 0.625.
            defalutStep = 124;
            var map = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = map.RegistorValue;
            currentGain = map.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step, and values above the last step are
            // clamped to it; for example, 200 becomes 171, giving 0.9922.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            // With no table both bounds stay 0. With the constructor's table, min is step 0
            // (0.1094) and max is step 171 (0.9922).
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single command writes the whole 136-byte image to high address 0x1b00, the same
            // value SpecialRegisterAddr places in its upper 16 bits.
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x1b00,
                        LowAddress = 0,
                    },
                    RegisterData = this.GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.SpecailRegisortGroup
                }
            };
            return cmds;
        }
        #endregion

        #region ISpecialGroupRegistor Members
        public int SpecialDataLen
        {
            // 17 register indexes × 8 bytes (four 16-bit words each) = 136.
            get { return REG_LENGTH * 8; }
        }

        public uint SpecialRegisterAddr
        {
            // The 0x1b00 high address shifted into the upper half gives 0x1B000000.
            get { return (0x1b00 << 16); }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Record i holds word i of each pack, little-endian: bytes 0–1 red, 2–3 green, 4–5
            // blue, 6–7 VR. For example, green word 1 = 0x8080 lands in bytes 10 and 11 as 0x80
            // and 0x80.
            byte[] data = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * 8] = (byte)RedProperty.RegValue[i];
                data[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                data[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                data[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                data[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                data[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                data[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                data[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return data;
        }

        // 从扫描板接收数据
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null input, or input shorter than 136 bytes, is rejected before any pack is touched;
            // longer input is accepted, and bytes past 136 are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Inverse of the GetSpecialGroupBytes layout: the low byte comes first and the
                // high byte is shifted up by 8.
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | data[i * 8 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }
            return true;
        }

        public byte[] GetRempveRegBytes()
        {
            // Seven 8-byte groups (56 bytes) are built from a fresh special-group image. Groups
            // 0–2 carry records 9–11, and groups 3–6 carry four variants of record 6.
            byte[] data = new byte[REMOVE_BAD_POINT_REG_LENGTH * 8];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = 0x00;
            }
            byte[] temp = this.GetSpecialGroupBytes();
            // Byte 3 of each of the first three groups is the high byte of green word 9, 10 or 11,
            // which is the raw gain field. Its bit 7 is kept and its low seven bits are shifted
            // right by 2; for example, 0xFF becomes 0x80 | 0x1F = 0x9F, and 0xAA becomes 0x80 |
            // 0x0A = 0x8A.
            Array.Copy(temp, 9 * 8, data, 0 * 8, 8);
            data[3] = (byte)((data[3] & 0x80) | ((data[3] & 0x7F) >> 2));
            Array.Copy(temp, 10 * 8, data, 1 * 8, 8);
            data[11] = (byte)((data[11] & 0x80) | ((data[11] & 0x7F) >> 2));
            Array.Copy(temp, 11 * 8, data, 2 * 8, 8);
            data[19] = (byte)((data[19] & 0x80) | ((data[19] & 0x7F) >> 2));

            //lycHierarchyEn, lycXOffset, lycYOffset, lycColorEn

            Array.Copy(temp, 6 * 8, data, 3 * 8, 8);
            // Byte 26 is the low byte of green word 6 in group 3, holding the bad-point bit 3.
            // Group 3 sets bit 3 and clears bit 2; group 4 sets bit 2 and clears bit 3; group 5
            // clears both; group 6 repeats group 3. None of these depend on the stored
            // EnableToRemoveBadPoints value.
            data[26] = (byte)(data[26] | 0x08);
            data[26] = (byte)(data[26] & 0xFB);

            // Record 6 again, for group 4; its byte 34 is the same green low byte.
            Array.Copy(temp, 6 * 8, data, 4 * 8, 8);
            data[34] = (byte)(data[34] | 0x04);
            data[34] = (byte)(data[34] & 0xF7);

            Array.Copy(temp, 6 * 8, data, 5 * 8, 8);
            data[42] = (byte)(data[42] & 0xF3);

            Array.Copy(temp, 6 * 8, data, 6 * 8, 8);
            data[50] = (byte)(data[50] | 0x08);
            data[50] = (byte)(data[50] & 0xFB);

            return data;
        }

        //获取需要发下去的50坏寄存器组
        public byte[] GetRemoveRegOneGroupByte(int index)
        {
            // One 8-byte record in the GetSpecialGroupBytes layout for a single register index,
            // which must be a valid index into every pack's RegValue array.
            byte[] data = new byte[8];
            data[0] = (byte)RedProperty.RegValue[index];
            data[1] = (byte)(RedProperty.RegValue[index] >> 8);
            data[2] = (byte)GreenProperty.RegValue[index];
            data[3] = (byte)(GreenProperty.RegValue[index] >> 8);
            data[4] = (byte)BlueProperty.RegValue[index];
            data[5] = (byte)(BlueProperty.RegValue[index] >> 8);
            data[6] = (byte)VRedProperty.RegValue[index];
            data[7] = (byte)(VRedProperty.RegValue[index] >> 8);
            return data;
        }
        #endregion ISpecialGroupRegistor Members

        public override bool IsUseNewModule => true;
        public override byte ChipLibVersion => 0;

        /// <summary>
        /// 恢复所有寄存器为默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // All 17 red words are overwritten in place with the fixed patterns given here.
            RedProperty.RegValue[0] = 0xAA01;
            RedProperty.RegValue[1] = 0xAA02;
            RedProperty.RegValue[2] = 0xAA03;
            RedProperty.RegValue[3] = 0xAA04;
            RedProperty.RegValue[4] = 0xAA05;
            RedProperty.RegValue[5] = 0xAA06;
            RedProperty.RegValue[6] = 0xAA07;
            RedProperty.RegValue[7] = 0xAA08;
            RedProperty.RegValue[8] = 0xAA09;
            RedProperty.RegValue[9] = 0xAA0A;
            RedProperty.RegValue[10] = 0xAA0B;
            RedProperty.RegValue[11] = 0xAA0C;
            RedProperty.RegValue[12] = 0xAA0D;
            RedProperty.RegValue[13] = 0xAAF0;
            RedProperty.RegValue[14] = 0xAAF1;
            RedProperty.RegValue[15] = 0xAAF2;
            RedProperty.RegValue[16] = 0xAAF3;


            // Green defaults as read through the properties: LineGCLKNum 128, raw gain 0xFF (step
            // 171) for R, G and B, grayscale 31, and bad-point removal off (word 6 = 0x1000, bit 3
            // clear).
            GreenProperty.RegValue[0] = 0x0000;
            GreenProperty.RegValue[1] = 0x8080;
            GreenProperty.RegValue[2] = 0x8000;
            GreenProperty.RegValue[3] = 0x0000;
            GreenProperty.RegValue[4] = 0x0100;
            GreenProperty.RegValue[5] = 0x0101;
            GreenProperty.RegValue[6] = 0x1000;
            GreenProperty.RegValue[7] = 0xF000;
            GreenProperty.RegValue[8] = 0x2A00;
            GreenProperty.RegValue[9] = 0xFF1F;
            GreenProperty.RegValue[10] = 0xFF1F;
            GreenProperty.RegValue[11] = 0xFF1F;
            GreenProperty.RegValue[12] = 0x8100;
            GreenProperty.RegValue[13] = 0x0000;
            GreenProperty.RegValue[14] = 0x0000;
            GreenProperty.RegValue[15] = 0x0000;
            GreenProperty.RegValue[16] = 0x0000;

            // Blue defaults: ScanType field 31, RefNumPerVs 63, and word 3 = 0, so PllLoopDiv and
            // PllPreDiv read 1; PWM adjustments are 1 each.
            BlueProperty.RegValue[0] = 0x3F1F;
            BlueProperty.RegValue[1] = 0x0000;
            BlueProperty.RegValue[2] = 0x0000;
            BlueProperty.RegValue[3] = 0x0000;
            BlueProperty.RegValue[4] = 0x0000;
            BlueProperty.RegValue[5] = 0x1111;
            BlueProperty.RegValue[6] = 0x0FFF;
            BlueProperty.RegValue[7] = 0x0FE0;
            BlueProperty.RegValue[8] = 0x0000;
            BlueProperty.RegValue[9] = 0x1F5F;
            BlueProperty.RegValue[10] = 0x1F5F;
            BlueProperty.RegValue[11] = 0x1F5F;
            BlueProperty.RegValue[12] = 0x0020;
            BlueProperty.RegValue[13] = 0x0000;
            BlueProperty.RegValue[14] = 0x0000;
            BlueProperty.RegValue[15] = 0x0000;
            BlueProperty.RegValue[16] = 0x0000;

            // VR gets a new zeroed array rather than in-place writes, so any reference held to the
            // old VR array no longer reflects the pack; this also clears IsAdvancedMode.
            VRedProperty.RegValue = new ushort[ChipGALVITRA2200ExtendProperty.RegLength];
        }

        /// <summary>
        /// 转化srcdata中真实用于发送到扫描板的数组(数据转换放到这里,其他地方需要注意)
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Returns false on null or short input without touching data or scanProperty.
            if (data == null || data.Length < 256)
            {
                return false;
            }
            data[35] = 0x23;//固定bit8,bit9
            // MaxGammaValue is stored little-endian in bytes 93–94; FromArray reads the same two
            // bytes back.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            // 第三方品牌的数据
            int index = 141;//数组索引
            // Three 2-byte pairs at each of 141, 234 and 245 get fixed values, covering bytes
            // 141–146, 234–239 and 245–250.
            for (var i = 0; i < 3; i += 1)
            {
                data[index + i * 2] = 0xAA;
                data[index + i * 2 + 1] = 0x00;
            }
            index = 234;
            for (var i = 0; i < 3; i += 1)
            {
                data[index + i * 2] = 0xAA;
                data[index + i * 2 + 1] = 0x01;
            }
            index = 245;
            for (var i = 0; i < 3; i += 1)
            {
                data[index + i * 2] = 0x55;
                data[index + i * 2 + 1] = 0x00;
            }
            // 大组寄存器分组参数更改
            scanProperty.RegCgfMode = 1;
            // The group count 17 matches the register indexes in the special-group image;
            // scanProperty and the byte array are both updated, so callers see the change through
            // either.
            data[490] = 0x05;
            scanProperty.RegGroupCnt = 17;
            data[491] = 17;
            data[492] = 0x00;
            data[493] = 0x01;
            //大组寄存器
            //大组寄存器之间用的dclk连发
            scanProperty.DrivedDclkModeContinuation = 1;
            //第一个大组寄存器的gclk需要增加1.5个行信号
            scanProperty.FirstGclkScanAdjust = 0;//传输协议已经做了、做默认值0。协议已经做了自动加1.
            // Byte 458 is zeroed to match FirstGclkScanAdjust = 0.
            data[458] = 0x00;
            //坏点关闭
            data[425] = (byte)(UShortOperation.GetBitsValue(GreenProperty.RegValue[6], 3, 3) > 0 ? 0x05 : 0x04);
            // Mirrors byte 425 into scanProperty.BadPointEn: 0x05 when bit 3 of green word 6 is
            // set, 0x04 when it is clear.
            scanProperty.BadPointEn = (byte)(UShortOperation.GetBitsValue(GreenProperty.RegValue[6], 3, 3) > 0 ? 0x05 : 0x04);
            return true;
        }

        /// <summary>
        /// 从接收到的数据中初始化(数据转换放到这里,其他地方需要注意)
        /// </summary>
        public override bool FromArray(byte[] data,ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // Only MaxGammaValue is restored. The fixed bytes and group settings written by
            // ToArray are not read back, and the register packs are left as they were.
            scanProperty.MaxGammaValue = data[93] | data[94] << 8;

            return true;
        }

        /// <summary>
        /// 将自身赋值到参数对象中
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An object of any other type returns false rather than throwing.
            if (!(obj is ChipGALVITRA2200RGBVExtendProperty))
            {
                return false;
            }
            ChipGALVITRA2200RGBVExtendProperty copyObj = (ChipGALVITRA2200RGBVExtendProperty)obj;
            bool returnVal = true;
            // Each pack is copied even if an earlier one fails, so a false result may still leave
            // some packs copied. GainMappingScale and the gain step table are not copied.
            if (!RedProperty.CopyTo(copyObj.RedProperty))
            {
                returnVal = false;
            }
            if (!GreenProperty.CopyTo(copyObj.GreenProperty))
            {
                returnVal = false;
            }
            if (!BlueProperty.CopyTo(copyObj.BlueProperty))
            {
                returnVal = false;
            }
            if (!VRedProperty.CopyTo(copyObj.VRedProperty))
            {
                returnVal = false;
            }
            return returnVal;
        }

        public override object Clone()
        {
            ChipGALVITRA2200RGBVExtendProperty copyObj = new ChipGALVITRA2200RGBVExtendProperty();
            // The new instance already holds its own default step table from the constructor; a
            // failed copy returns null rather than a partly filled object.
            return CopyTo(copyObj) ? copyObj : null;
        }
    }
}
