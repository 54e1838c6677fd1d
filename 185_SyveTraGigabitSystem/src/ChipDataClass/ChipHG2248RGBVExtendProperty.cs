/*
 * Models the extended registers of one chip type as four 8-byte register groups, held in sixteen
 * 16-bit fields, plus an 8-word gain array that is sent as a separate 16-byte block. Most named
 * properties are bit-field views over those fields, so they add no state of their own. ToArray and
 * FromArray place the four groups at fixed offsets in a register image of at least 512 bytes, and
 * the command builders wrap the same bytes for sending. SetChipRegisterDefaultValue writes
 * hard-coded defaults and then overrides them from a text file for the current day, which it
 * creates if missing. CurrentGainStepInfo must be read before the step-lookup methods run.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Log;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{

    /// <summary>
    /// Register state lives only in the group fields, the CurrentGain fields and RegisterArray.
    /// Every other register property below reads or writes bits inside one of those fields, so
    /// writing such a property changes the bytes that the matching Get*GroupBytes call returns.
    /// </summary>
    [NeedReflect]
    public class ChipHG2248RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor, ISpecialGroupRegistor
    {
        #region 扩展参数===============RGBV==================================

        /// <summary>
        /// Sizes each group byte array and RegisterArray. It is the minimum length that the first
        /// two From*GroupBytes methods accept, and it also bounds the word index in
        /// dealWithDataGridViewRegistorList to 0..6.
        /// </summary>
        public const int REG_LENGTH = 8;    //register data length
        /// <summary>
        /// Length used when copying groups into and out of the full image. FromArray copies
        /// RegistorDataLen bytes and then parses them with the REG_LENGTH checks, so the two
        /// constants must stay equal.
        /// </summary>
        public const int RegistorDataLen = 8;

        #region FirstGroup==========================================
        /// <summary>
        /// Group one as four little-endian words: Red goes to bytes 0-1, Green to 2-3, Blue to 4-5
        /// and VRed to 6-7. VRedFirstReg1 also carries BEndBit in bits 7..0 and OpenGainConfig in
        /// bit 15.
        /// </summary>
        public ushort RedFirstReg1 { get; set; }
        public ushort GreenFirstReg1 { get; set; }
        public ushort BlueFirstReg1 { get; set; }
        public ushort VRedFirstReg1 { get; set; }

        /// <summary>
        /// Group two: RedFirstReg2 and GreenFirstReg2 are the whole-word Tall1 and Tall2.
        /// BlueFirstReg2 and VRedFirstReg2 each pack four 4-bit sequence fields, One..Four and
        /// Five..Eight, from the high nibble down.
        /// </summary>
        public ushort RedFirstReg2 { get; set; }
        public ushort GreenFirstReg2 { get; set; }
        public ushort BlueFirstReg2 { get; set; }
        public ushort VRedFirstReg2 { get; set; }

        /// <summary>
        /// Group three: RZ_T1H is in RedFirstReg3 bits 11..0, RZ_T0L in GreenFirstReg3 bits 11..0
        /// and RZ_T in BlueFirstReg3 bits 14..0. VRedFirstReg3 holds GroupLength in bits 7..0,
        /// OpenGain in bit 14 and Open_BTL in bit 15.
        /// </summary>
        public ushort RedFirstReg3 { get; set; }
        public ushort GreenFirstReg3 { get; set; }
        public ushort BlueFirstReg3 { get; set; }
        public ushort VRedFirstReg3 { get; set; }

        /// <summary>
        /// Group four packs eight byte-wide fields. RedFirstReg4 holds RedGainReg (low) and
        /// GreenGainReg (high), GreenFirstReg4 holds BlueGainReg and RStartBit, BlueFirstReg4 holds
        /// REndBit and GStartBit, and VRedFirstReg4 holds GEndBit and BStartBit.
        /// </summary>
        public ushort RedFirstReg4 { get; set; }
        public ushort GreenFirstReg4 { get; set; }
        public ushort BlueFirstReg4 { get; set; }
        public ushort VRedFirstReg4 { get; set; }

        /// <summary>
        /// VRedGain reads and writes VCurrentGain. RedGain, GreenGain and BlueGain keep their
        /// values in RegisterArray, not in these fields.
        /// </summary>
        public ushort RCurrentGain { get; set; }
        public ushort GCurrentGain { get; set; }
        public ushort BCurrentGain { get; set; }
        public ushort VCurrentGain { get; set; }

        public override bool IsUseNewModule { get { return true; } }

        /// <summary>
        /// 保存增益寄存器数据
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];

        #endregion===================================================================
        /// <summary>
        /// Sets only ChipType. The group fields stay zero until SetChipRegisterDefaultValue or
        /// FromArray fills them.
        /// </summary>
        public ChipHG2248RGBVExtendProperty()
        {
            // ChipType's string form also becomes part of the daily config file name in
            // SetChipRegisterDefaultValue.
            ChipType = new ChipType(385, false);
        }

        /// <summary>
        /// Returns false and changes nothing when obj is null or of another type. Otherwise it
        /// overwrites the target's sixteen group fields and returns true. Because the bit-field
        /// properties are stored inside those fields, they come across as well.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipHG2248RGBVExtendProperty))
            {
                return false;
            }
            ChipHG2248RGBVExtendProperty target = (ChipHG2248RGBVExtendProperty)obj;
            target.RedFirstReg1 = RedFirstReg1;
            target.GreenFirstReg1 = GreenFirstReg1;
            target.BlueFirstReg1 = BlueFirstReg1;
            target.VRedFirstReg1 = VRedFirstReg1;
            target.RedFirstReg2 = RedFirstReg2;
            target.GreenFirstReg2 = GreenFirstReg2;
            target.BlueFirstReg2 = BlueFirstReg2;
            target.VRedFirstReg2 = VRedFirstReg2;
            target.RedFirstReg3 = RedFirstReg3;
            target.GreenFirstReg3 = GreenFirstReg3;
            target.BlueFirstReg3 = BlueFirstReg3;
            target.VRedFirstReg3 = VRedFirstReg3;
            target.RedFirstReg4 = RedFirstReg4;
            target.GreenFirstReg4 = GreenFirstReg4;
            target.BlueFirstReg4 = BlueFirstReg4;
            target.VRedFirstReg4 = VRedFirstReg4;
            // Copies the array contents, so the copy and the source each keep their own
            // RegisterArray.
            target.RegisterArray = RegisterArray == null ? null : (ushort[])RegisterArray.Clone();
            return true;
        }

        /// <summary>
        /// Builds the copy through the constructor, so ChipType is set, then uses CopyTo for the
        /// register state. It returns null only if CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipHG2248RGBVExtendProperty obj = new ChipHG2248RGBVExtendProperty();
            if (CopyTo(obj))
            {
                return obj;
            }
            return null;
        }
        #endregion

        #region FirstGroup==========================================

        /// <summary>
        /// 1 &lt;&lt; 25 is 0x2000000. GroupCmdInfo shifts it right by 16 to get high address 0x200
        /// for every group command, and FirstStartIndex returns it unchanged.
        /// </summary>
        const int ScannerCMDRegistorStartIndex = 1 << 25;

        /// <summary>
        /// Each group reports 8 data bytes. FirstStartIndex is 0x2000000, while the other three
        /// groups report RegistorDataLen, which is 8.
        /// </summary>
        public int FirstDataLen { get { return RegistorDataLen; } }
        public int FirstStartIndex { get { return ScannerCMDRegistorStartIndex; } }
        /// <summary>
        /// Byte offset of group one in the image that ToArray and FromArray use, and also the low
        /// address of its command. The four offsets 0x71, 0x8d, 0xea and 0xf5 each span 8 bytes,
        /// and the spans do not overlap.
        /// </summary>
        public int FirstRegisterAddr { get { return 0x8d; } }
        /// <summary>
        /// Packs each word low byte first: RedFirstReg1 = 0x1234 gives data[0] = 0x34 and data[1] =
        /// 0x12. A new array is returned on each call.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] data = new byte[REG_LENGTH];
            data[0] = (byte)RedFirstReg1;
            data[1] = (byte)(RedFirstReg1 >> 8);
            data[2] = (byte)GreenFirstReg1;
            data[3] = (byte)(GreenFirstReg1 >> 8);
            data[4] = (byte)BlueFirstReg1;
            data[5] = (byte)(BlueFirstReg1 >> 8);
            data[6] = (byte)VRedFirstReg1;
            data[7] = (byte)(VRedFirstReg1 >> 8);
            return data;
        }
        /// <summary>
        /// Rebuilds each word as low byte plus high byte shifted left 8, so bytes 0x34, 0x12 give
        /// 0x1234. Null or short input returns false and leaves the fields unchanged. Bytes past
        /// index 7 are ignored.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < REG_LENGTH)
            { return false; }
            RedFirstReg1 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg1 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg1 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg1 = (ushort)(data[6] + (data[7] << 8));
            return true;
        }
        #endregion===================================================================

        #region SecondGroup==========================================
        public int SecondDataLen { get { return RegistorDataLen; } }
        public int SecondStartIndex { get { return 0 + RegistorDataLen * 1; } }
        /// <summary>
        /// Group two occupies bytes 0xea..0xf1 of the full image.
        /// </summary>
        public int SecondRegisterAddr { get { return 0xea; } }
        /// <summary>
        /// Uses the same layout as group one, built from the ...Reg2 words, so Tall1, Tall2 and the
        /// eight sequence nibbles are emitted through this array.
        /// </summary>
        public byte[] GetSecondGroupBytes()
        {
            byte[] data = new byte[REG_LENGTH];
            data[0] = (byte)RedFirstReg2;
            data[1] = (byte)(RedFirstReg2 >> 8);
            data[2] = (byte)GreenFirstReg2;
            data[3] = (byte)(GreenFirstReg2 >> 8);
            data[4] = (byte)BlueFirstReg2;
            data[5] = (byte)(BlueFirstReg2 >> 8);
            data[6] = (byte)VRedFirstReg2;
            data[7] = (byte)(VRedFirstReg2 >> 8);
            return data;
        }
        /// <summary>
        /// Null or fewer than 8 bytes returns false without touching the fields. Otherwise it
        /// overwrites all four ...Reg2 words, and with them Tall1, Tall2 and One..Eight.
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < REG_LENGTH)
            { return false; }
            RedFirstReg2 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg2 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg2 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg2 = (ushort)(data[6] + (data[7] << 8));
            return true;
        }
        #endregion===================================================================

        #region ThirdGroup==========================================
        public int ThirdDataLen { get { return RegistorDataLen; } }
        public int ThirdDataStartIndex { get { return RegistorDataLen; } }
        /// <summary>
        /// 0x71 is the lowest group offset, so group three sits above byte 0x23, which ToArray also
        /// writes.
        /// </summary>
        public int ThirdRegisterAddr { get { return 0x71; } }
        /// <summary>
        /// Carries RZ_T1H, RZ_T0L, RZ_T, GroupLength, OpenGain and Open_BTL, in the same
        /// little-endian layout as the other groups.
        /// </summary>
        public byte[] GetThirdGroupBytes()
        {
            byte[] data = new byte[REG_LENGTH];
            data[0] = (byte)RedFirstReg3;
            data[1] = (byte)(RedFirstReg3 >> 8);
            data[2] = (byte)GreenFirstReg3;
            data[3] = (byte)(GreenFirstReg3 >> 8);
            data[4] = (byte)BlueFirstReg3;
            data[5] = (byte)(BlueFirstReg3 >> 8);
            data[6] = (byte)VRedFirstReg3;
            data[7] = (byte)(VRedFirstReg3 >> 8);
            return data;
        }
        /// <summary>
        /// Returns false for null. Otherwise it reads indexes 0 to 7, so the caller must supply at
        /// least 8 bytes, as FromArray does.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            { return false; }
            RedFirstReg3 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg3 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg3 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg3 = (ushort)(data[6] + (data[7] << 8));
            return true;
        }
        #endregion===================================================================

        #region FourthGroup==========================================
        public int FourthDataLen { get { return RegistorDataLen; } }
        public int FourthStartIndex { get { return RegistorDataLen; } }
        /// <summary>
        /// Group four occupies bytes 0xf5..0xfc, the highest group range, which ends well inside
        /// the 512-byte minimum image.
        /// </summary>
        public int FourthRegisterAddr { get { return 0xf5; } }
        /// <summary>
        /// Carries the gain register values and the start and end bit numbers that RedGain,
        /// GreenGain, BlueGain and CreateDefineCurrentGainStepInfo depend on.
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            byte[] data = new byte[REG_LENGTH];
            data[0] = (byte)RedFirstReg4;
            data[1] = (byte)(RedFirstReg4 >> 8);
            data[2] = (byte)GreenFirstReg4;
            data[3] = (byte)(GreenFirstReg4 >> 8);
            data[4] = (byte)BlueFirstReg4;
            data[5] = (byte)(BlueFirstReg4 >> 8);
            data[6] = (byte)VRedFirstReg4;
            data[7] = (byte)(VRedFirstReg4 >> 8);
            return data;
        }
        /// <summary>
        /// The caller must supply 8 bytes, as for group three. Loading this group, and group one
        /// for BEndBit, changes where RedGain, GreenGain and BlueGain look in RegisterArray.
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null)
            { return false; }
            RedFirstReg4 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg4 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg4 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg4 = (ushort)(data[6] + (data[7] << 8));
            return true;
        }
        #endregion===================================================================

        #region 电流调节相关属性
        /// <summary>
        /// 设置红色增益
        /// </summary>
        [XmlIgnore]
        public ushort RedGain
        {
            get
            {
                // The bit range comes from RStartBit and REndBit, so changing those moves where
                // RedGain reads and writes. With the config file's values 4 and 10, RedGain is
                // bits 10..4 of RegisterArray[0], range 0 to 127.
                return GetGain(RStartBit, REndBit);
            }
            set
            {
                SetGain(RStartBit, REndBit, value);
            }
        }
        /// <summary>
        /// 设置绿色增益
        /// </summary>
        [XmlIgnore]
        public ushort GreenGain
        {
            get
            {
                // With the config file's GStartBit 11 and GEndBit 12, GreenGain is bits 12..11 of
                // RegisterArray[0], range 0 to 3.
                return GetGain(GStartBit, GEndBit);
            }
            set
            {
                SetGain(GStartBit, GEndBit, value);
            }
        }
        /// <summary>
        /// 设置蓝色增益
        /// </summary>
        [XmlIgnore]
        public ushort BlueGain
        {
            get
            {
                // The config file's BStartBit 15 and BEndBit 15 make BlueGain the single top bit
                // of RegisterArray[0], so it is 0 or 1.
                return GetGain(BStartBit, BEndBit);
            }
            set
            {
                SetGain(BStartBit, BEndBit, value);
            }
        }

        /// <summary>
        /// 根据具体的位域设置对应的增益
        /// </summary>
        /// <param name="channelStartBit"></param>
        /// <param name="channelEndBit"></param>
        /// <param name="value"></param>
        private void SetGain(ushort channelStartBit, ushort channelEndBit, ushort value)
        {
            // Bit numbers count across the whole array at 16 per word, so bit / 16 is the word
            // index and the remainder is the position inside that word. For example, bit 20 is
            // word 1, position 4.
            int startIndex = channelStartBit / 16;
            int endIndex = channelEndBit / 16;
            if (endIndex != startIndex)
            {
                // Word indexes from 3 upward are shifted one higher. A field starting at bit 48 is
                // therefore written into RegisterArray[4], and word 3 is never written by SetGain.
                if (startIndex >= 3)
                {
                    startIndex++;
                }
                // The low part fills the first word from the start position up to bit 15. For any
                // end bit of 16 or more, the Find16MultipleMinusOne expression works out to 15.
                // Example with start 12 and end 19: bits 15..12 of word 0 receive the value.
                RegisterArray[startIndex] = UShortOperation.SetBitsValue(RegisterArray[startIndex], (byte)(Find16MultipleMinusOne(channelEndBit) - (Find16MultipleMinusOne(channelEndBit) / 16) * 16), (byte)(channelStartBit - (channelStartBit / 16) * 16), value);
                // Number of bits placed in the first word: for start 12 this is 15 − 12 + 1 = 4.
                ushort in16LOffset = (ushort)(Find16MultipleMinusOne(channelEndBit) - (Find16MultipleMinusOne(channelEndBit) / 16) * 16 - (channelStartBit - (channelStartBit / 16) * 16) + 1);
                // Mask as wide as the channel: 19 − 12 + 1 = 8 bits gives 255.
                ushort gainValue = (ushort)(Math.Pow(2, (channelEndBit - channelStartBit + 1)) - 1);
                // The remaining high bits go into bits end % 16 down to 0 of the next word.
                // FindClosestTo16Multiple always returns a multiple of 16, so its % 16 is 0. For
                // start 12, end 19 and value 0xAB, (0xAB & 255) >> 4 = 0x0A lands in bits 3..0 of
                // word 1.
                RegisterArray[startIndex + 1] = UShortOperation.SetBitsValue(RegisterArray[startIndex + 1], (byte)(channelEndBit - (channelEndBit / 16) * 16), (byte)(FindClosestTo16Multiple(channelEndBit) % 16), (ushort)((gainValue & value) >> in16LOffset));
            }
            else
            {
                if (startIndex >= 3)
                {
                    startIndex++;
                }
                // Whole field inside one word: with RStartBit 4 and REndBit 10 this writes the
                // value into bits 10..4 of RegisterArray[0].
                RegisterArray[startIndex] = UShortOperation.SetBitsValue(RegisterArray[startIndex], (byte)(channelEndBit - (channelEndBit / 16) * 16), (byte)(channelStartBit - (channelStartBit / 16) * 16), value);
            }
        }

        /// <summary>
        /// 根据具体的位域获取指定的增益
        /// </summary>
        /// <param name="channelStartBit"></param>
        /// <param name="channelEndBit"></param>
        /// <returns></returns>
        private ushort GetGain(ushort channelStartBit, ushort channelEndBit)
        {
            // Splits the absolute bit numbers into word index and in-word position, the same way
            // SetGain does.
            int startIndex = channelStartBit / 16;
            int endIndex = channelEndBit / 16;
            int startBitInRegister = channelStartBit % 16;
            int endBitInRegister = channelEndBit % 16;
            ushort value = 0;
            if (endIndex != startIndex)
            {
                if ((channelEndBit - channelStartBit + 1) / 16 == 3)
                {
                    startIndex = startIndex + 1;
                }
                value = (ushort)(UShortOperation.GetBitsValue(RegisterArray[startIndex], 15, (byte)(startBitInRegister)) << startBitInRegister);
                value |= (ushort)(UShortOperation.GetBitsValue(RegisterArray[startIndex + 1], (byte)endBitInRegister, 0) << (16 - startBitInRegister));
            }
            else
            {
                // Single-word read: with bits 4..10 and RegisterArray[0] = 0x07F0, this returns
                // bits 10..4, which is 0x7F = 127.
                value = (UShortOperation.GetBitsValue(RegisterArray[startIndex], (byte)endBitInRegister, (byte)startBitInRegister));
            }
            // Trims the result to the channel width, 2^(end − start + 1) − 1; for bits 4..10 the
            // mask is 127.
            value &= (ushort)((1 << (channelEndBit - channelStartBit + 1)) - 1);
            return value;
        }

        /// <summary>
        /// 找到离int类型的number最近的16的倍数
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static int FindClosestTo16Multiple(int number)
        {
            // 计算当前数字与16的倍数之间的差值
            int lowerMultiple = (number / 16) * 16;
            // For 19 the lower multiple is 16 and the upper is 32, at distances 3 and 13, so the
            // result is 16.
            int upperMultiple = lowerMultiple + 16;

            // 计算当前数字与两个相邻的16倍数之间的距离
            int distToLower = Math.Abs(number - lowerMultiple);
            // A tie goes to the lower multiple: 24 returns 16 and 25 returns 32. Whichever is
            // chosen, the result is a multiple of 16.
            int distToUpper = Math.Abs(number - upperMultiple);

            // 返回距离较近的16的倍数
            return distToLower <= distToUpper ? lowerMultiple : upperMultiple;
        }

        /// <summary>
        /// Returns the largest multiple of 16 not above number, minus one: 19 gives 15, 35 gives
        /// 31, and any value from 0 to 15 gives −1.
        /// </summary>
        public static int Find16MultipleMinusOne(int number)
        {
            int multiple = (number / 16) * 16;

            return multiple - 1;
        }
        /// <summary>
        /// 设置V红增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                // VRedGain is a view over VCurrentGain, not over RegisterArray or any group
                // register.
                return VCurrentGain;
            }
            set
            {
                // The int is cast to ushort, so only values from 0 to 65535 fit the field.
                VCurrentGain = (ushort)value;
            }
        }

        /// <summary>
        /// 是否需要读取配置后在设置电流增益
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片增益的数值映射
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale { get; set; }

        /// <summary>
        /// 芯片档位信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo { get { _currentGainStepInfo = CreateDefineCurrentGainStepInfo(); return _currentGainStepInfo; } set { _currentGainStepInfo = value; } }

        /// <summary>
        /// Assigned only by the CurrentGainStepInfo getter or setter, and each getter call rebuilds
        /// the table from the current RStartBit and REndBit. GetDefaultGain and GetStepCurrentGain
        /// dereference this field without a null check, so CurrentGainStepInfo must be read or set
        /// first. GetGainRange returns 0 and 0 while the field is null.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;


        /// <summary>
        /// Builds one step per value of the red bit field. With RStartBit 4 and REndBit 10,
        /// TotalStep is 2^7 = 128, and step i maps register value i to gain i / 127, so step 0 is 0
        /// and step 127 is 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = (int)Math.Pow(2, REndBit - RStartBit + 1);

            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = i;
                // The float division keeps the gain fractional: step 27 of 128 gives 27 / 127 ≈
                // 0.2126.
                registorGainMapping.CurrentGain = (float)i / (stepInfo.TotalStep - 1);
                stepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            return stepInfo;
        }


        /// <summary>
        /// 根据增益获取电流大小
        /// </summary>
        /// <param name="currentGain">当前设置的增益</param>
        /// <returns>返回电流大小,单位mA</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            //该芯片的RGB现阶段都是共用这一个参数，所以这里采用了红色的术语
            float A = 0;
            // The constants multiply to 0.6 × 24 × 1000 = 14400, so the result is 14400 × gain /
            // resistance. Gain 0.5 with resistance 1000 gives 7.2. A resistance of zero gives an
            // infinite or NaN float rather than an exception.
            A = (0.6f * currentGain) * 24 * 1000 / resitanceValue;
            return A;
        }
        /// <summary>
        /// 根据具体的电流大小获取要设置的增益比例
        /// </summary>
        /// <param name="current">电流大小,单位是mA</param>
        /// <returns>返回对应的增益比例</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            //该芯片的RGB现阶段都是共用这一个参数，所以这里采用了红色的术语
            float RedCurrentGain = 0;
            // Inverse of GetCurrentFromGain, dividing by 14400.001: 7.2 at resistance 1000 gives
            // about 0.5. The result is not clamped to the 0..1 range of the step table.
            RedCurrentGain = current * resitanceValue / 14400.001f;
            return RedCurrentGain;
        }

        /// <summary>
        /// Reads step 27 from the table built by the last CurrentGainStepInfo read, so that table
        /// needs more than 27 steps, meaning the red field must be at least 5 bits wide. With the
        /// config file's 7-bit field this gives register value 27 and gain ≈ 0.2126.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            defalutStep = 27;
            RegistorGainMapping red = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = red.RegistorValue;
            currentGain = red.CurrentGain;
        }

        /// <summary>
        /// Uses the register value directly as the step, because step i maps to register value i.
        /// Values above the top step are clamped: 200 with 128 steps becomes 127, whose gain is
        /// 1.0.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }
        /// <summary>
        /// 返回最大的增益和最小的增益
        /// </summary>
        /// <param name="maxGain">最大增益</param>
        /// <param name="minGain">最小增益</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // Once the table exists, the minimum is step 0 and the maximum is the last step. For
            // any table of two or more steps these are 0 and 1.0.
            if (_currentGainStepInfo != null)
            {
                var total = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[total - 1].CurrentGain;
            }
        }



        /// <summary>
        /// 获取用于发送当前电流增益的命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single command carries the whole 16-byte RegisterArray block, so changing one
            // channel's gain resends all eight words. High address 0x1B00 with low address 0 is
            // SpecialRegisterAddr 0x1B000000 split into 16-bit halves.
            List<RegisterCmdInfo> cmdInfos = new List<RegisterCmdInfo>()
            {
               new RegisterCmdInfo
                {
                    Address = new RegisterAddress { HightAddress = 0x1B00, LowAddress = 0},
                    RegisterData = GetSpecialGroupBytes(), RegisterType = RegisterGroupType.SpecialGroup
                }
            };
            return cmdInfos;
        }
        #endregion

        #region PropertyArrayConvert===============================
        /// <summary>
        /// Needs an image of at least 512 bytes. Each group's 8 bytes are copied out at that
        /// group's register offset into a temporary array and then parsed. RegisterArray and
        /// scanProperty are not touched, and the method returns true once the length check passes.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 512)
            { return false; }
            byte[] firstGroup = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, firstGroup, 0, RegistorDataLen);
            FromFirstGroupBytes(firstGroup);
            byte[] secondGroup = new byte[RegistorDataLen];
            Array.Copy(data, SecondRegisterAddr, secondGroup, 0, RegistorDataLen);
            FromSecondGroupBytes(secondGroup);
            byte[] thirdGroup = new byte[RegistorDataLen];
            Array.Copy(data, ThirdRegisterAddr, thirdGroup, 0, RegistorDataLen);
            FromThirdGroupBytes(thirdGroup);
            byte[] fourthGroup = new byte[RegistorDataLen];
            Array.Copy(data, FourthRegisterAddr, fourthGroup, 0, RegistorDataLen);
            FromFourthGroupBytes(fourthGroup);
            return true;
        }

        /// <summary>
        /// Writes only byte 0x23 and the four 8-byte group ranges, leaving the rest of the caller's
        /// image as it was. The ranges do not overlap, so the order of the four copies does not
        /// matter. RegisterArray is not part of this image; it is sent through
        /// GetCurrentGainSendCmds.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 512)
            { return false; }
            //==============================================================================
            #region 设置软件中需要设置的寄存器
            data[0x23] = 0x0F;//清空寄存器锁,不然只能读不能设置
            #endregion

            // Each Get*GroupBytes returns a new 8-byte array, so every copy writes exactly 8 bytes
            // at its group offset, for example 0x8d..0x94 for group one.
            byte[] groupdata = GetFirstGroupBytes();
            if (groupdata != null && groupdata.Length != 0)
            {
                Array.Copy(groupdata, 0, data, FirstRegisterAddr, groupdata.Length);
            }
            groupdata = GetSecondGroupBytes();
            if (groupdata != null && groupdata.Length != 0)
            {
                Array.Copy(groupdata, 0, data, SecondRegisterAddr, groupdata.Length);
            }
            groupdata = GetThirdGroupBytes();
            if (groupdata != null && groupdata.Length != 0)
            {
                Array.Copy(groupdata, 0, data, ThirdRegisterAddr, groupdata.Length);
            }
            groupdata = GetFourthGroupBytes();
            if (groupdata != null && groupdata.Length != 0)
            {
                Array.Copy(groupdata, 0, data, FourthRegisterAddr, groupdata.Length);
            }
            return true;
        }
        #endregion

        #region 各属性默认值

        /// <summary>
        /// Works in two stages: hard-coded values for the four groups, then LoadConfigFromFile,
        /// which overrides the fields named in the file. The file step must stay last for its
        /// values to win. VRedFirstReg3 and RegisterArray get no hard-coded value here.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            #region Group1===============================
            RedFirstReg1 = 5;
            GreenFirstReg1 = 5;
            BlueFirstReg1 = 5;
            // 15 sets BEndBit to 15 and leaves OpenGainConfig, bit 15, clear.
            VRedFirstReg1 = 15;
            #endregion
            #region Group2=============================== 
            RedFirstReg2 = 0;
            GreenFirstReg2 = 0;
            // (1 << 14) − 1 = 0x3FFF, so the nibbles One..Four become 3, F, F, F.
            BlueFirstReg2 = ((1 << 14) - 1);
            // Five..Eight all become 0xF.
            VRedFirstReg2 = 0xFFFF;
            #endregion
            #region Group3=============================== 
            // Gives RZ_T1H 104, RZ_T0L 52 and RZ_T 156, which match the T1H, T0L and T0H lines of
            // the default file.
            RedFirstReg3 = 104; //R组0码高电平宽度
            GreenFirstReg3 = 52;//G组0码低电平宽度
            BlueFirstReg3 = 156;//RZ_T
            #endregion
            #region Group4===============================
            RedFirstReg4 = 0;
            GreenFirstReg4 = 0;
            // (1 << 10) | 3 = 0x0403, so REndBit is 3 and GStartBit is 4. With RStartBit 0 from
            // GreenFirstReg4, red covers bits 0..3 until the file changes it.
            BlueFirstReg4 = ((1 << 10) | 3);
            // (1 << 11) | 7 = 0x0807, so GEndBit is 7 and BStartBit is 8. Green therefore covers
            // bits 4..7 and blue, with BEndBit 15, covers bits 8..15.
            VRedFirstReg4 = ((1 << 11) | 7);


            // One file per chip type and day: the name is ChipType's string form plus the current
            // date as yyyyMMdd. On a day with no file a fresh default file is created, and files
            // from earlier days are not read.
            string filename = string.Format("{0}_{1:yyyyMMdd}.txt", ChipType, DateTime.Now);
            // The folder sits under the application base directory.
            string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RZV2ConfigFile", filename);
            LoadConfigFromFile(filePath);
            #endregion
        }

        /// <summary>
        /// Each line has the form name: value. Splitting on ':' takes the text before the first
        /// colon as the name and the text up to any second colon as the value, both trimmed. Lines
        /// without a colon are skipped. When two lines set the same field, the later one wins.
        /// Parse exceptions are not caught, so fields already set keep their new values and the
        /// exception leaves SetChipRegisterDefaultValue.
        /// </summary>
        private void LoadConfigFromFile(string filePath)
        {
            string path = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // CreateDefaultConfigFile only logs when it fails; in that case the file is still
            // missing and the StreamReader below throws.
            if (!File.Exists(filePath))
            {
                CreateDefaultConfigFile(filePath);
            }

            #region 读取Txt赋值===============================
            using (var reader = new StreamReader(filePath))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(new char[] { ':' });
                    if (parts.Length < 2)
                    {
                        continue;
                    }
                    string name = parts[0].Trim();
                    string value = parts[1].Trim();
                    switch (name)
                    {
                        case "T1H":
                            // decimal.Parse followed by a ushort cast keeps the integer part, so
                            // "104.9" gives 104. Values that truncate outside 0..65535 throw
                            // OverflowException.
                            SetExportExtendT1HVal((ushort)decimal.Parse(value));
                            break;
                        case "T0L":
                            SetExportExtendT0LVal((ushort)decimal.Parse(value));
                            break;
                        default:
                            // Every other name goes to SetExtendPropVal, including names that no
                            // case handles. Names that match nothing there end up ignored in
                            // dealWithDataGridViewRegistorList.
                            SetExtendPropVal(name, value);
                            break;
                    }
                }
            }
            #endregion

        }
        /// <summary>
        /// 创建初始化配置
        /// </summary>
        /// <param name="filePath"></param>
        public static void CreateDefaultConfigFile(string filePath)
        {
            // Writes the built-in defaults in the name: value form that LoadConfigFromFile reads.
            // Any exception, from creating the directory or writing the file, is logged and
            // swallowed, so callers get no failure signal.
            try
            {
                string path = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                StringBuilder str = new StringBuilder();
                // ChipCode, ChipName, Color, Dot, numericUpDownBaudRate, OneSymbolPeriod, T1L and
                // ZeroSymbolPeriod match no case on load and change no field.
                str.AppendLine("ChipCode: 385");
                str.AppendLine("ChipName: CommonRZCChipV2");
                str.AppendLine("Color: 3");
                str.AppendLine("Dot: 16");
                // RZ_T is set twice, by this line and by the T0H line below. T0H comes later in
                // the file, so its value wins.
                str.AppendLine("comboxBaudRateRZ_T: 156");
                str.AppendLine("numericUpDownBaudRate: 156");
                str.AppendLine("isOpenBaudRate: False");
                str.AppendLine("OneSymbolPeriod: 156");
                str.AppendLine("T1H: 104");
                str.AppendLine("T1L: 0");
                str.AppendLine("ZeroSymbolPeriod: 156");
                str.AppendLine("T0H: 156");
                str.AppendLine("T0L: 52");
                str.AppendLine("numericUpDown_TAll1: 9");
                str.AppendLine("numericUpDown_TAll2: 10");
                str.AppendLine("numericUpDown_groupLen: 96");
                // The sequence values are read as hexadecimal. After loading, BlueFirstReg2 is
                // 0xABC4 and VRedFirstReg2 is 0x6FFC.
                str.AppendLine("DataSeqTextBox_one: A");
                str.AppendLine("DataSeqTextBox_two: B");
                str.AppendLine("DataSeqTextBox_three: C");
                str.AppendLine("DataSeqTextBox_four: 4");
                str.AppendLine("DataSeqTextBox_five: 6");
                str.AppendLine("DataSeqTextBox_six: F");
                str.AppendLine("DataSeqTextBox_seven: F");
                str.AppendLine("DataSeqTextBox_eight: C");
                // Read with int.Parse and compared to 1; any other number clears OpenGainConfig.
                str.AppendLine("isOpenCurrentConfig: 1");
                // After these lines load, RedFirstReg4 = 0x0310, GreenFirstReg4 = 0x0401,
                // BlueFirstReg4 = 0x0B0A and VRedFirstReg4 = 0x0F0C, which puts red in bits 4..10,
                // green in 11..12 and blue in 15.
                str.AppendLine("numericUpDown_RedGainReg: 16");
                str.AppendLine("numericUpDown_GreenGainReg: 3");
                str.AppendLine("numericUpDown_BlueGainReg: 1");
                str.AppendLine("numericUpDown_REndBit: 10");
                str.AppendLine("numericUpDown_GEndBit: 12");
                str.AppendLine("numericUpDown_BEndBit: 15");
                str.AppendLine("numericUpDown_RStartBit: 4");
                str.AppendLine("numericUpDown_GStartBit: 11");
                str.AppendLine("numericUpDown_BStartBit: 15");
                // These hex byte pairs fill RegisterArray words 0, 1, 2, 4, 5 and 6; word 1, for
                // example, becomes 0x2A37. Words 3 and 7 keep their previous values.
                str.AppendLine("dataGridView_RegistorList_0_HighByte: 99");
                str.AppendLine("dataGridView_RegistorList_0_LowByte: 0F");
                str.AppendLine("dataGridView_RegistorList_1_HighByte: 2A");
                str.AppendLine("dataGridView_RegistorList_1_LowByte: 37");
                str.AppendLine("dataGridView_RegistorList_2_HighByte: D8");
                str.AppendLine("dataGridView_RegistorList_2_LowByte: 24");
                str.AppendLine("dataGridView_RegistorList_4_HighByte: FB");
                str.AppendLine("dataGridView_RegistorList_4_LowByte: 74");
                str.AppendLine("dataGridView_RegistorList_5_HighByte: 11");
                str.AppendLine("dataGridView_RegistorList_5_LowByte: 22");
                str.AppendLine("dataGridView_RegistorList_6_HighByte: 44");
                str.AppendLine("dataGridView_RegistorList_6_LowByte: 33");
                File.WriteAllText(filePath, str.ToString());
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("创建DefaultConfigFile失败异常 >> " + ex.Message);
            }

        }
        /// <summary>
        /// 导出配置，T1h
        /// </summary>
        /// <param name="T1h"></param>
        public void SetExportExtendT1HVal(ushort T1h)
        {
            RZ_T1H = T1h;
        }
        /// <summary>
        /// 导出配置，T0l
        /// </summary>
        /// <param name="T0l"></param>
        public void SetExportExtendT0LVal(ushort T0l)
        {
            RZ_T0L = T0l;
        }

        /// <summary>
        /// 导出配置，其他
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetExtendPropVal(string key, string value)
        {
            // Numeric fields use decimal.Parse with a ushort cast. The eight sequence fields use
            // base-16 Convert.ToInt32, so "A" gives 10. isOpenBaudRate uses Convert.ToBoolean,
            // which accepts True or False in any letter case.
            switch (key)
            {
                case "comboxBaudRateRZ_T":
                    // A ushort cast, like the other numeric keys.
                    RZ_T = (ushort)decimal.Parse(value);
                    break;
                case "isOpenBaudRate":
                    Open_BTL = Convert.ToBoolean(value);
                    break;
                case "T0H":
                    // Writes the same RZ_T field as comboxBaudRateRZ_T, so whichever of the two
                    // keys appears later in the file decides the value.
                    RZ_T = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_TAll1":
                    Tall1 = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_TAll2":
                    Tall2 = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_groupLen":
                    GroupLength = (ushort)decimal.Parse(value);
                    break;
                case "DataSeqTextBox_one":
                    One = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_two":
                    Two = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_three":
                    Three = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_four":
                    Four = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_five":
                    Five = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_six":
                    Six = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_seven":
                    Seven = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_eight":
                    Eight = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "isOpenCurrentConfig":
                    // Any integer other than 1 gives false; non-numeric text throws
                    // FormatException.
                    OpenGainConfig = int.Parse(value) == 1;
                    break;
                case "numericUpDown_RedGainReg":
                    RedGainReg = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_GreenGainReg":
                    GreenGainReg = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_BlueGainReg":
                    BlueGainReg = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_REndBit":
                    REndBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_GEndBit":
                    GEndBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_BEndBit":
                    BEndBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_RStartBit":
                    RStartBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_GStartBit":
                    GStartBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_BStartBit":
                    BStartBit = (ushort)decimal.Parse(value);
                    break;
                default:
                    // Names not listed above arrive here. Only the dataGridView_RegistorList_ ones
                    // change anything.
                    dealWithDataGridViewRegistorList(key, value);
                    break;
            }
        }

        /// <summary>
        /// 解析dataGridView_RegistorList_ 开头
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void dealWithDataGridViewRegistorList(string key, string value)
        {
            // 解析带有后缀的键名
            if (key.StartsWith("dataGridView_RegistorList_"))
            {
                // "dataGridView_RegistorList_1_HighByte" splits into dataGridView, RegistorList, 1
                // and HighByte, so parts[2] is the word index and parts[3] names the half. A key
                // with fewer than four parts, or a non-numeric index, throws.
                string[] parts = key.Split(new char[] { '_' });
                int suffix = int.Parse(parts[2]);
                string byteType = parts[3];

                // 确保后缀在有效范围内
                if (suffix >= 0 && suffix < REG_LENGTH - 1)
                {
                    // REG_LENGTH − 1 is 7, so only indexes 0 to 6 pass; word 7 is never set here,
                    // and other indexes are skipped silently.
                    int highByteValue = 0;
                    int lowByteValue = 0;

                    // 根据 byteType 设置相应的值
                    // 获取当前寄存器值
                    ushort registerValue = RegisterArray[suffix];
                    // Only "HighByte" or "LowByte" with a non-empty value changes the word, and
                    // the other half is kept from registerValue. A word at 0 becomes 0x2A00 after
                    // HighByte 2A, then 0x2A37 after LowByte 37.
                    if (byteType == "HighByte" && !string.IsNullOrEmpty(value))
                    {
                        highByteValue = Convert.ToInt32(value, 16);
                        // 设置高8位
                        RegisterArray[suffix] = (ushort)(((highByteValue & 0xFF) << 8) | (registerValue & 0xFF));
                    }
                    else if (byteType == "LowByte" && !string.IsNullOrEmpty(value))
                    {
                        lowByteValue = Convert.ToInt32(value, 16);
                        // 设置低8位
                        RegisterArray[suffix] = (ushort)((registerValue & 0xFF00) | (lowByteValue & 0xFF));
                    }
                }
            }
        }

        #region T扩展参数

        /// <summary>
        /// Bits 7..0 of VRedFirstReg3, range 0 to 255; the default file sets 96. OpenGain and
        /// Open_BTL share this word.
        /// </summary>
        public ushort GroupLength
        {
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg3, 7, 0);
                return (ushort)val;
            }
            set
            {
                VRedFirstReg3 = UShortOperation.SetBitsValue(VRedFirstReg3, 7, 0, value);
            }

        }
        #region Tall
        /// <summary>
        /// Covers all 16 bits of GreenFirstReg2, so it is the whole word.
        /// </summary>
        public ushort Tall2
        {
            get
            {
                int val = UShortOperation.GetBitsValue(GreenFirstReg2, 15, 0);
                return (ushort)val;
            }
            set
            {
                GreenFirstReg2 = UShortOperation.SetBitsValue(GreenFirstReg2, 15, 0, value);
            }
        }

        /// <summary>
        /// Covers all 16 bits of RedFirstReg2; the default file's 9 makes RedFirstReg2 equal 9.
        /// </summary>
        public ushort Tall1
        {
            get
            {
                int val = UShortOperation.GetBitsValue(RedFirstReg2, 15, 0);
                return (ushort)val;
            }
            set
            {
                RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 15, 0, value);
            }
        }
        #endregion
        #region 数据序列
        /// <summary>
        /// The eight sequence fields run from the high nibble to the low one: One..Four in
        /// BlueFirstReg2, Five..Eight in VRedFirstReg2.
        /// </summary>
        public ushort One
        {
            get
            {
                int val = UShortOperation.GetBitsValue(BlueFirstReg2, 15, 12);
                return (ushort)val;
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 15, 12, value);
            }
        }

        public ushort Two
        {
            get
            {
                int val = UShortOperation.GetBitsValue(BlueFirstReg2, 11, 8);
                return (ushort)val;
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 11, 8, value);
            }
        }

        public ushort Three
        {
            get
            {
                int val = UShortOperation.GetBitsValue(BlueFirstReg2, 7, 4);
                return (ushort)val;
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 7, 4, value);
            }
        }

        public ushort Four
        {
            get
            {
                int val = UShortOperation.GetBitsValue(BlueFirstReg2, 3, 0);
                return (ushort)val;
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 3, 0, value);
            }
        }

        public ushort Five
        {
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg2, 15, 12);
                return (ushort)val;
            }
            set
            {
                VRedFirstReg2 = UShortOperation.SetBitsValue(VRedFirstReg2, 15, 12, value);
            }
        }

        public ushort Six
        {
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg2, 11, 8);
                return (ushort)val;
            }
            set
            {
                VRedFirstReg2 = UShortOperation.SetBitsValue(VRedFirstReg2, 11, 8, value);
            }
        }

        public ushort Seven
        {
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg2, 7, 4);
                return (ushort)val;
            }
            set
            {
                VRedFirstReg2 = UShortOperation.SetBitsValue(VRedFirstReg2, 7, 4, value);
            }
        }

        public ushort Eight
        {
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg2, 3, 0);
                return (ushort)val;
            }
            set
            {
                VRedFirstReg2 = UShortOperation.SetBitsValue(VRedFirstReg2, 3, 0, value);
            }
        }
        #endregion




        /// <summary>
        /// Bit 14 of VRedFirstReg3. Any nonzero read counts as true. Neither the defaults nor the
        /// file set it, so it keeps whatever FromArray or earlier writes left.
        /// </summary>
        public bool OpenGain
        {
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg3, 14, 14);
                return val > 0;
            }
            set
            {
                VRedFirstReg3 = UShortOperation.SetBitsValue(VRedFirstReg3, 14, 14, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// GainCfg_enable 增益配置位置的区域使能   0:区域配置值和默认值均不生效  1:区域配置值生效，default配置值不生效
        /// </summary>
        public bool OpenGainConfig
        {
            // Top bit of VRedFirstReg1, whose low byte is BEndBit. The default file's
            // isOpenCurrentConfig 1 makes VRedFirstReg1 0x800F.
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg1, 15, 15);
                return val > 0;
            }
            set
            {
                VRedFirstReg1 = UShortOperation.SetBitsValue(VRedFirstReg1, 15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 增益调整寄存器：共有8个用于区域划分的增益调整，每个区域的增益范围是0~4;
        /// 增益调整的寄存器是从低位置高  R1,R2,R3....V1,V2,V3.....默认值都是4,若需要调整增益，可设置不同的增益范围来调节电流;需保持GainCfg_en为1
        /// </summary>
        public ushort RedGainReg
        {
            // Low byte of RedFirstReg4, range 0 to 255; GreenGainReg shares the same word's high
            // byte.
            get
            {
                int val = UShortOperation.GetBitsValue(RedFirstReg4, 7, 0);
                return (ushort)val;
            }
            set
            {
                RedFirstReg4 = UShortOperation.SetBitsValue(RedFirstReg4, 7, 0, value);
            }
        }

        /// <summary>
        /// 增益调整寄存器：共有8个用于区域划分的增益调整，每个区域的增益范围是0~4;
        /// 增益调整的寄存器是从低位置高  R1,R2,R3....V1,V2,V3.....默认值都是4,若需要调整增益，可设置不同的增益范围来调节电流;需保持GainCfg_en为1
        /// </summary>

        public ushort GreenGainReg
        {
            get
            {
                int val = UShortOperation.GetBitsValue(RedFirstReg4, 15, 8);
                return (ushort)val;
            }
            set
            {
                RedFirstReg4 = UShortOperation.SetBitsValue(RedFirstReg4, 15, 8, value);
            }
        }

        /// <summary>
        /// 增益调整寄存器：共有8个用于区域划分的增益调整，每个区域的增益范围是0~4;
        /// 增益调整的寄存器是从低位置高  R1,R2,R3....V1,V2,V3.....默认值都是4,若需要调整增益，可设置不同的增益范围来调节电流;需保持GainCfg_en为1
        /// </summary>
        public ushort BlueGainReg
        {
            get
            {
                int val = UShortOperation.GetBitsValue(GreenFirstReg4, 7, 0);
                return (ushort)val;
            }
            set
            {
                GreenFirstReg4 = UShortOperation.SetBitsValue(GreenFirstReg4, 7, 0, value);
            }
        }

        /// <summary>
        /// 增益区域起始bit：用于设置对应增益调整在20bit中的起始bit;当配置为0时,增益调整功能全开,无法通过增益调整寄存器进行调整
        /// </summary>
        public ushort RStartBit
        {
            // The start and end bit properties hold absolute bit positions in RegisterArray, used
            // by SetGain and GetGain and, for red, by CreateDefineCurrentGainStepInfo. Changing
            // them does not move gain bits already stored; it only changes where later reads and
            // writes look.
            get
            {
                int val = UShortOperation.GetBitsValue(GreenFirstReg4, 15, 8);
                return (ushort)val;
            }
            set
            {
                GreenFirstReg4 = UShortOperation.SetBitsValue(GreenFirstReg4, 15, 8, value);
            }
        }

        /// <summary>
        /// 增益区域终止Bit：用于设置对应增益调整在20bit中的终止bit;
        /// </summary>
        public ushort REndBit
        {
            // Together with RStartBit, the width sets the step count: bits 4..10 give 2^7 = 128
            // steps.
            get
            {
                int val = UShortOperation.GetBitsValue(BlueFirstReg4, 7, 0);
                return (ushort)val;
            }
            set
            {
                BlueFirstReg4 = UShortOperation.SetBitsValue(BlueFirstReg4, 7, 0, value);
            }
        }
        /// <summary>
        /// 增益区域起始bit：用于设置对应增益调整在20bit中的起始bit;当配置为0时,增益调整功能全开,无法通过增益调整寄存器进行调整; 
        /// </summary>
        public ushort GStartBit
        {
            get
            {
                int val = UShortOperation.GetBitsValue(BlueFirstReg4, 15, 8);
                return (ushort)val;
            }
            set
            {
                BlueFirstReg4 = UShortOperation.SetBitsValue(BlueFirstReg4, 15, 8, value);
            }
        }

        /// <summary>
        /// 增益区域终止Bit：用于设置对应增益调整在20bit中的终止bit;
        /// </summary>
        public ushort GEndBit
        {
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg4, 7, 0);
                return (ushort)val;
            }
            set
            {
                VRedFirstReg4 = UShortOperation.SetBitsValue(VRedFirstReg4, 7, 0, value);
            }
        }
        /// <summary>
        /// 增益区域起始bit：用于设置对应增益调整在20bit中的起始bit;当配置为0时,增益调整功能全开,无法通过增益调整寄存器进行调整; 
        /// </summary>
        public ushort BStartBit
        {
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg4, 15, 8);
                return (ushort)val;
            }
            set
            {
                VRedFirstReg4 = UShortOperation.SetBitsValue(VRedFirstReg4, 15, 8, value);
            }
        }

        /// <summary>
        /// 增益区域终止Bit：用于设置对应增益调整在20bit中的终止bit;  
        /// </summary>
        public ushort BEndBit
        {
            // Unlike the other bit bounds, which sit in group four, this one lives in group one,
            // so both groups have to be loaded for BlueGain to use the right bits.
            get
            {
                int val = UShortOperation.GetBitsValue(VRedFirstReg1, 7, 0);
                return (ushort)val;
            }
            set
            {
                VRedFirstReg1 = UShortOperation.SetBitsValue(VRedFirstReg1, 7, 0, value);
            }
        }
        /// <summary>
        /// 零码高电平宽度：该值表示零码高电平的宽度, 范围0~4095,RedFirstReg3
        /// </summary>
        public ushort RZ_T1H
        {
            // Set from the T1H line through SetExportExtendT1HVal; 12 bits wide, with 104 as the
            // default.
            get
            {
                int val = UShortOperation.GetBitsValue(RedFirstReg3, 11, 0);
                return (ushort)val;
            }
            set
            {
                RedFirstReg3 = UShortOperation.SetBitsValue(RedFirstReg3, 11, 0, value);
            }
        }

        /// <summary>
        /// 零码低电平宽度：该值表示零码低电平的宽度,范围0~4095 GreenFirstReg3
        /// </summary>
        public ushort RZ_T0L
        {
            // Set from the T0L line through SetExportExtendT0LVal; 12 bits of GreenFirstReg3, with
            // 52 as the default.
            get
            {
                int val = UShortOperation.GetBitsValue(GreenFirstReg3, 11, 0);
                return (ushort)val;
            }
            set
            {
                GreenFirstReg3 = UShortOperation.SetBitsValue(GreenFirstReg3, 11, 0, value);
            }
        }

        /// <summary>
        /// 输出时钟可通过RZ_T(15bit)进行分频,RZ_T为0时输出时钟等于输入时钟;
        /// </summary>
        public ushort RZ_T
        {
            // 15 bits, range 0 to 32767. Bit 15 of BlueFirstReg3 lies outside this field.
            get
            {
                int val = UShortOperation.GetBitsValue(BlueFirstReg3, 14, 0);
                return (ushort)val;
            }
            set
            {
                BlueFirstReg3 = UShortOperation.SetBitsValue(BlueFirstReg3, 14, 0, value);
            }
        }



        /// <summary>
        /// 波特率锁定使能
        /// </summary>
        public bool Open_BTL
        {
            get
            {
                // Bit 15 of VRedFirstReg3; it is set from isOpenBaudRate in the config file.
                int val = UShortOperation.GetBitsValue(VRedFirstReg3, 15, 15);
                return val == 1;
            }
            set
            {
                VRedFirstReg3 = UShortOperation.SetBitsValue(VRedFirstReg3, 15, 15, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #endregion
        #region SpecialGroup==========================================
        /// <summary>
        /// 16 bytes, which is the 8 RegisterArray words at 2 bytes each.
        /// </summary>
        public int SpecialDataLen { get { return 16; } }
        public uint SpecialRegisterAddr { get { return 0x1B000000; } }
        /// <summary>
        /// Packs each word low byte first. RegisterArray must hold at least 8 words. Word 1 =
        /// 0x2A37 gives data[2] = 0x37 and data[3] = 0x2A.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[SpecialDataLen];
            for (int i = 0; i < 8; i++)
            {
                data[i * 2] = (byte)RegisterArray[i];
                data[(i * 2) + 1] = (byte)(RegisterArray[i] >> 8);
            }
            return data;
        }

        /// <summary>
        /// Inverse of GetSpecialGroupBytes. Null or fewer than 16 bytes returns false with the
        /// array unchanged; otherwise all 8 words are overwritten in place.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 16)
            { return false; }
            for (int i = 0; i < 8; i++)
            {
                RegisterArray[i] = (ushort)(data[i * 2] | ((data[(i * 2) + 1]) << 8));
            }
            return true;
        }

        #endregion==============================================================

        #region 寄存器组命令
        /// <summary>
        /// Each group command pairs the group's type and bytes with high address 0x200 and the
        /// group's register offset as low address.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.FirstGroup, GetFirstGroupBytes(), FirstRegisterAddr);
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.SecondGroup, GetSecondGroupBytes(), SecondRegisterAddr);
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.ThirdGroup, GetThirdGroupBytes(), ThirdRegisterAddr);
        }

        /// <summary>
        /// Returns a one-element list, while the other three group builders return a single
        /// command.
        /// </summary>
        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return new List<RegisterCmdInfo> { GroupCmdInfo(RegisterGroupType.FourthGroup, GetFourthGroupBytes(), FourthRegisterAddr) };
        }

        /// <summary>
        /// 一组寄存器的下发命令：扫描控制区 0x0200 下的该组地址
        /// </summary>
        private RegisterCmdInfo GroupCmdInfo(RegisterGroupType type, byte[] data, int lowAddr)
        {
            // HightAddress is 0x2000000 >> 16 = 0x200. The ushort cast leaves the group offsets
            // 0x71..0xf5 unchanged.
            return new RegisterCmdInfo
            {
                RegisterType = type,
                RegisterData = data,
                Address = new RegisterAddress { HightAddress = ScannerCMDRegistorStartIndex >> 16, LowAddress = (ushort)lowAddr }
            };
        }
        #endregion
    }

}
