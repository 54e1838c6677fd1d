/*
 * Models the registers of chip type 322. The first class holds one channel's six 16-bit registers
 * and exposes named bit fields over them through GetRegValue and SetRegValue. The second class
 * keeps four of those register sets (red, green, blue and VRed). It writes shared settings into
 * the red, green and blue sets, reads them back from red, and packs all four sets into
 * 8-bytes-per-register buffers for group and point-detect commands. It also builds a 64-step gain
 * table and converts between gain and current. The last class reports fixed capabilities for the
 * same chip type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
// (unused using of SyveTra.GigabitSystem.ChipGroupManager.XmlLink dropped: no part holds that namespace)
using SyveTra.GigabitSystem.ChipGroupManager;
using System.Linq;
using System.ComponentModel.Design;
using SyveTra.GigabitSystem.LEDConfigAccessor;
// (unused using of SyveTra.GigabitSystem.ChipInvocation dropped: no part holds that namespace)
// (unused using of SyveTra.GigabitSystem.Invocation dropped: no part holds that namespace)
using SyveTra.GigabitSystem.Common.ChipCommon;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// One channel's register image. Each property reads or writes an inclusive bit range of one of
    /// the six registers; for example, RefreshRate is bits 13..12 of register 0, so it only holds
    /// 0..3.
    /// </summary>
    [Serializable]
    public class ChipCFD555BExtendProperty : ChipBaseExtendPropey
    {
        //0x0000~0x0005
        public UInt16[] RegisterArray = new UInt16[6];
        public ChipCFD555BExtendProperty()
        {
            // Uses the same chip type number that ChipCFD555BInfo.ChipType returns.
            ChipType = new ChipType(322);
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override Byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns false for null or for any other type, and leaves the target untouched in those
        /// cases.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipCFD555BExtendProperty))
            {
                return false;
            }

            ChipCFD555BExtendProperty copyTo = (ChipCFD555BExtendProperty)obj;

            // Pads a short source array, such as one read back from XML, to six registers and
            // keeps its existing values. This changes the source object, not just the copy.
            if (RegisterArray.Length < 6)
            {
                UInt16[] tmpReg = RegisterArray;
                RegisterArray = new UInt16[6];
                Array.Copy(tmpReg, RegisterArray, tmpReg.Length);
            }

            // Gives the target a fresh six-element array unless it already shares this exact array
            // instance. A clone therefore never aliases the source registers.
            if (copyTo.RegisterArray == null || copyTo.RegisterArray != RegisterArray)
            {
                copyTo.RegisterArray = new UInt16[6];
            }
            if (RegisterArray!=null)
            Array.Copy(RegisterArray, copyTo.RegisterArray, RegisterArray.Length);
            return true;
        }

        public override object Clone()
        {
            ChipCFD555BExtendProperty ret = new ChipCFD555BExtendProperty();
            // Clone yields null rather than a half-filled object when CopyTo refuses the new
            // instance.
            if (!CopyTo(ret))
            {
                return null;
            }
            return ret;
        }


        public Byte RefreshRate
        {
            get
            {
                return (Byte)GetRegValue(0, 13, 12);
            }
            set
            {
                SetRegValue(0, 13, 12, value);
            }
        }
        public Byte LowAshEnhanceUniformity
        {
            get
            {
                return (Byte)GetRegValue(0, 15, 14);
            }
            set
            {
                SetRegValue(0, 15, 14, value);
            }
        }
        public Byte ChangeLineBlankingLevel
        {
            get
            {
                return (Byte)GetRegValue(1, 15, 13);
            }
            set
            {
                SetRegValue(1, 15, 13, value);
            }
        }
        public Byte CouplingBlankingLevel
        {
            get
            {
                return (Byte)GetRegValue(1, 12, 10);
            }
            set
            {
                SetRegValue(1, 12, 10, value);
            }
        }
        public Byte ColumnBlankingInterval
        {
            get
            {
                return (Byte)GetRegValue(1, 9, 8);
            }
            set
            {
                SetRegValue(1, 9, 8, value);
            }
        }
        public Byte CoupledBlankingMode
        {
            get
            {
                return (Byte)GetRegValue(1, 7, 7);
            }
            set
            {
                SetRegValue(1, 7, 7, value);
            }
        }
        public Byte LineBreakBlankingMode
        {
            get
            {
                return (Byte)GetRegValue(1, 6, 6);
            }
            set
            {
                SetRegValue(1, 6, 6, value);
            }
        }
        public bool OpenProtectEnable
        {
            get
            {
                // Single-bit flag: true only when bit 4 of register 1 is 1.
                return GetRegValue(1, 4, 4) == 1;
            }
            set
            {
                SetRegValue(1, 4, 4, (UInt16)(value ? 1 : 0));
            }
        }
        public bool OpenCircuitDetectionSuspends
        {
            get
            {
                return (Byte)GetRegValue(1, 3, 3) == 1;
            }
            set
            {
                SetRegValue(1, 3, 3, (UInt16)(value ? 1 : 0));
            }
        }
        public Byte PWMGraySetting
        {
            get
            {
                return (Byte)GetRegValue(1, 1, 0);
            }
            set
            {
                SetRegValue(1, 1, 0, value);
            }
        }
        public Byte CurrentGear
        {
            get
            {
                return (Byte)GetRegValue(2, 15, 14);
            }
            set
            {
                SetRegValue(2, 15, 14, value);
            }
        }
        public Byte ConstantCurrentInflectionPoint
        {
            get
            {
                return (Byte)GetRegValue(2, 13, 12);
            }
            set
            {
                SetRegValue(2, 13, 12, value);
            }
        }
        public Byte OpenDetectionVoltage
        {
            get
            {
                return (Byte)GetRegValue(2, 9, 8);
            }
            set
            {
                SetRegValue(2, 9, 8, value);
            }
        }
        public Byte PreDriverStrength
        {
            get
            {
                return (Byte)GetRegValue(2, 4, 1);
            }
            set
            {
                SetRegValue(2, 4, 1, value);
            }
        }
        public Byte PreDriverMode
        {
            get
            {
                return (Byte)GetRegValue(2, 0, 0);
            }
            set
            {
                SetRegValue(2, 0, 0, value);
            }
        }
        public Byte LowGrayCompsentionStrength
        {
            get
            {
                return (Byte)GetRegValue(3, 12, 9);
            }
            set
            {
                SetRegValue(3, 12, 9, value);
            }
        }
        public Byte LowGrayCompsentionMode
        {
            get
            {
                // Two separate bits form one 0..3 mode: bit 8 is the low bit and bit 13 is the
                // high bit. For example, bit8=1 and bit13=1 read as 1 + 1*2 = 3.
                return (Byte)(GetRegValue(3, 8, 8) + GetRegValue(3, 13, 13) * 2);
            }
            set
            {
                // Values 0 and 1 go straight into bit 8 and clear bit 13. Value 2 sets only bit
                // 13. Any value of 3 or more sets both bits, so writing 5 reads back as 3.
                if (value <= 1)
                {
                    SetRegValue(3, 8, 8, value);
                    SetRegValue(3, 13, 13, 0);
                }
                else if (value == 2)
                {
                    SetRegValue(3, 8, 8, 0);
                    SetRegValue(3, 13, 13, 1);
                }
                else
                {
                    SetRegValue(3, 8, 8, 1);
                    SetRegValue(3, 13, 13, 1);
                }
            }
        }
        public bool DynamicEnergySavingEn1
        {
            get
            {
                return GetRegValue(3, 6, 6) == 1;
            }
            set
            {
                SetRegValue(3, 6, 6, (UInt16)(value ? 1 : 0));
            }
        }
        public bool LineBlankEnhanceModeEn
        {
            get
            {
                return GetRegValue(3, 3, 3) == 1;
            }
            set
            {
                SetRegValue(3, 3, 3, (UInt16)(value ? 1 : 0));
            }
        }
        public bool ParityScanningEnable
        {
            get
            {
                return GetRegValue(3, 2, 2) == 1;
            }
            set
            {
                SetRegValue(3, 2, 2, (UInt16)(value ? 1 : 0));
            }
        }
        public Byte CouplingOptimizationSetting
        {
            get
            {
                return (Byte)GetRegValue(3, 1, 0);
            }
            set
            {
                SetRegValue(3, 1, 0, value);
            }
        }
        public Byte AshCompensationSetting1
        {
            get
            {
                return (Byte)GetRegValue(4, 15, 14);
            }
            set
            {
                SetRegValue(4, 15, 14, value);
            }
        }
        public bool LowGrayModeEn
        {
            get
            {
                // The field is two bits wide but is only true when it equals exactly 1. A stored 2
                // or 3 reads as false. The setter only ever writes 0 or 1.
                return (Byte)GetRegValue(4, 11, 10) == 1;
            }
            set
            {
                SetRegValue(4, 11, 10, (UInt16)(value ? 1 : 0));
            }
        }
        public Byte AshCompensationSetting2
        {
            get
            {
                return (Byte)GetRegValue(5, 15, 14);
            }
            set
            {
                SetRegValue(5, 15, 14, value);
            }
        }
        public bool OpenCircuitDeteAutoRecoverEnable
        {
            get
            {
                return GetRegValue(5, 12, 12) == 1;
            }
            set
            {
                SetRegValue(5, 12, 12, (UInt16)(value ? 1 : 0));
            }
        }
        public Byte OpenCircuitDeteAutoRecoverEnableLev
        {
            get
            {
                return (Byte)GetRegValue(5, 7, 4);
            }
            set
            {
                SetRegValue(5, 7, 4, value);
            }
        }
        public Byte OpenCircuitDeteAutoRecoverEnableLevMode
        {
            get
            {
                return (Byte)GetRegValue(5, 9, 8);
            }
            set
            {
                SetRegValue(5, 9, 8, value);
            }
        }
        public Byte GclkSelection
        {
            get
            {
                return (Byte)GetRegValue(5, 11, 10);
            }
            set
            {
                SetRegValue(5, 11, 10, value);
            }
        }
        public bool GrayScaleEnhancementEnable
        {
            get
            {
                return (Byte)GetRegValue(5, 2, 2) == 1;
            }
            set
            {
                SetRegValue(5, 2, 2, (UInt16)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// The index must be 0..5, or the array access throws. Callers pass the same bit for high
        /// and low when they want a single-bit flag, so both bounds are inclusive.
        /// </summary>
        internal UInt16 GetRegValue(int index, byte highBit, byte lowBit)
        {
            return UShortOperation.GetBitsValue(RegisterArray[index], highBit, lowBit);
        }
        /// <summary>
        /// Stores the whole register value that UShortOperation.SetBitsValue returns for the given
        /// field, replacing the previous register value.
        /// </summary>
        internal void SetRegValue(int index, byte highBit, byte lowBit, UInt16 value)
        {
            RegisterArray[index] = UShortOperation.SetBitsValue(RegisterArray[index], highBit, lowBit, value);
        }

        /// <summary>
        /// Overwrites a whole register with no bit masking. FromSpecialGroupBytes uses this to load
        /// raw values read from the chip.
        /// </summary>
        internal void SetRegValue(int index, UInt16 value)
        {
            RegisterArray[index] = value;
        }
    }


    /// <summary>
    /// Combines four per-channel register sets. Shared fields are written to red, green and blue
    /// through SetAllRegsValue and read back from red, so those three are expected to agree. VRed
    /// is only changed by whole-register writes, by IsAdvancedMode and by CopyTo.
    /// </summary>
    [NeedReflectAttribute]
    public class ChipCFD555BRGBVExtendProperty : ChipBaseExtendPropey, ISupportPointDetect, ISpecialGroupRegistor, IChipGroupMember
    {
        /// <summary>
        /// Bytes per register index across the four channels: 2 bytes times 4 channels. It is the
        /// read length for single-register commands, and six times it gives SpecialDataLen.
        /// </summary>
        private const int RegistorDataLen = 8;

        private CurrentGainStepInfo _currentGainStepInfo;
        private PointDetectParameter _pointDetectParameter;
        [XmlIgnore]
        public int ChipMemberIndex { get { return ChipCFD555BCore.CurrentChipIdPro; } }

        [XmlIgnore]
        DecodeType IChipGroupMember.CurrentDecode
        {
            // Any call through the IChipGroupMember interface throws NotSupportedException.
            // InjectChipType below behaves the same way.
            get { throw new NotSupportedException(); }
        }

        public void InjectChipType(ChipType chipType)
        {
            throw new NotSupportedException();
        }

        [XmlIgnore]
        public Byte ScanType
        {
            get
            {
                return _scanType;

            }
            set
            {
                _scanType = value;

                // The getter returns the stored byte, but the register gets (scan - 1) masked to
                // six bits in register 0 bits 11..6. For example, 0x20 gives 31 and 0x40 gives 63.
                // A value of 0 wraps to 63 because the subtraction happens in int before masking.
                Byte tmp = (Byte)((_scanType - 1) & 0x3F);
                SetAllRegsValue(0, 11, 6, tmp);

            }
        }

        //第1个寄存器
        public Byte SubField
        {
            get
            {
                // Decodes bits 13..12 of red register 0 as a power of two: 0→1, 1→2, 2→4, 3→8.
                // These are the same bits the channel class exposes as RefreshRate.
                return (byte)Math.Pow(2, (Byte)RedProperty.GetRegValue(0, 13, 12));
            }
            set
            {
                // Only 1, 2 and 4 have their own codes. Every other value, including 8 but also 0
                // or 3, is written as code 3 and reads back as 8.
                byte subFiled;
                if (value == 1)
                {
                    subFiled = 0x00;
                }
                else if (value == 2)
                {
                    subFiled = 0x01;
                }
                else if (value == 4)
                {
                    subFiled = 0x02;
                }
                else
                {
                    subFiled = 0x03;
                }
                SetAllRegsValue(0, 13, 12, subFiled);
            }
        }

        //第2个寄存器
        public Byte GrayDepth
        {
            get
            {
                // Maps the two-bit code in register 1 bits 1..0 to a depth of 16 - code, so code 0
                // means 16 and code 3 means 13.
                Byte grayValue = (Byte)RedProperty.GetRegValue(1, 1, 0);
                return (Byte)(16 - grayValue);
            }
            set
            {
                Byte gray = value;
                // Clamps the depth to 13..16 and then stores 3 - (depth - 13). For example, 14
                // becomes code 2, which the getter turns back into 14, and 20 is treated as 16.
                if (gray < 13) gray = 13;//档位
                if (gray > 16) gray = 16;//档位
                SetAllRegsValue(1, 1, 0, (UInt16)((3 - (gray - 13)) & 0x3));
            }
        }



        public bool IsAdvancedMode
        {
            get
            {
                // Lives only in bit 0 of the VRed register set, unlike the other shared settings.
                return VRedProperty.GetRegValue(0, 0, 0) == 1;

            }
            set
            {
                VRedProperty.SetRegValue(0, 0, 0, (UInt16)(value ? 1 : 0));

            }
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }

        }

        public Byte PLLFreqDivision
        {
            // Both PLL fields sit in register 4: division in bits 7..6 (0..3) and doubling in bits
            // 5..0 (0..63). They are read from red and written to red, green and blue.
            get { return (Byte)RedProperty.GetRegValue(4, 7, 6); }
            set { SetAllRegsValue(4, 7, 6, value); }
        }
        public Byte PLLFreqDoubling
        {
            get { return (Byte)RedProperty.GetRegValue(4, 5, 0); }
            set { SetAllRegsValue(4, 5, 0, value); }
        }

        /// <summary>
        /// 每一行为一个芯片
        /// </summary>
        public ChipCFD555BExtendProperty RedProperty = new ChipCFD555BExtendProperty();
        /// <summary>
        /// Each channel owns six registers. VRed is left out of SetAllRegsValue and the three-value
        /// SetRegValueByIndex, so it only follows the others through the single-value default
        /// writes and CopyTo.
        /// </summary>
        public ChipCFD555BExtendProperty GreenProperty = new ChipCFD555BExtendProperty();
        public ChipCFD555BExtendProperty BlueProperty = new ChipCFD555BExtendProperty();
        public ChipCFD555BExtendProperty VRedProperty = new ChipCFD555BExtendProperty();
        /// <summary>
        /// Set once in the constructor from the group strategy's first entry, and only used there
        /// to choose the default scan type.
        /// </summary>
        private bool isVisible = true;

        public ChipCFD555BRGBVExtendProperty()
        {
            ChipType = new ChipType(322);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            // Asks the group strategy for chip type 322 to order this member, and compares the
            // first entry's value with "CFD535A". A match selects scan type 0x20; anything else
            // selects 0x40.
            var chipGroupStrategy = ChipCFD555BCore.GetChipGroupStrategy(322);
            var infos = chipGroupStrategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.DeepCloneFromModuleInfo);
            var vRedPara = infos.FirstOrDefault();
            isVisible = vRedPara.Value == "CFD535A";
            // Assigns the backing field directly, so register 0 bits 11..6 keep their previous
            // contents until the ScanType setter runs. This assignment also replaces the 0x40
            // field initializer, which runs before the constructor body.
            _scanType = (Byte)(isVisible ? 0x20 : 0x40);
        }

        private byte _scanType = 0x40;

        /// <summary>
        /// The setter copies run first, which is what carries _scanType over, since it is not
        /// stored in any register array. The channel copies that follow then overwrite all four
        /// register arrays, so the source's raw registers decide the final bit values. VRedGain,
        /// GainMappingScale, the gain table and PointDetectParameter are not copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipCFD555BRGBVExtendProperty))
            {
                return false;
            }
            ChipCFD555BRGBVExtendProperty copyTo = (ChipCFD555BRGBVExtendProperty)obj;

            copyTo.IsAdvancedMode = IsAdvancedMode;
            copyTo.GrayDepth = GrayDepth;
            copyTo.SubField = SubField;
            copyTo.ScanType = ScanType;
            copyTo.RedGain = RedGain;
            copyTo.GreenGain = GreenGain;
            copyTo.BlueGain = BlueGain;

            // Short-circuits: once one channel copy fails, the later channels are not copied and
            // the method returns false.
            if (
                !RedProperty.CopyTo(copyTo.RedProperty) ||
                !GreenProperty.CopyTo(copyTo.GreenProperty) ||
                !BlueProperty.CopyTo(copyTo.BlueProperty) ||
                !VRedProperty.CopyTo(copyTo.VRedProperty)
                )
            {
                return false;
            }
            return true;
        }

        public override object Clone()
        {
            // Creating the new instance repeats the group-strategy lookup from the constructor
            // before CopyTo overwrites its settings.
            ChipCFD555BRGBVExtendProperty ret = new ChipCFD555BRGBVExtendProperty();
            if (!CopyTo(ret))
            {
                return null;
            }
            return ret;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // First pushes the scan board's subfields, gray depth and scan type into this object's
            // registers, so calling ToArray changes this object.
            this.SubField = (byte)scanProperty.SubFields;
            this.GrayDepth = scanProperty.GrayDepth;
            this.ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;


            // Takes the enhancement flag (register 5 bit 2) from the red channel of the scan
            // property's chip object, which can be a different instance from this one.
            if ((scanProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).RedProperty.GrayScaleEnhancementEnable &&
                scanProperty.GrayDepth != 16)
            {
                // With enhancement on and a depth below 16, the max gamma is doubled and capped at
                // 0xFFFF. For example, 1000 becomes 2000 = 0x07D0, stored as 0xD0 at byte 93 and
                // 0x07 at byte 94, while 40000 becomes 0xFFFF. Byte 37 then gets depth + 1.
                int maxGrayData = scanProperty.MaxGammaValue * 2 > 0xffff
                    ? 0xffff
                    : scanProperty.MaxGammaValue * 2;
                data[93] = (byte)(maxGrayData);//该参数最大值未知，探测时应限制小于等于0xffff
                data[94] = (byte)(maxGrayData >> 8);
                data[37] = (byte)(scanProperty.GrayDepth + 1);
            }
            else
            {
                // Otherwise the raw max gamma goes into bytes 93 and 94 in little-endian order,
                // and byte 37 gets the depth unchanged.
                data[93] = (byte)(scanProperty.MaxGammaValue);//该参数最大值未知，探测时应限制小于等于0xffff
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
                data[37] = scanProperty.GrayDepth;
            }

            // Only a buffer longer than 256 bytes gets byte 35 set to 3 and a true result. Bytes
            // 37, 93 and 94 have already been written before this check.
            if (data != null && data.Length > 256)
            {
                data[35] = 3;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads nothing from the data and leaves scanProperty as it was.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            return true;
        }

        #region 电流
        /// <summary>
        /// 红色
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Red gain is the six-bit field in red register 0 bits 5..0, so it spans 0..63,
                // matching the 64 steps of the gain table. Green and blue use the same bits in
                // their own sets.
                return RedProperty.GetRegValue(0, 5, 0);
            }
            set
            {
                RedProperty.SetRegValue(0, 5, 0, (UInt16)(value));
            }
        }

        /// <summary>
        /// 绿色
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.GetRegValue(0, 5, 0);
            }
            set
            {
                GreenProperty.SetRegValue(0, 5, 0, (UInt16)(value));
            }
        }
        /// <summary>
        /// 蓝色
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.GetRegValue(0, 5, 0);
            }
            set
            {
                BlueProperty.SetRegValue(0, 5, 0, (UInt16)(value));
            }
        }

        /// <summary>
        /// A plain stored value that is not linked to any VRed register.
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get; set; }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return false; }
        }

        /// <summary>
        /// Only stored and returned here; nothing in this class uses it.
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

        /// <summary>
        /// calculate and return object by registor
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a fresh default table on every call and ignores what the setter
            // stored. The setter only changes the table that GetDefaultGain, GetStepCurrentGain
            // and GetGainRange read.
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo ret = new CurrentGainStepInfo();
            ret.TotalStep = 64;

            for (int i = 0; i < ret.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                var b5 = (byte)(((byte)i >> 5) & (0x1));
                var b4 = (byte)(((byte)i >> 4) & (0x1));
                var b3 = (byte)(((byte)i >> 3) & (0x1));
                var b2 = (byte)(((byte)i >> 2) & (0x1));
                var b1 = (byte)(((byte)i >> 1) & (0x1));
                var b0 = (byte)(((byte)i) & (0x1));
                mapping.RegistorValue = (byte)i;
                // The bit weights add up to i/2, so gain = (i/2 + 8.5) / 40. Step 0 gives 0.2125,
                // step 1 gives 0.225, and step 63 gives (31.5 + 8.5) / 40 = 1.0, in steps of
                // 0.0125.
                mapping.CurrentGain = (float)(((b5 * 16) + (b4 * 8) + (b3 * 4) + (b2 * 2) + (1 * b1) + b0 * 0.5 + 8.5) / 40);
                ret.GainStepMapping.Add(i, mapping);
            }
            return ret;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // current = 0.6 * gain * 24000 / resistance. For example, gain 1.0 with resistance
            // 1000 gives 14.4. Because this is float math, a resistance of 0 gives infinity
            // instead of throwing.
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // The exact inverse of GetCurrentFromGain: 14.4 * 1000 / 14400 gives back gain 1.0.
            return current * resitanceValue / (0.6f * 24000f);
        }

        ///<summary>
        /// 增益最高，最大电流
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // The first three assignments only satisfy the out parameters. The result is always
            // step 63, which in the constructor-built table is register value 63 with gain 1.0.
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            defalutStep = 63;
            RegistorGainMapping tempItem = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = tempItem.RegistorValue;
            currentGain = tempItem.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // size is how many register values share one step: 64/64 = 1 by default, so the step
            // equals the register value. With a 32-step table, register 40 maps to step 20. A
            // table with more than 64 steps makes size 0, and a table with 0 steps also divides by
            // zero, so both throw in integer division.
            int size = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / size;
            currentGain = _currentGainStepInfo.GainStepMapping[(step)].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0; minGain = 0;
            // Leaves both outputs at 0 when no table is set. Otherwise it takes the first and last
            // steps, which are 0.2125 and 1.0 by default.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> ret = new List<RegisterCmdInfo>();
            // Writes all 48 bytes of the group buffer in one special type VI command. High 0x1B00
            // and low 0 are the two halves of SpecialRegisterAddr.
            RegisterCmdInfo specGroupRegister = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SpecialTypeVI,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0000 }
            };
            ret.Add(specGroupRegister);
            return ret;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return new List<ScanParamRegisterReadCmd>()  { 
                    new ScanParamRegisterReadCmd(){
                        // Reads only RegistorDataLen (8) bytes back from the address that the send
                        // command writes 48 bytes to.
                        ReadParamDataLength = RegistorDataLen, 
                        Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0000 }
                    
                    }
                };
        }


        #endregion


        public override void SetChipRegisterDefaultValue()
        {
            // The single-value overload writes all four channels. For example, 0xF7FF gives gain
            // field 63, scan bits 11..6 = 31 (scan type 32) and subfield code 3 (8 subfields).
            SetRegValueByIndex(0, 0xF7FF);
            // The three-value overload sets only red, green and blue, so VRed keeps its previous
            // value for registers 1 and 3. Register 1 bits 1..0 are 3 in each case, which gives
            // gray depth 13. Register 3 bits 1..0 are 2, 1 and 0 for red, green and blue.
            SetRegValueByIndex(1, 0xFCC7, 0x6CC7, 0x6CC7);
            SetRegValueByIndex(2, 0xC020);
            SetRegValueByIndex(3, 0x0032, 0x0031, 0x0030);
            SetRegValueByIndex(4, 0x0000);
            SetRegValueByIndex(5, 0x0000);
        }

        #region ISpecialGroupRegistor

        public Int32 SpecialDataLen
        {
            // Six registers times 8 bytes gives 48.
            get { return RegistorDataLen * 6; }
        }

        public UInt32 SpecialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            byte[] ret = new byte[SpecialDataLen];
            // Register i takes bytes 8*i to 8*i+7 as low/high pairs in red, green, blue, VRed
            // order. For example, register 1 starts at byte 8 with red's low byte. Each channel
            // array must hold at least six entries.
            for (int i = 0; i < 6; ++i)
            {
                ret[0 + 8 * i] = (byte)(RedProperty.RegisterArray[i]);
                ret[1 + 8 * i] = (byte)(RedProperty.RegisterArray[i] >> 8);
                ret[2 + 8 * i] = (byte)(GreenProperty.RegisterArray[i]);
                ret[3 + 8 * i] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                ret[4 + 8 * i] = (byte)(BlueProperty.RegisterArray[i]);
                ret[5 + 8 * i] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                ret[6 + 8 * i] = (byte)(VRedProperty.RegisterArray[i]);
                ret[7 + 8 * i] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            return ret;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects null input or input shorter than 48 bytes and changes nothing in that case.
            // Extra bytes beyond 48 are ignored.
            if (data == null || data.Length < SpecialDataLen)//两个字节一个寄存器
            {
                return false;
            }

            for (int i = 0; i < 6; ++i)
            {
                // Rebuilds each 16-bit register as low | high << 8, the reverse of
                // GetSpecialGroupBytes.
                RedProperty.SetRegValue(i, (UInt16)(data[0 + 8 * i] | (data[1 + 8 * i] << 8)));
                GreenProperty.SetRegValue(i, (UInt16)(data[2 + 8 * i] | (data[3 + 8 * i] << 8)));
                BlueProperty.SetRegValue(i, (UInt16)(data[4 + 8 * i] | (data[5 + 8 * i] << 8)));
                VRedProperty.SetRegValue(i, (UInt16)(data[6 + 8 * i] | (data[7 + 8 * i] << 8)));
            }

            return true;
        }

        #endregion

        #region Point Detect
        /// <summary>
        /// Only stored and returned; no method in this class reads it.
        /// </summary>
        public PointDetectParameter PointDetectParameter { get { return _pointDetectParameter; } set { _pointDetectParameter = value; } }


        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return new List<RegisterCmdInfo>()
              {
                  new  RegisterCmdInfo(){
                    // Point detect sends only register 0 of the four channels (8 bytes from
                    // GetGroupBytes(0)) to 0x0200/0x8D. The read command below reads the same 8
                    // bytes back from that address.
                    Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x0200, LowAddress = 0x8D }, 
                    RegisterData = GetGroupBytes(0), 
                    RegisterType = RegisterGroupType.GeneralTypeII 
                    }
                      
              };
        }

        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return new List<ScanParamRegisterReadCmd>()  { 
                    new ScanParamRegisterReadCmd(){
                        ReadParamDataLength = RegistorDataLen, 
                        Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x0200, LowAddress = 0x8D },
                        RegisterType = RegisterGroupType.GeneralTypeII
                    }
                };
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Leaves VRed unchanged, which is why IsAdvancedMode and the whole-register default writes
        /// are the only routes to VRed besides CopyTo.
        /// </summary>
        private void SetAllRegsValue(int index, Byte high, Byte low, UInt16 value)
        {

            RedProperty.SetRegValue(index, high, low, value);
            GreenProperty.SetRegValue(index, high, low, value);
            BlueProperty.SetRegValue(index, high, low, value);
        }
        private void SetRegValueByIndex(int index, UInt16 value)
        {
            RedProperty.RegisterArray[index] = value;
            GreenProperty.RegisterArray[index] = value;
            BlueProperty.RegisterArray[index] = value;
            VRedProperty.RegisterArray[index] = value;
        }

        private void SetRegValueByIndex(int index, UInt16 valueR, UInt16 valueG, UInt16 valueB)
        {
            RedProperty.RegisterArray[index] = valueR;
            GreenProperty.RegisterArray[index] = valueG;
            BlueProperty.RegisterArray[index] = valueB;
        }
        /// <summary>
        /// Uses the same 8-byte red, green, blue, VRed little-endian order as one row of
        /// GetSpecialGroupBytes.
        /// </summary>
        private byte[] GetGroupBytes(int index)
        {
            return new byte[] {
                (byte)(RedProperty.RegisterArray[index]),     (byte)(RedProperty.RegisterArray[index] >> 8),
                (byte)(GreenProperty.RegisterArray[index]),   (byte)(GreenProperty.RegisterArray[index] >> 8),
                (byte)(BlueProperty.RegisterArray[index]),    (byte)(BlueProperty.RegisterArray[index] >> 8),
                (byte)(VRedProperty.RegisterArray[index]),    (byte)(VRedProperty.RegisterArray[index] >> 8)
            };
        }

        #endregion

        #region IChipGroupMember Members


        ChipType IChipGroupMember.ChipType
        {
            // Exposes the base ChipType, which the constructor sets to 322.
            get { return ChipType; }
        }

        #endregion
    }

    /// <summary>
    /// Fixed description of chip type 322. Each instance creates its own capability and calculator
    /// objects once and then returns the same ones every time.
    /// </summary>
    public class ChipCFD555BInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipCFD555BInfo()
        {
            this._scanBdCap = new ChipCFD555BScannerCapability();
            this._commonCaculator = new ChipCFD555BCaculator();
        }

        public override ChipType ChipType
        {
            get
            {
                // Builds a new ChipType object on every read, so callers should compare values
                // rather than references.
                return new ChipType(322);
            }
        }

        public override string ChipName
        {
            get
            {
                return "CFD555B";
            }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return this._scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Returns a new settings object on every read, so a caller's changes to it are not
                // kept.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.HighEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
            }
        }

        public override byte DriverFunction
        {
            get
            {
                return 3;
            }
        }


        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }


        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Rejects every scan type, while CanManualAdjustRefreshRate below accepts every one.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }


        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }

}
