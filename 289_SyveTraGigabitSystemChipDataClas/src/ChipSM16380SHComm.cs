/*
 * Keeps a chip's register image as 34 16-bit words for each colour channel and exposes named
 * settings as bit fields at fixed register indexes. ChipSM16380SHExtendProperty owns one register
 * array and maps each property onto bits of one word. ChipSM16380SHRGBVExtendProperty combines
 * four of these, for R, G, B and V. Settings shared by all colours are written into the R, G and B
 * copies together and read back from R alone. Registers 2 to 33 of all four channels are packed
 * into the special-group byte block that GetCurrentGainSendCmds sends, and FromSpecialGroupBytes
 * unpacks that block. Current gain goes through a 64-step table of register value to gain factor,
 * with formulas that turn a gain and a resistance into a current.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///  SM16380SH芯片类
    /// </summary>
    [Serializable]
    public class ChipSM16380SHExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of 16-bit register words per channel; the combined RGBV class serialises indexes
        /// 2 to 33 of this range.
        /// </summary>
        public const int REG_LENGTH = 34;

        /// <summary>
        /// Accessors index this array at fixed positions up to 29. CopyTo replaces it with a
        /// REG_LENGTH array when it is shorter, so an undersized array deserialised from XML is
        /// padded before use.
        /// </summary>
        public ushort[] RegValue { get; set; } = new ushort[REG_LENGTH];

        public ChipSM16380SHExtendProperty()
        {
            ChipType = new ChipType((int)EdChipGroupType.ChipSM16380SH, false);
        }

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
        /// Copies only the register words. It returns false for any object that is not this exact
        /// family of type, and true otherwise.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipSM16380SHExtendProperty))
            {
                return false;
            }

            ChipSM16380SHExtendProperty tarChipObj = (ChipSM16380SHExtendProperty)obj;
            // Grows a short source array to REG_LENGTH while keeping its existing words. The new
            // tail starts at zero.
            if (RegValue.Length < REG_LENGTH)
            {
                var oldRegValue = RegValue;
                RegValue = new ushort[REG_LENGTH];
                Array.Copy(oldRegValue, RegValue, oldRegValue.Length);
            }
            // The target gets a fresh array unless it already shares this very array instance.
            // After the copy, two separate objects therefore do not share register storage.
            if (tarChipObj.RegValue == null || tarChipObj.RegValue != RegValue)
            {
                tarChipObj.RegValue = new ushort[REG_LENGTH];
            }

            // Copies the source's full length, which is REG_LENGTH after the growth step above.
            Array.Copy(RegValue, tarChipObj.RegValue, RegValue.Length);
            return true;
        }

        /// <summary>
        /// Builds a new instance, which starts with a zeroed array, and fills it through CopyTo.
        /// Null is returned only if CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipSM16380SHExtendProperty clonedObj = new ChipSM16380SHExtendProperty();
            if (!CopyTo(clonedObj))
            {
                return null;
            }

            return clonedObj;
        }

        #region Gamma灰度值

        /// <summary>
        /// Gamma灰度下限值
        /// </summary>
        public byte GammaMinValue
        {
            get
            {
                // Bits 6 to 0 of register 12 overlap the low byte used by CrossBoardOptimization,
                // so writing either property changes the other.
                return (byte)UShortOperation.GetBitsValue(RegValue[12], 6, 0);
            }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 6, 0, value);
            }
        }

        #endregion

        #region 消鬼影程度

        /// <summary>
        /// 消鬼影程度
        /// </summary>
        public byte EliminateGhostLevel
        {
            get
            {
                // Register 25 bits 2 to 0. Bit 0 is also the GammaMinen flag, so the two
                // properties are not independent.
                return (byte)UShortOperation.GetBitsValue(RegValue[25], 2, 0);
            }
            set
            {
                RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 2, 0, value);
            }
        }

        #endregion

        #region Gamma下限使能

        /// <summary>
        /// Gamma下限使能
        /// </summary>
        public bool GammaMinen
        {
            get
            {
                // True only when bit 0 of register 25 is 1. Setting it rewrites the lowest bit of
                // EliminateGhostLevel.
                return UShortOperation.GetBitsValue(RegValue[25], 0, 0) == 1;
            }
            set
            {
                RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        #endregion

        #region 消字符鬼影程度
        /// <summary>
        /// 消字符鬼影
        /// </summary>
        public byte EliminateCharactersGhostLevel
        {
            get
            {
                // Two-bit field in register 24, bounded by bit positions 1 and 0.
                return (byte)UShortOperation.GetBitsValue(RegValue[24], 1, 0);
            }
            set
            {
                RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 1, 0, value);
            }
        }
        #endregion

        #region 第一次扫描消亮点程度

        /// <summary>
        /// 第一次扫描消亮点程度,SM16203消暗点
        /// </summary>
        public byte TheFistScanDarkCompensationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[26], 2, 0);
            }
            set
            {
                RegValue[26] = UShortOperation.SetBitsValue(RegValue[26], 2, 0, value);
            }
        }
        #endregion

        #region 低灰有横纹改善强度

        /// <summary>
        /// 低灰有横纹改善强度
        /// </summary>
        public byte LowGrayUniformity
        {
            get
            {
                // Register 11 bits 3 to 2. These sit just above the two bits that hold the high
                // part of CrossBoardOptimization.
                return (byte)UShortOperation.GetBitsValue(RegValue[11], 3, 2);
            }
            set
            {
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 3, 2, value);
            }
        }
        #endregion

        #region 低灰补偿1

        /// <summary>
        /// 低灰补偿1
        /// </summary>
        public byte LowGrayCompensationOne
        {
            get
            {
                // Upper nibble of register 20. The lower bits of the same word hold
                // EliminateOpenCircuitCrossLevel and, in the combined class, the RemoveBadPoints
                // flag.
                return (byte)UShortOperation.GetBitsValue(RegValue[20], 7, 4);
            }
            set
            {
                RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 7, 4, value);
            }
        }
        #endregion

        #region 低灰补偿2

        /// <summary>
        /// 低灰补偿2
        /// </summary>
        public byte LowGrayCompensationTwo
        {
            get
            {
                // Register 21 bits 6 to 4.
                return (byte)UShortOperation.GetBitsValue(RegValue[21], 6, 4);
            }
            set
            {
                RegValue[21] = UShortOperation.SetBitsValue(RegValue[21], 6, 4, value);
            }
        }
        #endregion

        #region 低灰横纹优化强度

        /// <summary>
        /// 低灰横纹优化强度
        /// </summary>
        public byte LowGrayTransverseStriationImprove
        {
            get
            {
                // Top two bits of register 15.
                return (byte)UShortOperation.GetBitsValue(RegValue[15], 7, 6);
            }
            set
            {
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 7, 6, value);
            }
        }
        #endregion

        #region 耦合优化

        /// <summary>
        /// 耦合优化
        /// </summary>
        public byte CouplingOptimization
        {
            get
            {
                // Register 7 bits 1 to 0. EliminateGhostTimeOne reads these same bits as its load
                // time.
                return (byte)UShortOperation.GetBitsValue(RegValue[7], 1, 0);
            }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 1, 0, value);
            }
        }
        #endregion

        #region 跨板优化

        /// <summary>
        /// 跨板优化
        /// </summary>
        public ushort CrossBoardOptimization
        {
            get
            {
                // Builds a 10-bit value from two words: bits 1 to 0 of register 11 are the high
                // part and bits 7 to 0 of register 12 the low byte. For example, 677 is stored as
                // 2 in register 11 and 165 in register 12, and reads back as 2 * 256 + 165 = 677.
                return (ushort)(UShortOperation.GetBitsValue(RegValue[11], 1, 0) * 256 + UShortOperation.GetBitsValue(RegValue[12], 7, 0));
            }
            set
            {
                // The shift keeps only the bits above the low byte. Values over 1023 do not fit
                // the two-bit field.
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 1, 0, (ushort)(value >> 8));
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 0, (ushort)(value & 0x00FF));
            }
        }
        #endregion

        #region 消断路跨版级数

        /// <summary>
        /// 消断路跨板级数
        /// </summary>
        public byte EliminateOpenCircuitCrossLevel
        {
            get
            {
                // Register 20 bits 2 to 0, sharing the word with LowGrayCompensationOne.
                return (byte)UShortOperation.GetBitsValue(RegValue[20], 2, 0);
            }
            set
            {
                RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 2, 0, value);
            }
        }
        #endregion

        #region 输出电流增益

        /// <summary>
        /// 输出电流增益
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                // Six-bit gain code in register 22. Its values 0 to 63 are the same step numbers
                // used by the combined class's gain table.
                return (byte)UShortOperation.GetBitsValue(RegValue[22], 5, 0);
            }
            set
            {
                RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 5, 0, value);
            }
        }
        #endregion

        #region 消鬼影时间
        /// <summary>
        /// 消鬼影时间
        /// </summary>
        public byte EliminateGhostTimeOne
        {
            get
            {
                // Derived value with no setter. It combines the divider field of register 7 (plus
                // 1), bit 2 of register 7, the load-time bits 1 to 0 and the low nibble of
                // register 29. For example, fields 2, 0, 0 and 0 give rowgray 3 and period
                // ToInt32(34.5) = 34 (Convert rounds halves to even) + 6 = 40. The result is
                // ceil(40 / 3 - 0) = 14.
                byte rowgray = (byte)(UShortOperation.GetBitsValue(RegValue[7], 7, 5) + 1);
                byte rowpointer = (byte)UShortOperation.GetBitsValue(RegValue[7], 2, 2);
                byte loadtime = (byte)UShortOperation.GetBitsValue(RegValue[7], 1, 0);
                byte postoffset = (byte)UShortOperation.GetBitsValue(RegValue[29], 3, 0);
                // The divisor (2 - rowpointer) is 2 when bit 2 is clear and 1 when it is set.
                ushort period = (ushort)(Convert.ToInt32(23.0f * rowgray / (2 - rowpointer)) + 6 + loadtime);
                return (byte)Math.Ceiling(Convert.ToSingle(period) / rowgray - postoffset);
            }
        }
        #endregion
    }

    /// <summary>
    ///  SM16380SH_RGBV芯片类
    /// </summary>
    [NeedReflect]
    public class ChipSM16380SHRGBVExtendProperty : ChipBaseExtendPropey, ChipInterface.ICurrentGainChip, ChipInterface.ISpecialGroupRegistor
    {
        /// <summary>
        /// Gain table used by GetDefaultGain, GetStepCurrentGain and GetGainRange. It is built in
        /// the constructor and replaced only through the CurrentGainStepInfo setter.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// 红色属性
        /// </summary>
        public ChipSM16380SHExtendProperty RProp { get; set; } = new ChipSM16380SHExtendProperty();

        /// <summary>
        /// 绿色属性
        /// </summary>
        public ChipSM16380SHExtendProperty GProp { get; set; } = new ChipSM16380SHExtendProperty();

        /// <summary>
        /// 蓝色属性
        /// </summary>
        public ChipSM16380SHExtendProperty BProp { get; set; } = new ChipSM16380SHExtendProperty();

        /// <summary>
        /// 电压基准属性
        /// </summary>
        public ChipSM16380SHExtendProperty VProp { get; set; } = new ChipSM16380SHExtendProperty();

        /// <summary>
        /// Maps the two-bit register code to the reference point count: 0 to 64, 2 to 32 and 3 to
        /// 128. Code 1 has no entry.
        /// </summary>
        private readonly List<Tuple<byte, byte>> _refNumPerVsList = new List<Tuple<byte, byte>>()
        {
            new Tuple<byte, byte>(0, 64),
            new Tuple<byte, byte>(2, 32),
            new Tuple<byte, byte>(3, 128),
        };

        public ChipSM16380SHRGBVExtendProperty()
        {
            ChipType = new ChipType((int)EdChipGroupType.ChipSM16380SH, false);
            // Building the table here lets the gain lookups work before anything assigns
            // CurrentGainStepInfo.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 特征组的寄存器起始地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // Evaluates to 0x1B000000, the same 0x1B prefix used as the high address in
            // GetCurrentGainSendCmds.
            get { return (0x1B << 24); }
        }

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
        /// Writes one bit field identically into the R, G and B register sets and leaves VProp
        /// untouched. The shared-setting getters read only RProp, so they rely on this keeping the
        /// three sets in step.
        /// </summary>
        private void SetRegValue(int index, byte lIndex, byte rIndex, int value)
        {
            RProp.RegValue[index] = UShortOperation.SetBitsValue(RProp.RegValue[index], lIndex, rIndex, (ushort)value);
            GProp.RegValue[index] = UShortOperation.SetBitsValue(GProp.RegValue[index], lIndex, rIndex, (ushort)value);
            BProp.RegValue[index] = UShortOperation.SetBitsValue(BProp.RegValue[index], lIndex, rIndex, (ushort)value);
        }

        #region 扫描类型

        /// <summary>
        /// 扫描类型
        /// </summary>
        public byte ScanType
        {
            get
            {
                // The register holds the count minus one. A six-bit field of 63 reads as 64, and
                // setting 16 stores 15.
                return (byte)(UShortOperation.GetBitsValue(RProp.RegValue[2], 5, 0) + 1);
            }
            set
            {
                SetRegValue(2, 5, 0, value - 1);
            }
        }

        #endregion

        #region 行内参考点数

        /// <summary>
        /// 行内参考点数
        /// </summary>
        public byte RefNumPerVs
        {
            get
            {
                // Looks up the count for the two-bit code in register 3. Any code missing from the
                // table reads as 32.
                return GetRefNumByRegValue(UShortOperation.GetBitsValue(RProp.RegValue[3], 7, 6));

            }
            set
            {
                SetRegValue(3, 7, 6, GetRegValueByRefNum(value));
            }
        }

        private byte GetRefNumByRegValue(ushort regVal)
        {
            // Searches by register code. The list is small and fixed, so a linear Find is used.
            var temp = _refNumPerVsList.Find((x) =>
            {
                return x.Item1 == regVal;
            });
            if (temp != null)
            {
                return temp.Item2;
            }
            return 32; // SM16380SH默认值为32
        }

        private byte GetRegValueByRefNum(byte refNum)
        {
            // Reverse lookup by count. A count not in the table, such as 16, stores code 2, which
            // reads back as 32.
            var temp = _refNumPerVsList.Find((x) =>
            {
                return x.Item2 == refNum;
            });
            if (temp != null)
            {
                return temp.Item1;
            }
            return 2; // SM16380SH默认值为32
        }

        #endregion

        #region 分频系数

        /// <summary>
        /// 分频系数
        /// </summary>
        public byte FrequencyDivisionFactor
        {
            get
            {
                // Register 7 bits 7 to 5 plus one, giving 1 to 8. EliminateGhostTimeOne uses the
                // same field as its rowgray.
                return (byte)(UShortOperation.GetBitsValue(RProp.RegValue[7], 7, 5) + 1);
            }
            set
            {
                SetRegValue(7, 7, 5, value - 1);
            }
        }

        #endregion

        #region 行扫描灰阶

        /// <summary>
        /// 行扫描灰阶
        /// </summary>
        public ushort RowScanGrayScale
        {
            get
            {
                // The two-bit field selects a power of two: 0 to 3 read as 64, 128, 256 and 512.
                return (ushort)Math.Pow(2, UShortOperation.GetBitsValue(RProp.RegValue[7], 4, 3) + 6);
            }
            set
            {
                // Takes log2 and subtracts 6, truncating toward zero. For example, 256 stores 2,
                // while 300 gives 2.23, stores 2 and reads back as 256.
                SetRegValue(7, 4, 3, (int)(Math.Log(value, 2) - 6));
            }
        }

        /// <summary>
        /// 行扫描灰阶寄存器
        /// </summary>
        public byte RowScanGrayScaleReg
        {
            get
            {
                // Raw two-bit field behind RowScanGrayScale, without the power-of-two conversion.
                return (byte)UShortOperation.GetBitsValue(RProp.RegValue[7], 4, 3);
            }
        }

        #endregion

        #region 动态节能

        /// <summary>
        /// 动态节能
        /// </summary>
        public bool DynamicEnergyConservation
        {
            get
            {
                // Bit 7 of register 4 across R, G and B.
                return UShortOperation.GetBitsValue(RProp.RegValue[4], 7, 7) == 1;
            }
            set
            {
                SetRegValue(4, 7, 7, value ? 1 : 0);
            }
        }
        #endregion

        #region 抽照优化

        /// <summary>
        /// 抽照优化
        /// </summary>
        public bool TakePhotosOptimization
        {
            get
            {
                // Bit 3 of register 19. LowGrayHighEn uses this same bit, so the two properties
                // always report the same value.
                return UShortOperation.GetBitsValue(RProp.RegValue[19], 3, 3) == 1;
            }
            set
            {
                SetRegValue(19, 3, 3, value ? 1 : 0);
            }
        }
        #endregion

        #region 消坏点

        /// <summary>
        /// 消坏点
        /// </summary>
        public bool RemoveBadPoints
        {
            get
            {
                // Bit 3 of register 20, between the EliminateOpenCircuitCrossLevel and
                // LowGrayCompensationOne fields.
                return UShortOperation.GetBitsValue(RProp.RegValue[20], 3, 3) == 1;
            }
            set
            {
                SetRegValue(20, 3, 3, value ? 1 : 0);
            }
        }
        #endregion

        #region 待机

        /// <summary>
        /// 待机
        /// </summary>
        public bool StandbyMode
        {
            get
            {
                // Inverted flag: standby is reported when bit 7 of register 10 is 0. Setting true
                // therefore writes 0.
                return UShortOperation.GetBitsValue(RProp.RegValue[10], 7, 7) == 0;
            }
            set
            {
                SetRegValue(10, 7, 7, value ? (ushort) 0 : (ushort) 1);
            }
        }
        #endregion

        #region 坏线检测灵敏度

        /// <summary>
        /// 坏线检测灵敏度
        /// </summary>
        public byte CurrentCheckLevel
        {
            get
            {
                // Stored only in the V set, as the level minus one, giving levels 1 to 4. The
                // default register value of 1 reads as level 2.
                return (byte)(UShortOperation.GetBitsValue(VProp.RegValue[3], 1, 0) + 1);
            }
            set
            {
                VProp.RegValue[3] = UShortOperation.SetBitsValue(VProp.RegValue[3], 1, 0, (ushort)(value - 1));
            }
        }
        #endregion

        #region 高阶模式
        /// <summary>
        /// 高阶模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of register 2 in the V set only. The R, G and B sets are not touched.
                return UShortOperation.GetBitsValue(VProp.RegValue[2], 0, 0) == 1;
            }
            set
            {
                VProp.RegValue[2] = UShortOperation.SetBitsValue(VProp.RegValue[2], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region 低灰高阶模式

        /// <summary>
        /// 低灰高阶模式
        /// </summary>
        public bool LowGrayHighEn
        {
            get
            {
                // Reads and writes bit 3 of register 19, the same bit as TakePhotosOptimization.
                return (byte)UShortOperation.GetBitsValue(RProp.RegValue[19], 3, 3) == 1;
            }
            set
            {
                SetRegValue(19, 3, 3, value ? 1 : 0);
            }
        }
        #endregion

        #region ISpecialGroupRegistor

        public int SpecialDataLen
        {
            // 17 * 8 * 2 = 272 bytes. GetSpecialGroupBytes returns a buffer of this size.
            get { return 17 * 8 * 2; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // The loop fills 32 registers at 8 bytes each, which is 256 bytes, so the last 16
            // bytes stay zero.
            var byteBuffer = new byte[17 * 8 * 2];
            // Registers 0 and 1 are not sent. Register i is written at offset (i - 2) * 8:
            // register 2 at bytes 0 to 7, register 33 at bytes 248 to 255.
            for (int i = 2, j = 0; i < 34; i++, j++)
            {
                // Each 8-byte slot holds the R, G, B and V words in that order, each low byte
                // first.
                byteBuffer[j * 8] = (byte)RProp.RegValue[i];
                byteBuffer[j * 8 + 1] = (byte)(RProp.RegValue[i] >> 8);
                byteBuffer[j * 8 + 2] = (byte)GProp.RegValue[i];
                byteBuffer[j * 8 + 3] = (byte)(GProp.RegValue[i] >> 8);
                byteBuffer[j * 8 + 4] = (byte)BProp.RegValue[i];
                byteBuffer[j * 8 + 5] = (byte)(BProp.RegValue[i] >> 8);
                byteBuffer[j * 8 + 6] = (byte)VProp.RegValue[i];
                byteBuffer[j * 8 + 7] = (byte)(VProp.RegValue[i] >> 8);
            }
            return byteBuffer;
        }
        /// <summary>
        /// Inverse of GetSpecialGroupBytes. It needs at least the 256 bytes that carry registers 2
        /// to 33 and ignores any trailing bytes; registers 0 and 1 keep their current values.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null or shorter input returns false before any register is changed.
            if (data == null || data.Length < 32 * 8)
            {
                return false;
            }
            for (int i = 2, j = 0; i < 34; i++, j++)
            {
                RProp.RegValue[i] = (ushort)(data[j * 8] | (data[j * 8 + 1] << 8));
                GProp.RegValue[i] = (ushort)(data[j * 8 + 2] | (data[j * 8 + 3] << 8));
                BProp.RegValue[i] = (ushort)(data[j * 8 + 4] | (data[j * 8 + 5] << 8));
                VProp.RegValue[i] = (ushort)(data[j * 8 + 6] | (data[j * 8 + 7] << 8));
            }
            return true;
        }
        #endregion

        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipSM16380SHRGBVExtendProperty))
            {
                return false;
            }

            ChipSM16380SHRGBVExtendProperty tarChipObj = (ChipSM16380SHRGBVExtendProperty)obj;
            // Copies the four register sets in R, G, B, V order and stops at the first failure.
            // The gain table and GainMappingScale are not copied.
            return RProp.CopyTo(tarChipObj.RProp) && GProp.CopyTo(tarChipObj.GProp) &&
                   BProp.CopyTo(tarChipObj.BProp) && VProp.CopyTo(tarChipObj.VProp);
        }

        public override object Clone()
        {
            ChipSM16380SHRGBVExtendProperty clonedObj = new ChipSM16380SHRGBVExtendProperty();
            if (!CopyTo(clonedObj))
            {
                return null;
            }

            return clonedObj;
        }

        /// <summary>
        /// Writes fixed byte patterns and the maximum gamma into a parameter buffer. It needs at
        /// least 0x15E + 6 = 356 bytes, because the last pattern ends at index 355.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 0x15E + 6)
            {
                return false;
            }

            // Each call writes three low/high pairs, which is six bytes. For example, 0x8D fills
            // bytes 141 to 146.
            SetDefaultData(0x8D, data, 0xaa, 0x00);
            SetDefaultData(0xEA, data, 0xaa, 0x01);
            SetDefaultData(0xF5, data, 0x03, 0xF0);

            SetDefaultData(0x158, data, 0x55, 0x00);
            SetDefaultData(0x15E, data, 0x55, 0x01);

            // MaxGammaValue is stored little-endian in bytes 93 and 94.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            return true;
        }

        /// <summary>
        /// Writes lowVal and highVal alternately three times from addr. It does no bounds check of
        /// its own, so callers must provide a large enough buffer.
        /// </summary>
        public static void SetDefaultData(int addr, byte[] data, byte lowVal, byte highVal)
        {
            for (int i = 0; i < 3; i++)
            {
                data[addr++] = lowVal;
                data[addr++] = highVal;
            }
        }

        /// <summary>
        /// Only checks that the buffer is longer than 256 bytes and leaves scanProperty unchanged.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length <= 256)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置数据到默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Loads the R, G and B sets for registers 0 to 33. V is untouched apart from register
            // 3 below. Where three values are given, they are the red, green and blue words in
            // that order.
            SetRegDefaultValue(0, 0x0000);
            SetRegDefaultValue(1, 0x0000);
            SetRegDefaultValue(2, 0x023F);
            SetRegDefaultValue(3, 0x0300);
            SetRegDefaultValue(4, 0x0400);
            SetRegDefaultValue(5, 0x0500);
            SetRegDefaultValue(6, 0x0600);
            SetRegDefaultValue(7, 0x0748, 0x0749, 0x074A); 
            SetRegDefaultValue(8, 0x0800);
            SetRegDefaultValue(9, 0x0900);
            SetRegDefaultValue(10, 0x0A02);
            SetRegDefaultValue(11, 0x0B0C);
            SetRegDefaultValue(12, 0x0C08, 0x0C18, 0x0C30);
            SetRegDefaultValue(13, 0x0D00);
            SetRegDefaultValue(14, 0x0E05);
            SetRegDefaultValue(15, 0x0FC0);
            SetRegDefaultValue(16, 0x1000);
            SetRegDefaultValue(17, 0x1100);
            SetRegDefaultValue(18, 0x1200);
            SetRegDefaultValue(19, 0x1300);
            SetRegDefaultValue(20, 0x1414, 0x1422, 0x1432);
            SetRegDefaultValue(21, 0x1500);
            SetRegDefaultValue(22, 0x162F);
            SetRegDefaultValue(23, 0x1700);
            SetRegDefaultValue(24, 0x1803);
            SetRegDefaultValue(25, 0x1904, 0x1903, 0x1903);
            SetRegDefaultValue(26, 0x1A03, 0x1A01, 0x1A01);
            SetRegDefaultValue(27, 0x1B14);
            SetRegDefaultValue(28, 0x1C12, 0x1C8F, 0x1C8F);
            SetRegDefaultValue(29, 0x1D00);
            SetRegDefaultValue(30, 0x1E20);
            SetRegDefaultValue(31, 0x1F0C);
            SetRegDefaultValue(32, 0x2000);
            SetRegDefaultValue(33, 0x2201);

            // Gives the V set's CurrentCheckLevel field a value of 1, which reads as level 2.
            VProp.RegValue[3] = 0x0001;
        }

        /// <summary>
        /// Overwrites only registers 7, 12, 14, 20, 21 and 30 with an alternative set of values.
        /// Every other register keeps its current contents, so the result depends on what was
        /// loaded before.
        /// </summary>
        public void RestorDefaultValueTwo()
        {
            SetRegDefaultValue(7, 0x0740, 0x0741, 0x0743);
            SetRegDefaultValue(12, 0x0C80, 0x0C20, 0x0C08);
            SetRegDefaultValue(14, 0x0E00);
            SetRegDefaultValue(20, 0x1434, 0x1412, 0x1412);
            SetRegDefaultValue(21, 0x1520);
            SetRegDefaultValue(30, 0x1E10);
        }

        /// <summary>
        /// Writes the same word to R, G and B and leaves V unchanged.
        /// </summary>
        private void SetRegDefaultValue(int index, ushort val)
        {
            RProp.RegValue[index] = val;
            GProp.RegValue[index] = val;
            BProp.RegValue[index] = val;
        }

        /// <summary>
        /// Per-colour variant of the overload above; V is also left unchanged.
        /// </summary>
        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RProp.RegValue[index] = redRegValue;
            GProp.RegValue[index] = greenRegValue;
            BProp.RegValue[index] = blueRegValue;
        }

        #region ICurrentGainChip

        /// <summary>
        /// 红色通道电流增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Each colour gain maps directly to that channel's six-bit CurrentGain code.
                return RProp.CurrentGain;
            }
            set
            {
                // The int is narrowed to byte before it is written to the six-bit field.
                RProp.CurrentGain = (byte)value;
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GProp.CurrentGain;
            }
            set
            {
                GProp.CurrentGain = (byte)value;
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BProp.CurrentGain;
            }
            set
            {
                BProp.CurrentGain = (byte)value;
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                // VRedGain reaches the V register set's CurrentGain field.
                return VProp.CurrentGain;
            }
            set
            {
                VProp.CurrentGain = (byte)value;
            }
        }
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }
        [XmlIgnore]
        public int GainMappingScale
        {
            get;set;
        } 
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Returns a freshly built default table on every read. A table assigned through the
            // setter is stored for the lookup methods but never returned here.
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo tempData = new CurrentGainStepInfo();
            // 64 steps in four segments of 16, each segment doubling the gain. For example, step 0
            // is 0.125, 16 is 0.25, 32 is 0.5, 48 is 1.0 and 63 is 1.9375.
            tempData.TotalStep = 64;

            for (int i = 0; i < 64; i++)
            {
                var tempRegGain = new RegistorGainMapping()
                {
                    RegistorValue = i
                };
                // Within a segment the increment is the segment start divided by 16; the first
                // segment steps by 1/128.
                if (i < 16)
                    tempRegGain.CurrentGain = 0.125f + (i) * 0.0078125f;
                else if (i < 32)
                    tempRegGain.CurrentGain = 0.25f + (i - 16) * 0.015625f;
                else if (i < 48)
                    tempRegGain.CurrentGain = 0.5f + (i - 32) * 0.03125f;
                else
                    tempRegGain.CurrentGain = 1f + (i - 48) * 0.0625f;

                // The register value equals the step number, so a gain code 0 to 63 is also its
                // own key.
                tempData.GainStepMapping.Add(i, tempRegGain);
            }
            return tempData;
        }
        /// <summary>
        ///电流换算公式
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Equals 14400 * gain / resistance. For example, a gain of 1.0 and a resistance of
            // 1000 give 14.4.
            return 0.6F * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// Inverse of GetCurrentFromGain. For example, 14.4 with a resistance of 1000 gives about
        /// 1.0.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // 0.6*24*1000 = 14400
            return current * resitanceValue / 14400.001F;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // 默认：100% 
            defalutStep = 48;
            // Step 48 is gain 1.0 in the default table.
            var gain = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gain.RegistorValue;
            currentGain = gain.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step and register value are the same. Values outside 0 to 63 have no entry in the
            // default table.
            step = registorValue;
            var gain = this._currentGainStepInfo.GainStepMapping[step];
            currentGain = gain.CurrentGain;
        }
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table, both outputs stay 0.
            if (this._currentGainStepInfo != null)
            {
                var total = this._currentGainStepInfo.TotalStep;
                // Uses the first and last entries. The default table gives a minimum of 0.125 and
                // a maximum of 1.9375.
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[(total - 1)].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            return new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    // One special-group command whose data is the 272-byte block from
                    // GetSpecialGroupBytes. It therefore carries every register from 2 to 33, not
                    // only the gain fields.
                    Address = new ChipCommonData.RegisterAddress()
                    {
                          HightAddress = 0x1B00,
                          LowAddress =0x00
                    },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.SpecialGroup
                }
            };
        }
        /// <summary>
        /// Rounds a gray scale to the nearest RowScanGrayScale code using thresholds just above 64,
        /// 128 and 256. For example, 256 maps to 2 and 260 maps to 3.
        /// </summary>
        private byte GrayScaleValueToRegValue(ushort grayScale)
        {
            if (grayScale >= 260)
                return 3;
            if (grayScale >= 132)
                return 2;
            if (grayScale >= 68)
                return 1;
            return 0;
        }

        #endregion
    }
}
