/*
 * Combines four ChipCFD335BExtendProperty register sets (red, green, blue and VRed) into one
 * CFD335B chip configuration. Chip-wide settings are written to red, green and blue together
 * through SetAllRegsValue and read back from red alone; VRed-only flags and per-colour gains are
 * set one colour at a time. GetSpecialGroupBytes and FromSpecialGroupBytes pack and unpack all 24
 * register words as a 48-byte block at address 0x1B00/0. ToArray writes derived values into the
 * scan board byte array, and a 64-step table maps 6-bit gain register values to current gains.
 */
using SyveTra.GigabitSystem.Common;
using System;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.ChipGroupManager;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipCFD335BRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, IChipGroupMember, ICurrentGainChip, ISupportPointDetect
    {
        /// <summary>
        /// Bytes per register index in the special group block: two little-endian bytes for each of
        /// the four colours. Six indexes give 6*8 = 48, matching SpecialDataLen.
        /// </summary>
        private const int RegistorDataLen = 8;


        /// <summary>
        /// Each colour owns its own six-word array. Chip-wide getters read RedProperty as the
        /// representative, so a value changed only on green or blue does not show in them.
        /// </summary>
        public ChipCFD335BExtendProperty RedProperty { get; set; } = new ChipCFD335BExtendProperty();
        public ChipCFD335BExtendProperty GreenProperty { get; set; } = new ChipCFD335BExtendProperty();
        public ChipCFD335BExtendProperty BlueProperty { get; set; } = new ChipCFD335BExtendProperty();
        public ChipCFD335BExtendProperty VRedProperty { get; set; } = new ChipCFD335BExtendProperty();

        /// <summary>
        /// Explicit interface member forwarding to the inherited ChipType set in the constructor.
        /// </summary>
        SyveTra.GigabitSystem.Common.ChipType IChipGroupMember.ChipType
        {
            get
            {
                return this.ChipType;
            }
        }

        [XmlIgnore]
        public int ChipMemberIndex
        {
            get
            {
                // Reads a static on ChipCFD335BCore, so every instance reports the same index at a
                // given moment.
                return ChipCFD335BCore.CurrentChipIdPro;
            }
        }


        /// <summary>
        /// The decode type getter and InjectChipType both throw NotSupportedException, so
        /// IChipGroupMember callers must not use them on this class.
        /// </summary>
        [XmlIgnore]
        DecodeType IChipGroupMember.CurrentDecode
        {
            get
            {
                throw new NotSupportedException();
            }
        }
        public void InjectChipType(ChipType chipType)
        {
            throw new NotSupportedException();
        }

        public byte GclkToDclkNum
        {
            get
            {
                // Kept in VRedProperty.ThirdRegValue, an auto-property outside RegisterArray, so
                // it is not part of the 48-byte special group block. The getter narrows the 16-bit
                // value to a byte.
                return (byte)(VRedProperty.ThirdRegValue.GetBitsValue(15, 0));
            }
            set
            {
                VRedProperty.ThirdRegValue = VRedProperty.ThirdRegValue.SetBitsValue(15, 0, value);
            }
        }

        /// <summary>
        /// Cached scan count. The getter returns this field, not the register bits, and the
        /// constructor overwrites the 32 here with 32 or 64 without touching the registers.
        /// </summary>
        private byte _scanType = 32;
        [XmlIgnore]
        public byte ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                _scanType = value;
                // Stores the scan count minus one in bits 11..6 of register 0 on red, green and
                // blue: 32 writes 31 and 64 writes 63. VRed is left unchanged.
                UInt16 tempScanType = (UInt16)(((_scanType - 1) & 0x3f));
                 SetAllRegsValue(0, 11, 6, (byte)tempScanType);
                
            }
        }

        public byte SubField
        {
            get
            {
               
                    // Decodes bits 13..12 of red word 0 as a power of two: 0→1, 1→2, 2→4, 3→8.
                    var currentValue = RedProperty.GetRegValue(0, 13, 12);
                    byte subField = (byte)(Math.Pow(2.0, currentValue));
                    return subField;

            }
            set
            {
                byte registValue;
                // Inverse mapping. Any value other than 1, 2 or 4 stores 3, so 8 round-trips but 3
                // or 16 also read back as 8.
                if (value == 1)
                {
                    registValue = 0;
                }
                else if (value == 2)
                {
                    registValue = 1;
                }
                else if (value == 4)
                {
                    registValue = 2;
                }
                else
                {
                    registValue = 3;
                }
                SetAllRegsValue(0, 13, 12, registValue);
            }
        }

        public byte GrayDepth
        {
            get
            {
                // Bits 1..0 of red word 1 count down from 16: field 0 reads 16 and field 3 reads
                // 13.
                var tempGrayLevel = RedProperty.GetRegValue(1, 1, 0);
                byte grayDepth = (byte)(16 - tempGrayLevel);
                return grayDepth;
            }
            set
            {
                byte grayDepth = value;
                // Clamps to 13..16 and then inverts. For example, 14 gives worker 1 and rf = 2,
                // and the getter returns 16-2 = 14; values below 13 store 3 and values above 16
                // store 0.
                if (grayDepth < 13)
                {
                    grayDepth = 13;
                }
                if (grayDepth > 16)
                {
                    grayDepth = 16;
                }

                byte worker = (byte)(grayDepth - 13);
                byte rf = (byte)((3 - worker) & 3);

                SetAllRegsValue(1, 1, 0, rf);
            }
        }


        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of VRed word 0 only. On red, green and blue, bit 0 of word 0 belongs to
                // the gain field.
                return VRedProperty.GetRegValue(0, 0, 0) == 1;
            }
            set
            {
                VRedProperty.SetRegValue(0, 0, 0, value ? (ushort)1 : (ushort)0);
            }
        }
        public bool IsOpenLowGrayOptimize
        {
            get
            {
                // Bit 0 of VRed word 1. On the colours, that bit belongs to the gray depth field.
                return VRedProperty.GetRegValue(1, 0, 0) == 1;
            }
            set
            {
                VRedProperty.SetRegValue(1, 0, 0, value ? (ushort)1 : (ushort)0);
            }
        }
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }


        public byte PLLFreqDivision
        {
            get
            {
                // PLL division in bits 7..6 and multiplier in bits 5..0 of word 4, both written to
                // red, green and blue together.
                var value = (byte)RedProperty.GetRegValue(4, 7, 6);
                return value;
            }
            set
            {
                SetAllRegsValue(4, 7, 6, value);
            }
        }
        public byte PLLFreqDoubling
        {
            get
            {
                var value = (byte)RedProperty.GetRegValue(4, 5, 0);
                return value;
            }
            set
            {
                SetAllRegsValue(4, 5, 0, value);
            }
        }
        public bool OpenCircuitDetectionSuspends
        {
            get
            {
                // Bit 4 of word 1, the same bit as each colour's OpenProtectEnable. ToArray reads
                // it to choose 5 or 4 for data[425].
                return (byte)RedProperty.GetRegValue(1, 4, 4) == 1;
            }
            set
            {
                SetAllRegsValue(1, 4, 4, value ? (ushort)1 : (ushort)0);
            }
        }

        public PointDetectParameter PointDetectParameter { get; set; }



        #region IChipPointDetect接口实现
        /// <summary>
        /// Both point-detect command lists are null, matching PointDetectParameter's
        /// IsNeedConfigRegister = false.
        /// </summary>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return null;
        }
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }


        #endregion

        public ChipCFD335BRGBVExtendProperty()
        {
            ChipType = (ChipType)421;

            // The gain table is built once and cached here. GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read this cached copy.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();

            // Asks the group strategy for chip type 421 to order members for sending with scan
            // board IDs. It then checks whether the first entry's value is "CFD535A", which
            // selects 32, else 64.
            var caculator = ChipCFD335BCore.GetChipGroupStrategy(421);

            bool is535DisplayMode = caculator.Order<IChipGroupMember, string>(this, EnumBehaviourType.SendDataWithScanBoardId).FirstOrDefault().Value == "CFD535A";

            // Assigns the field directly, so the scan-count bits in the registers stay unchanged
            // until ScanType is set.
            _scanType = (byte)(is535DisplayMode ? 32 : 64);

            PointDetectParameter =
            new PointDetectParameter()
            {
                DetectType = DetectPointType.OnlyOpenPoint,
                IsUseThreshold = false,
                Threshold = ThresholdType.NotUsed,
                ThresholdGradeCount = 0,
                ConfigGroupType = RegisterGroupType.GroupIndex2,
                IsNeedConfigRegister = false,
            };
        }

        /// <summary>
        /// The property setters run first, and then the four colour CopyTo calls overwrite every
        /// register word in the target, so the setters' lasting effect is the target's cached
        /// _scanType. The &amp;&amp; stops at the first colour copy that fails, and
        /// GainMappingScale, VRedGain and PointDetectParameter keep the target's own values.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipCFD335BRGBVExtendProperty toObj))
            {
                return false;
            }
            toObj.IsAdvancedMode = IsAdvancedMode;
            toObj.GrayDepth = GrayDepth;
            toObj.SubField = SubField;
            toObj.ScanType = ScanType;
            toObj.RedGain = RedGain;
            toObj.GreenGain = GreenGain;
            toObj.BlueGain = BlueGain;
            return (RedProperty.CopyTo(toObj.RedProperty) &&
                        GreenProperty.CopyTo(toObj.GreenProperty) &&
                        BlueProperty.CopyTo(toObj.BlueProperty) &&
                        VRedProperty.CopyTo(toObj.VRedProperty));
        }

        public override object Clone()
        {
            // Creating the instance reruns the constructor, including the group strategy query,
            // before CopyTo fills it.
            var o = new ChipCFD335BRGBVExtendProperty();
            if (!CopyTo(o))
            {
                return null;
            }

            return o;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // scanProperty.ChipPropey must be a ChipCFD335BRGBVExtendProperty, or the casts below
            // throw InvalidCastException.
            if (data == null)
            {
                return false;
            }
            // Both values go through the setters, so the red, green and blue register bits are
            // updated as a side effect.
            this.SubField = (byte)scanProperty.SubFields;

            this.ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;

            // GclkToDclkNum is taken from the scan board's chip property rather than from this
            // instance. Zero is replaced by 40 and stored back there.
            if (((ChipCFD335BRGBVExtendProperty)scanProperty.ChipPropey).GclkToDclkNum == 0)
            {
                ((ChipCFD335BRGBVExtendProperty)scanProperty.ChipPropey).GclkToDclkNum = 40;
            }

            // Multi-byte values go low byte first at fixed offsets: 119/120 for GclkToDclkNum and
            // 93/94 for MaxGammaValue.
            data[119] = ((ChipCFD335BRGBVExtendProperty)scanProperty.ChipPropey).GclkToDclkNum;
            data[120] = (byte)(((ChipCFD335BRGBVExtendProperty)scanProperty.ChipPropey).GclkToDclkNum >> 8);

            data[93] = (byte)(scanProperty.MaxGammaValue);
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            data[37] = scanProperty.GrayDepth;
            // The quotient is truncated. For example, a DclkUnitCycle of 25 gives 837.5/25 = 33.5,
            // stored as 33.
            data[458] = (byte)(837.5 / scanProperty.DclkUnitCycle);

            data[425] = (byte)(this.OpenCircuitDetectionSuspends ? 5 : 4);

            //CFD335 停止断开检测
            data[490] = 1 ;
            // Besides the byte array, the scan board property itself is changed here.
            scanProperty.RegCgfMode = 1;

            // The writes above reach index 490, so data needs at least 491 bytes or indexing
            // throws. This test only decides whether data[35] is set and true returned.
            if (data.Length > 256)
            {
                data[35] = 3;

                return true;
            }

            return false;

        }
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reads nothing from data, leaves scanProperty as is, and reports success.
            return true;
        }






        #region ICurrentGainChip
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Each colour's gain is the 6-bit field in bits 5..0 of its own word 0, so 0..63
                // lines up with the 64 table steps.
                return RedProperty.GetRegValue(0, 5, 0);
            }
            set
            {
                RedProperty.SetRegValue(0, 5, 0, (ushort)value);
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.GetRegValue(0, 5, 0);
            }
            set
            {
                GreenProperty.SetRegValue(0, 5, 0, (ushort)value);
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.GetRegValue(0, 5, 0);
            }
            set
            {
                BlueProperty.SetRegValue(0, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// VRedGain is plain storage and is not kept in any register.
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
        }

        public int GainMappingScale
        {
            get;
            set;
        }

        private CurrentGainStepInfo _currentGainStepInfo;

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a fresh default table on every call, while the setter replaces the
            // cached table the gain methods use, so a value set here is not what the getter
            // returns.
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }



        /// <summary>
        /// Builds 64 steps keyed by register value. Bit weights 16, 8, 4, 2, 1 and 0.5 are each
        /// half the bit's binary weight, so gain = (i/2 + 8.5)/40: i=0 gives 0.2125 and i=63 gives
        /// 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo mapStructure = new CurrentGainStepInfo();
            mapStructure.TotalStep = 64;
            for (int i = 0; i < mapStructure.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                byte highBit = (byte)((i >> 5) & 0x01);
                byte secondHighBit = (byte)((i >> 4) & 0x01);
                byte thirdHighBit = (byte)((i >> 3) & 0x01);
                byte fourthHighBit = (byte)((i >> 2) & 0x01);
                byte fifthHighBit = (byte)((i >> 1) & 0x01);
                byte lowBit = (byte)(i & 0x01);

                gainMapping.RegistorValue = (byte)i;
                gainMapping.CurrentGain = (float)((highBit * 16 + secondHighBit * 8 + thirdHighBit * 4 + fourthHighBit * 2 + fifthHighBit + lowBit * 0.5 + 8.5) / 40);
                mapStructure.GainStepMapping.Add(i, gainMapping);
            }
            return mapStructure;
        }

        /// <summary>
        /// Gain 1.0 with resistance 1000 gives 0.6*1.0*24*1000/1000 = 14.4. A zero resistance gives
        /// infinity under float division.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            /*
             * 因为1KΩ要乘以1000     UINT换成V就除以1k，结果就是电流MA
             */

            return (0.6f * currentGain * 24 * 1000) / resitanceValue;
        }

        /// <summary>
        /// Inverse of GetCurrentFromGain: 14.4*1000/14400 = 1.0.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // 根据恒流值计算增益
            return current * resitanceValue / (0.6f * 24 * 1000);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // The zero assignments are overwritten. The result is step 63, register value 63 and
            // gain 1.0 from the cached table.
            defalutStep = 0;
            registorValue = 0;
            currentGain = (float)0.0;
            defalutStep = 63;
            RegistorGainMapping gainMapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }


        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the 64-step table the unit is 64/64 = 1, so step equals register value, and a
            // value outside 0..63 has no table entry.
            var eachStepRegitorValueUnit = 64 / this._currentGainStepInfo.TotalStep;//cfd335b
            step = registorValue / eachStepRegitorValueUnit;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With the default table, minGain is 0.2125 and maxGain 1.0. If no table is cached,
            // both stay 0.
            if (this._currentGainStepInfo != null)
            {
                var maxStep = this._currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[maxStep - 1].CurrentGain;
            }
        }



        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();
            // One special-group write of all 48 bytes. HightAddress 0x1B00 with LowAddress 0 is
            // the split form of SpecialRegisterAddr 0x1B000000.
            RegisterCmdInfo cmd = new RegisterCmdInfo
            {
                RegisterType = RegisterGroupType.SpecialRegGroup,
                RegisterData = this.GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 }
            };
            cmdList.Add(cmd);
            return cmdList;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Reads 8 bytes, one RegistorDataLen row, from the same address.
            ScanParamRegisterReadCmd cmd = new ScanParamRegisterReadCmd()
            {
                ReadParamDataLength = 8,
                Address = new Common.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 }
            };
            List<ScanParamRegisterReadCmd> cmdList = new List<ScanParamRegisterReadCmd>() { cmd };
            return cmdList;
        }
        #endregion

        public override void SetChipRegisterDefaultValue()
        {
            // Words 0, 4 and 5 get one value for all four colours. Words 1 to 3 get separate red,
            // green and blue values, while VRed's words 1 to 3 keep what they held.
            SetRegValueByIndex(0, 0b1111000000101111);
            SetRegValueByIndex(1, 0b1100100000000011, 0b1001011001000011, 0b0111010101000011);
            SetRegValueByIndex(2, 0b1100000000000100, 0b1000000000001000, 0b1000000000001010);
            SetRegValueByIndex(3, 0b0001000001100010, 0b0010010101100001, 0b0011001101100000);
            SetRegValueByIndex(4, 0b0000000000000000);
            SetRegValueByIndex(5, 0b0000001000000000);
        }
        public int SpecialDataLen
        {
            get
            {
                return 48;
            }
        }
        public UInt32 SpecialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }


        /// <summary>
        /// Row i starts at byte i*8 and holds the red, green, blue and VRed words, each low byte
        /// first. For example, green word 2 lands at bytes 18 and 19.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[SpecialDataLen];
            for (int i = 0; i < 6; i++)
            {
                data[i * RegistorDataLen] = (byte)RedProperty.RegisterArray[i];
                data[i * RegistorDataLen + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                data[i * RegistorDataLen + 2] = (byte)GreenProperty.RegisterArray[i];
                data[i * RegistorDataLen + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                data[i * RegistorDataLen + 4] = (byte)BlueProperty.RegisterArray[i];
                data[i * RegistorDataLen + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                data[i * RegistorDataLen + 6] = (byte)VRedProperty.RegisterArray[i];
                data[i * RegistorDataLen + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            return data;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A buffer shorter than 48 bytes returns false with nothing changed, and extra bytes
            // are ignored. Loading words does not touch the cached _scanType or GclkToDclkNum.
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }
            for (int i = 0; i < 6; i++)
            {
                RedProperty.SetRegValue(i, (UInt16)((data[i * RegistorDataLen] << 0) | (data[i * RegistorDataLen + 1] << 8)));
                GreenProperty.SetRegValue(i, (UInt16)((data[i * RegistorDataLen + 2] << 0) | (data[i * RegistorDataLen + 3] << 8)));
                BlueProperty.SetRegValue(i, (UInt16)((data[i * RegistorDataLen + 4] << 0) | (data[i * RegistorDataLen + 5] << 8)));
                VRedProperty.SetRegValue(i, (UInt16)((data[i * RegistorDataLen + 6] << 0) | (data[i * RegistorDataLen + 7] << 8)));
            }
            return true;
        }

        /// <summary>
        /// Red, green and blue only; VRed is left unchanged.
        /// </summary>
        private void SetAllRegsValue(int index, byte high, byte low, ushort value)
        {
            RedProperty.SetRegValue(index, high, low, value);
            GreenProperty.SetRegValue(index, high, low, value);
            BlueProperty.SetRegValue(index, high, low, value);
        }

        /// <summary>
        /// Writes the whole word on all four colours, VRed included.
        /// </summary>
        private void SetRegValueByIndex(int index, ushort value)
        {
            RedProperty.RegisterArray[index] = value;
            GreenProperty.RegisterArray[index] = value;
            BlueProperty.RegisterArray[index] = value;
            VRedProperty.RegisterArray[index] = value;
        }

        /// <summary>
        /// Red, green and blue each get their own word; VRed is left unchanged.
        /// </summary>
        private void SetRegValueByIndex(int index, ushort valueR, ushort valueG, ushort valueB)
        {
            RedProperty.RegisterArray[index] = valueR;
            GreenProperty.RegisterArray[index] = valueG;
            BlueProperty.RegisterArray[index] = valueB;
        }

        /// <summary>
        /// Sets one field on red, green and blue at index and returns that index's bytes.
        /// startIndex and endIndex are passed as the high and low bit positions.
        /// </summary>
        public byte[] GetGroupBytesAndSetBit2(int index, byte startIndex, byte endIndex, int val)
        {
            RedProperty.RegisterArray[index] = RedProperty.RegisterArray[index].SetBitsValue(startIndex, endIndex, (ushort)val);
            GreenProperty.RegisterArray[index] = GreenProperty.RegisterArray[index].SetBitsValue(startIndex, endIndex,(ushort)val);
            BlueProperty.RegisterArray[index] = BlueProperty.RegisterArray[index].SetBitsValue(startIndex, endIndex, (ushort)val);
            return this.GetGroupBytes(index);
        }

        /// <summary>
        /// Six bytes (red, green, blue, each low byte first) without VRed, unlike the eight-byte
        /// row in GetSpecialGroupBytes.
        /// </summary>
        public byte[] GetGroupBytes(int index)
        {
            byte[] data = new byte[] { (byte)RedProperty.RegisterArray[index],
                                        (byte)(RedProperty.RegisterArray[index] >> 8),
                                        (byte)GreenProperty.RegisterArray[index],
                                        (byte)(GreenProperty.RegisterArray[index] >> 8),
                                        (byte)BlueProperty.RegisterArray[index],
                                        (byte)(BlueProperty.RegisterArray[index] >> 8)
                                     };
            return data;
        }

    }
}
