/*
 * Holds DP3246 register settings and converts them to and from the scan board parameter table.
 * ChipDP3246CommonExtendProperty keeps four 16-bit registers for one color channel and exposes
 * named bit fields inside them. ChipDP3246CommonRGBVExtendProperty owns four such channels (red,
 * green, blue, VRed) and packs each register group as little-endian byte pairs at fixed table
 * offsets. ToArray writes the groups out, and FromArray reads them back and attaches this object
 * to the scan board. A 161-step table maps gain register values to current gain for the gain
 * lookups and commands.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// One color channel's copy of the four DP3246 registers. Each bit-field property below reads
    /// or rewrites a slice of one register through UShortOperation, passing the current register
    /// value in so the field is written into it.
    /// </summary>
    [Serializable]
    public class ChipDP3246CommonExtendProperty : ChipBaseExtendPropey
    {
        #region 实现基类
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// These four raw values are the only state: CopyTo duplicates them and the RGBV container
        /// packs them into parameter bytes.
        /// </summary>
        public ushort FirstRegValue { get; set; }
        public ushort SecondRegValue { get; set; }
        public ushort ThirdRegValue { get; set; }
        public ushort FourthRegValue { get; set; }

        /// <summary>
        /// Copying the four registers carries every bit field with them. Returns false for null or
        /// any other type and leaves the target untouched.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipDP3246CommonExtendProperty))
            {
                return false;
            }


            ChipDP3246CommonExtendProperty dstClass = (ChipDP3246CommonExtendProperty)obj;
            dstClass.FirstRegValue =  FirstRegValue;
            dstClass.SecondRegValue = SecondRegValue;
            dstClass.ThirdRegValue = ThirdRegValue;
            dstClass.FourthRegValue = FourthRegValue;

            return true;
        }

        /// <summary>
        /// CopyTo only fails for null or a foreign type, so for this fresh instance it succeeds and
        /// Clone returns a copy with the same four registers.
        /// </summary>
        public override object Clone()
        {
            ChipDP3246CommonExtendProperty dstClass = new ChipDP3246CommonExtendProperty();

            if (CopyTo(dstClass))
            {
                return dstClass;
            }
            else
            {
                return null;
            }
        }
        #endregion


        /// <summary>
        /// Gamma smoothing level is the field bounded by bits 12 and 9 of the first register.
        /// </summary>
        public byte GammaSmoothingLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 12, 9);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 12, 9, value);
            }
        }


        /// <summary>
        /// Current gain is the low byte, bits 7..0, of the first register. The default 0xDF reads
        /// 223, which the gain table maps to step 128 and gain 1.5.
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 7, 0);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 7, 0, value);
            }
        }


        /// <summary>
        /// Inflection point grade is bits 10..8 of the second register; red's default 0x5130 reads
        /// 1.
        /// </summary>
        public byte ConstantCurrentOutputInflectionPointGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 10, 8);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 10, 8, value);
            }
        }

        /// <summary>
        /// True when bit 4 of the second register is set; the setter writes 1 or 0 into that bit.
        /// The default 0x5130 has bit 4 set, so it reads true.
        /// </summary>
        public bool ShadowEliminationLevelEnable
        {
            get
            {
                return (UShortOperation.GetBitsValue(SecondRegValue, 4, 4) > 0) ? true : false;
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 4, 4, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// The level is the top five bits, 15..11, of the second register; red's default 0x5130
        /// gives 0x51 &gt;&gt; 3 = 10.
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 15, 11);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 15, 11, value);
            }
        }


        /// <summary>
        /// Same low-byte layout as CurrentGain, but in the third register. The default 0x3F reads
        /// 63, which the gain table maps to step 32 and gain 0.5.
        /// </summary>
        public ushort ErrorCurrentGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 7, 0);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 7, 0, value);
            }
        }


        /// <summary>
        /// The type number set here is the same one ChipDP3246CommonInfo reports.
        /// </summary>
        public ChipDP3246CommonExtendProperty()
        {
            ChipType = new ChipType(267);
        }
    }


    /*** 
     * DP3246 RGBV型驱动芯片扩展参数类
     * 
     * 
     */
    [NeedReflect]
    public class ChipDP3246CommonRGBVExtendProperty : ChipBaseExtendPropey
        , ChipInterface.IFirstGroupRegistor
        , ChipInterface.ISecondGroupRegistor
        , ChipInterface.IThirdGroupRegistor
        , ChipInterface.IFourthGroupRegistor, ChipInterface.ICurrentGainChip
    {
        /// <summary>
        /// Each register group is eight bytes: two little-endian bytes per channel, in red, green,
        /// blue, VRed order.
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// The per-channel register sets are public fields, so XML serialization stores the raw
        /// registers. The gain properties derived from them are marked XmlIgnore.
        /// </summary>
        public ChipDP3246CommonExtendProperty RedProperty = new ChipDP3246CommonExtendProperty();
        public ChipDP3246CommonExtendProperty GreenProperty = new ChipDP3246CommonExtendProperty();
        public ChipDP3246CommonExtendProperty BlueProperty = new ChipDP3246CommonExtendProperty();
        public ChipDP3246CommonExtendProperty VRedProperty = new ChipDP3246CommonExtendProperty();

        [XmlIgnore]
        public int GainMappingScale { get; set; } = 0;


        #region 属性

        /// <summary>
        /// 设置CLK数据传输方式
        /// </summary>
        public byte ClkDataTransMode
        {
            // The value is read from red only. The setter writes bits 2..0 into red, green and
            // blue and leaves VRed's second register unchanged.
            get
            {
                return (byte)UShortOperation.GetBitsValue(RedProperty.SecondRegValue,2,0);
            }
            set
            {
                RedProperty.SecondRegValue = UShortOperation.SetBitsValue(RedProperty.SecondRegValue,2,0,value);

                GreenProperty.SecondRegValue = UShortOperation.SetBitsValue(GreenProperty.SecondRegValue, 2, 0, value);

                BlueProperty.SecondRegValue = UShortOperation.SetBitsValue(BlueProperty.SecondRegValue, 2, 0, value);
            }
        }

        /// <summary>
        /// 设置节能效果
        /// </summary>
        public bool BlackScreenEnergySaving
        {
            // Bit 5 of the second register, read from red and written to red, green and blue
            // together; VRed is left as it is.
            get
            {
                return (UShortOperation.GetBitsValue(RedProperty.SecondRegValue, 5, 5) > 0) ? true : false;
            }
            set
            {
                RedProperty.SecondRegValue = UShortOperation.SetBitsValue(RedProperty.SecondRegValue, 5, 5, (byte)(value ? 1 : 0));

                GreenProperty.SecondRegValue = UShortOperation.SetBitsValue(GreenProperty.SecondRegValue, 5, 5, (byte)(value ? 1 : 0));

                BlueProperty.SecondRegValue = UShortOperation.SetBitsValue(BlueProperty.SecondRegValue, 5, 5, (byte)(value ? 1 : 0));
            }
        }


        /// <summary>
        /// 屏蔽死灯点亮
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            // Uses the two-bit field 7..6. The setter writes 2 (binary 10) when enabled and 0
            // otherwise, but the getter treats any nonzero value as enabled, so a read-back field
            // of 1 or 3 also reads true.
            get
            {
                return (UShortOperation.GetBitsValue(RedProperty.SecondRegValue, 7, 6) > 0) ? true : false;
            }
            set
            {
                RedProperty.SecondRegValue = UShortOperation.SetBitsValue(RedProperty.SecondRegValue, 7, 6, (byte)(value ? 2 : 0));
                GreenProperty.SecondRegValue = UShortOperation.SetBitsValue(GreenProperty.SecondRegValue, 7, 6, (byte)(value ? 2 : 0));
                BlueProperty.SecondRegValue = UShortOperation.SetBitsValue(BlueProperty.SecondRegValue, 7, 6, (byte)(value ? 2 : 0));
            }
        }

        /// <summary>
        /// Advanced mode lives only in bit 0 of VRed's first register. GetFirstGroupBytes sends
        /// this flag as the whole VRed low byte.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return (UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) > 0) ? true : false;
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 0, 0, (byte)(value ? 1 : 0));
            }
        }
     

    

        #endregion



        #region 实现基类
        public override bool IsUseNewModule
        {
            get 
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }


        /// <summary>
        /// The gain table is built here, so every instance, clones included, has its own table
        /// before any gain lookup indexes into it.
        /// </summary>
        public ChipDP3246CommonRGBVExtendProperty()
        {
            ChipType = new ChipType(267);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo(); 
        }



        /// <summary>
        /// The four shared flags are set first, but the per-channel copies that follow overwrite
        /// every register of the target. The target therefore ends with exactly the source's
        /// registers. GainMappingScale and the gain table are not copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipDP3246CommonRGBVExtendProperty))
            {
                return false;
            }

            ChipDP3246CommonRGBVExtendProperty dstProperty = (ChipDP3246CommonRGBVExtendProperty)obj;
            dstProperty.ClkDataTransMode = ClkDataTransMode;
            dstProperty.BlackScreenEnergySaving = BlackScreenEnergySaving;
            dstProperty.EnableToRemoveBadPoints = EnableToRemoveBadPoints;
            dstProperty.IsAdvancedMode = IsAdvancedMode;

            if (RedProperty.CopyTo(dstProperty.RedProperty)
                && GreenProperty.CopyTo(dstProperty.GreenProperty)
                && BlueProperty.CopyTo(dstProperty.BlueProperty)
                && VRedProperty.CopyTo(dstProperty.VRedProperty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The new instance gets a fresh gain table from its constructor and then the registers
        /// through CopyTo.
        /// </summary>
        public override object Clone()
        {
            ChipDP3246CommonRGBVExtendProperty dstClass = new ChipDP3246CommonRGBVExtendProperty();

            if (CopyTo(dstClass))
            {
                return dstClass;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 将参数转换成下发数据字节
        /// </summary>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty,ref byte[] data)
        {
            // The outgoing table must be longer than 352 bytes; otherwise nothing is written and
            // false is returned. Byte 35 is set to 0x40 on every successful call.
            if (data == null || data.Length <= 352)
            {
                return false;
            }
            data[35] = 0X40;

            // Byte 38 is written only for variable gray rank; in any other mode it keeps whatever
            // the caller's buffer held. FromArray reads this byte back to choose the mode.
            if (scanProperty.GrayRealize == GrayRealizeType.FrameMethodVariableGrayRank)
            {
                data[38] = 0x55;
            }

            //第1组参数
            byte[] byteData = GetFirstGroupBytes();
            // Each group lands at its register address: the first at 141..148, the second at
            // 234..241, the third at 113..120, and the six-byte fourth at 245..250.
            if (byteData != null && byteData.Length != 0)
            {
                Array.Copy(byteData, 0, data, FirstRegisterAddr, byteData.Length);
            }


            //第2组参数
            byteData = GetSecondGroupBytes();
            if (byteData != null && byteData.Length != 0)
            {
                Array.Copy(byteData, 0, data, SecondRegisterAddr, byteData.Length);
            }


            //第3组参数
            byteData = GetThirdGroupBytes();
            if (byteData != null && byteData.Length != 0)
            {
                Array.Copy(byteData, 0, data, ThirdRegisterAddr, byteData.Length);
            }


            //第4组参数
            byteData = GetFourthGroupBytes();
            if (byteData != null && byteData.Length != 0)
            {
                Array.Copy(byteData, 0, data, FourthRegisterAddr, byteData.Length);
            }
            return true;
        }

        /// <summary>
        /// 将读取的芯片的参数设置给参数类（反序），芯片调节类读取参数的时候使用）
        /// </summary>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The table length must equal MaxValueInfo.MAX_PARAMETER_TABLE_LEN exactly, unlike
            // ToArray, which accepts any length above 352.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            byte[] byteData = null;

            // Any value other than 0x55 at byte 38 is taken as const gray rank, mirroring what
            // ToArray writes.
            if (data[38] == 0X55)
            {
                scanProperty.GrayRealize = GrayRealizeType.FrameMethodVariableGrayRank;
            }
            else
            {
                scanProperty.GrayRealize = GrayRealizeType.FrameMethodConstGrayRank;
            }

            // One eight-byte buffer is reused for every group; each From...GroupBytes call copies
            // the values into the registers before the buffer is refilled.
            byteData = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, byteData, 0, RegistorDataLen);
            FromFirstGroupBytes(byteData);

            Array.Copy(data, SecondRegisterAddr, byteData, 0, RegistorDataLen);
            FromSecondGroupBytes(byteData);


            Array.Copy(data, ThirdRegisterAddr, byteData, 0, RegistorDataLen);
            FromThirdGroupBytes(byteData);

            //由于这里第四组寄存器要跳过前两个参数。
            Array.Copy(data, FourthRegisterAddr, byteData, 0, 6);
            // Only six bytes are refreshed, so bytes 6 and 7 still hold the third group's VRed
            // pair. FromFourthGroupBytes reads bytes 0..5 only, so VRed's fourth register is not
            // changed.
            FromFourthGroupBytes(byteData);


            // The scan board receives this instance itself, so later changes to it show through
            // the board.
            scanProperty.ChipPropey = this;
            return true;
        }

        #endregion

        #region 关于第一组寄存器参数
        public int FirstDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        public int FirstStartIndex
        {
            get
            {
                return 33554432;
            }
        }

        public int FirstRegisterAddr
        {
            get
            {
                return 141;
            }
        }

        /// <summary>
        /// Rebuilds each channel's first register little-endian, with byte 2k as the low byte and
        /// 2k+1 as the high byte, so DF 00 gives 0x00DF. Fewer than eight bytes returns false and
        /// changes nothing.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        /// <summary>
        /// Emits the low byte, then the high byte, for each channel; the default 0xDF gives the red
        /// pair DF 00.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] data = new byte[] {
                (byte)RedProperty.FirstRegValue,(byte)(RedProperty.FirstRegValue >> 8),
                (byte)GreenProperty.FirstRegValue,(byte)(GreenProperty.FirstRegValue >> 8),
                (byte)BlueProperty.FirstRegValue,(byte)(BlueProperty.FirstRegValue >> 8),
                (byte)VRedProperty.FirstRegValue,(byte)(VRedProperty.FirstRegValue >> 8)
            };


            // VRed's low byte is replaced by the advanced-mode flag alone, so only 0 or 1 goes out
            // there. The other bits of that byte, which hold VRed's current gain, are not sent.
            data[6] = (byte)(IsAdvancedMode ? 1 : 0);
            return data;
        }
        #endregion


        #region 关于第二组寄存器参数
        public int SecondDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        public int SecondStartIndex
        {
            get
            {
                return RegistorDataLen;
            }
        }

        public int SecondRegisterAddr
        {
            get
            {
                return 234;
            }
        }


        /// <summary>
        /// Packs the second registers in the same little-endian order; red's default 0x5130 becomes
        /// 30 51.
        /// </summary>
        public byte[] GetSecondGroupBytes()
        {
            byte[] data = new byte[] 
            {
                (byte)RedProperty.SecondRegValue, (byte)(RedProperty.SecondRegValue >> 8),
                (byte)GreenProperty.SecondRegValue,(byte)(GreenProperty.SecondRegValue >> 8),
                (byte)BlueProperty.SecondRegValue,(byte)(BlueProperty.SecondRegValue >> 8),
                (byte)VRedProperty.SecondRegValue,(byte)(VRedProperty.SecondRegValue >> 8),
            };
            return data;
        }

        /// <summary>
        /// Inverse of GetSecondGroupBytes. Shorter input returns false and leaves the registers as
        /// they were.
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            RedProperty.SecondRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.SecondRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.SecondRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.SecondRegValue = (ushort)(data[6] + (data[7] << 8));

            return true;
        }
        #endregion 

        #region 关于第三组寄存器参数
        public int ThirdDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        public int ThirdDataStartIndex
        {
            get
            {
                return RegistorDataLen;
            }
        }

        public int ThirdRegisterAddr
        {
            get
            {
                return 113;
            }
        }

        /// <summary>
        /// Each pair takes its low byte from the channel's third register but its high byte from
        /// the high byte of the first register.
        /// </summary>
        public byte[] GetThirdGroupBytes()
        {
            byte[] data = new byte[] 
            {
                (byte)RedProperty.ThirdRegValue, (byte)(RedProperty.FirstRegValue >> 8),
                (byte)GreenProperty.ThirdRegValue, (byte)(GreenProperty.FirstRegValue >> 8),
                (byte)BlueProperty.ThirdRegValue,(byte)(BlueProperty.FirstRegValue >> 8),
                (byte)VRedProperty.ThirdRegValue,(byte)(VRedProperty.FirstRegValue>> 8),
            };

            // Clearing bit 0 of each high byte means bit 8 of these values is always sent as 0.
            data[1] = ByteOperation.SetBitsValue(data[1], 0, 0, 0);
            data[3] = ByteOperation.SetBitsValue(data[3], 0, 0, 0);
            data[5] = ByteOperation.SetBitsValue(data[5], 0, 0, 0);
            data[7] = ByteOperation.SetBitsValue(data[7], 0, 0, 0);
            return data;
        }


        /// <summary>
        /// The byte pairs are read back whole into the third registers, including the high bytes
        /// that GetThirdGroupBytes took from the first registers.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            RedProperty.ThirdRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.ThirdRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.ThirdRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.ThirdRegValue = (ushort)(data[6] + (data[7] << 8));

            return true;
        }
        #endregion



        #region 关于第四组寄存器参数

        /// <summary>
        /// The fourth group carries only red, green and blue at two bytes each, hence six bytes and
        /// no VRed pair.
        /// </summary>
        public int FourthDataLen
        {
            get
            {
                return 6;
            }
        }
        public int FourthStartIndex
        {
            get
            {
                return 6;
            }
        }

        public int FourthRegisterAddr
        {
            get
            {
                return 245;
            }
        }

        /// <summary>
        /// 返回6个字节数据，前两个参数会在发协议的时候过滤掉
        /// </summary>
        /// <returns></returns>
        public byte[] GetFourthGroupBytes()
        {
            // The bytes are built from each channel's second register, not the fourth, and bit 6
            // of each low byte is then cleared. Red's 0x5130 gives 30 51, unchanged because bit 6
            // is already 0.
            byte[] data = new byte[] {
                (byte)RedProperty.SecondRegValue,(byte)(RedProperty.SecondRegValue >> 8),
                (byte)GreenProperty.SecondRegValue,(byte)(GreenProperty.SecondRegValue >> 8),
                (byte)BlueProperty.SecondRegValue,(byte)(BlueProperty.SecondRegValue >> 8),

            };
            data[0] = ByteOperation.SetBitsValue(data[0], 6, 6, 0);
            data[2] = ByteOperation.SetBitsValue(data[2], 6, 6, 0);
            data[4] = ByteOperation.SetBitsValue(data[4], 6, 6, 0);
            return data;
        }

        /// <summary>
        /// Read-back goes into the fourth registers of red, green and blue; VRed has no
        /// fourth-group bytes.
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6)
            {
                return false;
            }

            RedProperty.FourthRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FourthRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FourthRegValue = (ushort)(data[4] + (data[5] << 8));

            return true;
        }


        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// Only red, green and blue get defaults; VRed is left untouched. Each channel's second and
        /// fourth defaults are equal, which matches GetFourthGroupBytes sending the second register
        /// values in the fourth group.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.FirstRegValue = 0xDF;
            GreenProperty.FirstRegValue = 0xDF;
            BlueProperty.FirstRegValue = 0xDF;

            RedProperty.SecondRegValue = 0x5130;
            GreenProperty.SecondRegValue = 0x7130;
            BlueProperty.SecondRegValue = 0x8930;

            RedProperty.ThirdRegValue = 0x3f;
            GreenProperty.ThirdRegValue = 0x3f;
            BlueProperty.ThirdRegValue = 0x3f;

            RedProperty.FourthRegValue = 0x5130;
            GreenProperty.FourthRegValue = 0x7130;
            BlueProperty.FourthRegValue = 0x8930;
        }

        #endregion

        #region  关于电流增益的方法与属性等
        /// <summary>
        /// The gain accessors narrow the int to ushort and store it through CurrentGain, the low
        /// byte of the channel's first register. They are XmlIgnore because the serialized
        /// registers already hold the value.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
                RedProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.CurrentGain;
            }
            set
            {
                GreenProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.CurrentGain;
            }
            set
            {
                BlueProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get
            {

                return VRedProperty.CurrentGain;
            }
            set
            {
                VRedProperty.CurrentGain = (ushort)value;
            }
        }

        /// <summary>
        /// DP3246Common目前改电流增益必须重算所有寄存器配置。
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;


        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the cached table that the gain lookups below read.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }




        /// <summary>
        /// DM6208,DM4908芯片电流增益处理。
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Builds 161 steps from two register ranges. Registers 0x1F..0x7F become steps 0..96
            // with gain (value+1)/128, running from 0.25 to 1.0. Registers 0xC0..0xFF become steps
            // 97..160 with gain ((value & 0x7F)+1)/64, running from about 1.016 to 2.0. Registers
            // 0x00..0x1E and 0x80..0xBF get no step.
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();

            gainStepInfo.TotalStep = 161;



            for (int i = 0; i < 0x100; i++)
            {
                RegistorGainMapping tempGain = new RegistorGainMapping();

                tempGain.RegistorValue = i;

                if ((i >= 0x1f) && (i <= 0x7f))
                {
                    // Example: 0x3F (63) gives (63+1)/128 = 0.5 at step 63-31 = 32.
                    tempGain.CurrentGain = (((i & 0x7f) + 1) / 128.0f);
                    gainStepInfo.GainStepMapping.Add(i - 31, tempGain);
                }
                else if (i > 0xbf && i <= 0xff)
                {
                    // Example: 0xDF (223) gives ((223 & 0x7F)+1)/64 = 96/64 = 1.5 at step 223-95 =
                    // 128. Subtracting 95 makes step 97 follow step 96 with no gap.
                    tempGain.CurrentGain = (((i & 0x7f) + 1) / 64.0f);
                    gainStepInfo.GainStepMapping.Add(i - 95, tempGain);
                }

            }
            return gainStepInfo;
        }



        /// <summary>
        /// DM6208与DM4908芯片的计算电流公式
        /// </summary>
        /// <param name="resitanceValue">电阻</param>
        /// <param name="currentGain">电流增益</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float ret = 0;

            // Simplifies to 14400 × gain / resistance; gain 1.0 at resistance 7200 gives 2. A zero
            // resistance gives an infinite or NaN float rather than an exception.
            ret = ((0.6f * currentGain) * 24 * 1000) / resitanceValue;
            return ret;
        }

        /// <summary>
        /// DM6208与DM4908芯片的电流增益公式
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float ret = 0;

            // Inverse of GetCurrentFromGain up to the 0.001 in the divisor: current 2 at
            // resistance 7200 gives 14400 / 14400.001, just under 1.0.
            ret = (current * resitanceValue) / 14400.001f;

            return ret;
        }




        /// <summary>
        /// 使用DM6208与DM4908芯片的获取默认电流增益的方式获取默认电流增益
        /// </summary>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep,out int registorValue, out float currentGain)
        {
            // The preset register and gain values are overwritten by the table entry for step 128,
            // which holds register 0xDF and gain 1.5. Only the step keeps its preset.
            defalutStep = 0x80;
            registorValue = 0x80;
            currentGain = 1.5f;

            RegistorGainMapping tempMap = _currentGainStepInfo.GainStepMapping[defalutStep];

            registorValue = tempMap.RegistorValue;
            currentGain = tempMap.CurrentGain;
        }



        /// <summary>
        /// 使用DM6208,DM4908芯片的获取步进数与当前增益方式获取
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step 128 is the fallback; the table is then scanned linearly for the register value.
            // A register with no step, such as 0x90, returns step 128 and gain 1.5.
            step = 0x80;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;


            foreach (KeyValuePair<int, RegistorGainMapping> kvp in _currentGainStepInfo.GainStepMapping)
            {
                if (kvp.Value.RegistorValue == registorValue)
                {
                    step = kvp.Key;
                    currentGain = kvp.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取电流增益范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;


            if (_currentGainStepInfo != null)
            {
                // Uses the first step and step TotalStep-1 = 160, giving 0.25 and 2.0. Both stay 0
                // if no table is set.
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取发送更改电流增益的命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> tempInfo = new List<RegisterCmdInfo>();


            // A gain change is sent as the whole eight-byte first group, so the advanced-mode byte
            // and the other first-register bits go out with it. It is addressed to high address
            // 0x200 and the first group's table offset.
            RegisterCmdInfo tempCmdInfo = new RegisterCmdInfo
            {
                RegisterType = RegisterGroupType.RGT_FIRST_GROUP,
                RegisterData = GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress { HightAddress = 0x200, LowAddress = (ushort)FirstRegisterAddr }

            };

            tempInfo.Add(tempCmdInfo);

            return tempInfo;
        }

        /// <summary>
        /// 获取扫描板参数读取命令（主要用于获取电流增益寄存器参数值）
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Reads back the eight first-group bytes from the same address the send command writes
            // to.
            List<ScanParamRegisterReadCmd> tempInfos = new List<ScanParamRegisterReadCmd>
            {
                new ScanParamRegisterReadCmd
                {
                    ReadParamDataLength = RegistorDataLen ,
                    Address = new SyveTra.GigabitSystem.Common.RegisterAddress
                    {
                        HightAddress = 0x200,
                        LowAddress = (ushort)FirstRegisterAddr
                    }
                }
            };




            return tempInfos;
        }


        /// <summary>
        /// 记录寄存器读出来的时候的电流增益信息
        /// </summary>
        public int ErrRedGain
        {
            // The error gains reuse the low byte of each channel's third register, which
            // GetThirdGroupBytes sends as the low byte of each third-group pair.
            get
            {
                return RedProperty.ErrorCurrentGain;
            }
            set
            {
                RedProperty.ErrorCurrentGain = (ushort)value;
            }
        }
        public int ErrGreenGain
        {
            get
            {
                return GreenProperty.ErrorCurrentGain;
            }
            set
            {
                GreenProperty.ErrorCurrentGain = (ushort)value;
            }
        }
        public int ErrBlueGain
        {
            get
            {
                return BlueProperty.ErrorCurrentGain;
            }
            set
            {
                BlueProperty.ErrorCurrentGain = (ushort)value;
            }
        }
        public int ErrVRedGain
        {
            get
            {
                return VRedProperty.ErrorCurrentGain;
            }
            set
            {
                VRedProperty.ErrorCurrentGain = (ushort)value;
            }
        }

        #endregion

    }
}
