/*
 * Holds the TL3103UD register configuration and the chip-specific scan-board settings.
 * ChipTL3103UDExtendProperty is one 15-word register bank. ChipTL3103UDRGBVExtendProperty owns
 * four banks (red, green, blue, VRed) and packs them into byte groups for the register interfaces,
 * 8 bytes per register index with each colour's word low byte first, then reads them back the same
 * way. Scan type and PatrNumPerRef are bit fields inside green register 3, so loading that word
 * changes them too. ChipTL3103UDScannerConfigData adjusts a ScanBoardProperty for this chip and
 * returns no OE table or extra write packages.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// One colour's register bank; RegisterArray is a public field that every group reader and
    /// writer indexes directly from 0 to 14.
    /// </summary>
    [Serializable]
    public class ChipTL3103UDExtendProperty : ChipBaseExtendPropey
    {
        public const int REG_LENGTH = 15;
        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        public ChipTL3103UDExtendProperty()
        {
            ChipType = ChipType.Chip_TL3103UD;
        }

        /// <summary>
        /// Copies this bank's words into another ChipTL3103UDExtendProperty; null or any other type
        /// returns false and changes nothing.
        /// </summary>
        public override bool CopyTo(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipTL3103UDExtendProperty))
            {
                return false;
            }

            ChipTL3103UDExtendProperty prop = (ChipTL3103UDExtendProperty)obj;
            // A source array shorter than 15 words is first replaced by a 15-word copy padded with
            // zeros, so later index access up to 14 stays in range.
            if (RegisterArray.Length < REG_LENGTH)
            {
                ushort[] newArray = this.RegisterArray;
                this.RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(newArray, this.RegisterArray, newArray.Length);
            }

            // The target gets a fresh 15-word array unless it already holds this same array, so
            // the two instances do not share storage afterwards.
            if (prop.RegisterArray == null || prop.RegisterArray != this.RegisterArray)
            {
                prop.RegisterArray = new ushort[REG_LENGTH];
            }
            if (this.RegisterArray != null)
            {
                Array.Copy(this.RegisterArray, prop.RegisterArray, this.RegisterArray.Length);
            }
            return true;
        }

        /// <summary>
        /// Returns a separate copy, or null if CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipTL3103UDExtendProperty propety = new ChipTL3103UDExtendProperty();
            if (CopyTo(propety))
            {
                return propety;
            }

            return null;
        }
    }

    /// <summary>
    /// Four banks handled as one device: for every register index the red, green, blue and VRed
    /// words sit side by side in each byte group, exported to MEF as ChipBaseExtendPropey.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipTL3103UDRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor
    {
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Bytes per register index: four colours times two bytes each.
        /// </summary>
        private const int RegistorDataLen = 8;

        public readonly int REG_LENGTH = ChipTL3103UDExtendProperty.REG_LENGTH;
        /// <summary>
        /// The default-value routine never sets the VRed bank, so on a new instance its words stay
        /// zero until loaded from bytes.
        /// </summary>
        public ChipTL3103UDExtendProperty RedProperty = new ChipTL3103UDExtendProperty();
        public ChipTL3103UDExtendProperty GreenProperty = new ChipTL3103UDExtendProperty();
        public ChipTL3103UDExtendProperty BlueProperty = new ChipTL3103UDExtendProperty();
        public ChipTL3103UDExtendProperty VRedProperty = new ChipTL3103UDExtendProperty();

        //扫描方式（RGB独立，类同2082）
        private byte _scanType = 80;

        public ChipTL3103UDRGBVExtendProperty()
        {
            ChipType = ChipType.Chip_TL3103UD;
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        //扫描方式
        [XmlIgnore]
        public byte ScanType
        {
            get
            {
                // Read from green register 3, in the bit field UShortOperation selects with 9 and
                // 3, and returned plus one.
                return (byte)(UShortOperation.GetBitsValue(GreenProperty.RegisterArray[3], 9, 3) + 1);
            }
            set
            {
                _scanType = value;
                // Stored as value minus one, masked with 127: setting 1 writes 0, and setting 0
                // gives (0 - 1) & 127 = 127.
                byte scanTypeTemp = (byte)((_scanType - 1) & 127);
                GreenProperty.RegisterArray[3] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[3], 9, 3, scanTypeTemp);
            }
        }

        public byte PatrNumPerRef
        {
            get
            {
                // Stored inverted and clamped: a raw 2 reads as 0, 1 as 1, 0 as 2, and any raw
                // value above 2 is treated as 2.
                byte value = (byte)UShortOperation.GetBitsValue(GreenProperty.RegisterArray[3], 12, 11);
                if (value > 2)
                    value = 2;

                return (byte)(2 - value);
            }
            set
            {
                // Values above 2 become 2 and are written as 2 - value, so setting 2 stores 0 and
                // setting 0 stores 2.
                if (value > 2)
                    value = 2;
                GreenProperty.RegisterArray[3] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[3], 12, 11, (byte)(2 - value));
            }
        }

        #region ISpecialGroupRegistor 成员

        public int SpecialDataLen
        {
            // 15 registers times 8 bytes gives 120 bytes.
            get { return REG_LENGTH * RegistorDataLen; }
        }

        /// <summary>
        /// Base address for the whole 120-byte special group.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                return 0x1B000000;
                //REG0	0x1B00
                //REG1	0x1B10
                //REG2	0x1B20
                //REG3	0x1B30
                //REG4	0x1B40
                //REG5	0x1B50
                //REG6	0x1B60
                //REG7	0x1B70
                //REG8	0x1B80
                //REG9	0x1B90
                //REG10	0x1BA0
                //REG11	0x1BB0
                //REG12	0x1BC0
                //REG13	0x1BD0
                //REG14	0x1BE0

            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Register ii fills bytes ii*8 to ii*8+7 with red, green, blue and VRed words, low
            // byte first. For example, a red word 0x9605 becomes 0x05 then 0x96.
            byte[] regData = new byte[REG_LENGTH * RegistorDataLen];
            for (int ii = 0; ii < REG_LENGTH; ii++)
            {
                regData[ii * RegistorDataLen + 0] = (byte)RedProperty.RegisterArray[ii];
                regData[ii * RegistorDataLen + 1] = (byte)(RedProperty.RegisterArray[ii] >> 8);
                regData[ii * RegistorDataLen + 2] = (byte)GreenProperty.RegisterArray[ii];
                regData[ii * RegistorDataLen + 3] = (byte)(GreenProperty.RegisterArray[ii] >> 8);
                regData[ii * RegistorDataLen + 4] = (byte)BlueProperty.RegisterArray[ii];
                regData[ii * RegistorDataLen + 5] = (byte)(BlueProperty.RegisterArray[ii] >> 8);
                regData[ii * RegistorDataLen + 6] = (byte)VRedProperty.RegisterArray[ii];
                regData[ii * RegistorDataLen + 7] = (byte)(VRedProperty.RegisterArray[ii] >> 8);
            }
            return regData;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 120 bytes; a short or null array returns false before any word
            // changes, and bytes past 120 are ignored.
            if (data == null || data.Length < REG_LENGTH * RegistorDataLen)
            {
                return false;
            }

            for (int ii = 0; ii < REG_LENGTH; ii++)
            {
                // Rebuilds every word low byte first, the exact inverse of GetSpecialGroupBytes.
                RedProperty.RegisterArray[ii] = (ushort)(data[ii * RegistorDataLen + 0] | data[ii * RegistorDataLen + 1] << 8);
                GreenProperty.RegisterArray[ii] = (ushort)(data[ii * RegistorDataLen + 2] | data[ii * RegistorDataLen + 3] << 8);
                BlueProperty.RegisterArray[ii] = (ushort)(data[ii * RegistorDataLen + 4] | data[ii * RegistorDataLen + 5] << 8);
                VRedProperty.RegisterArray[ii] = (ushort)(data[ii * RegistorDataLen + 6] | data[ii * RegistorDataLen + 7] << 8);
            }
            return true;
        }

        #endregion

        #region IFirstGroupRegistor 成员


        /// <summary>
        /// The first group carries only register index 11, as 8 bytes in the same colour order.
        /// </summary>
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get
            {
                // Unlike the other three groups, whose start index is 8, this one reports
                // 0x2000000.
                return 0x2000000;
            }
        }

        /// <summary>
        /// 获取配置时第二行配置数据的寄存器地址
        /// </summary>
        public int FirstRegisterAddr
        {
            get
            {
                //0x8D
                return 141;
            }
        }

        /// <summary>
        /// Needs at least 8 bytes; on a short or null array no word changes.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }


            // Bytes 0-7 become the red, green, blue and VRed words of register 11, low byte first.
            RedProperty.RegisterArray[11] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[11] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[11] = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[11] = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        /// <summary>
        /// Packs register 11 the same way FromFirstGroupBytes unpacks it.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] regData = new byte[RegistorDataLen];

            regData[0] = (byte)RedProperty.RegisterArray[11];
            regData[1] = (byte)(RedProperty.RegisterArray[11] >> 8);
            regData[2] = (byte)GreenProperty.RegisterArray[11];
            regData[3] = (byte)(GreenProperty.RegisterArray[11] >> 8);
            regData[4] = (byte)BlueProperty.RegisterArray[11];
            regData[5] = (byte)(BlueProperty.RegisterArray[11] >> 8);
            regData[6] = (byte)VRedProperty.RegisterArray[11];
            regData[7] = (byte)(VRedProperty.RegisterArray[11] >> 8);
            return regData;
        }

        /// <summary>
        /// Throws NotSupportedException, as do the command-info methods of the second, third and
        /// fourth groups; callers must not use them with this class.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region ISecondGroupRegistor 成员

        /// <summary>
        /// The second group carries only register index 12, in the same 8-byte layout.
        /// </summary>
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex
        {
            get
            {
                return 8;
            }
        }

        public int SecondRegisterAddr
        {
            get { return 234; }
            //0xEA

        }

        public byte[] GetSecondGroupBytes()
        {
            byte[] regData = new byte[RegistorDataLen];
            regData[0] = (byte)RedProperty.RegisterArray[12];
            regData[1] = (byte)(RedProperty.RegisterArray[12] >> 8);
            regData[2] = (byte)GreenProperty.RegisterArray[12];
            regData[3] = (byte)(GreenProperty.RegisterArray[12] >> 8);
            regData[4] = (byte)BlueProperty.RegisterArray[12];
            regData[5] = (byte)(BlueProperty.RegisterArray[12] >> 8);
            regData[6] = (byte)VRedProperty.RegisterArray[12];
            regData[7] = (byte)(VRedProperty.RegisterArray[12] >> 8);

            return regData;
        }


        /// <summary>
        /// Needs at least 8 bytes and loads register 12 low byte first.
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            RedProperty.RegisterArray[12] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[12] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[12] = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[12] = (ushort)(data[6] + (data[7] << 8));

            return true;
        }


        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IThirdGroupRegistor 成员

        /// <summary>
        /// The third group carries only register index 13, in the same 8-byte layout.
        /// </summary>
        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get
            {
                return 8;
            }
        }

        public int ThirdRegisterAddr
        {
            get { return 113; }
        }

        public byte[] GetThirdGroupBytes()
        {
            byte[] regData = new byte[RegistorDataLen];
            regData[0] = (byte)RedProperty.RegisterArray[13];
            regData[1] = (byte)(RedProperty.RegisterArray[13] >> 8);
            regData[2] = (byte)GreenProperty.RegisterArray[13];
            regData[3] = (byte)(GreenProperty.RegisterArray[13] >> 8);
            regData[4] = (byte)BlueProperty.RegisterArray[13];
            regData[5] = (byte)(BlueProperty.RegisterArray[13] >> 8);
            regData[6] = (byte)VRedProperty.RegisterArray[13];
            regData[7] = (byte)(VRedProperty.RegisterArray[13] >> 8);
            return regData;
        }

        /// <summary>
        /// Needs at least 8 bytes and loads register 13 low byte first.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            RedProperty.RegisterArray[13] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[13] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[13] = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[13] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IFourthGroupRegistor 成员

        /// <summary>
        /// The fourth group carries only register index 14, in the same 8-byte layout.
        /// </summary>
        public int FourthDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FourthStartIndex
        {
            get
            {
                return 8;
            }
        }

        public int FourthRegisterAddr
        {
            get { return 245; }
        }

        public byte[] GetFourthGroupBytes()
        {
            //点修 Fix 3 默认0 没有封装
            byte[] regData = new byte[RegistorDataLen];

            regData[0] = (byte)RedProperty.RegisterArray[14];
            regData[1] = (byte)(RedProperty.RegisterArray[14] >> 8);
            regData[2] = (byte)GreenProperty.RegisterArray[14];
            regData[3] = (byte)(GreenProperty.RegisterArray[14] >> 8);
            regData[4] = (byte)BlueProperty.RegisterArray[14];
            regData[5] = (byte)(BlueProperty.RegisterArray[14] >> 8);
            regData[6] = (byte)VRedProperty.RegisterArray[14];
            regData[7] = (byte)(VRedProperty.RegisterArray[14] >> 8);

            return regData;
        }

        /// <summary>
        /// Needs at least 8 bytes and loads register 14 low byte first.
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.RegisterArray[14] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[14] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[14] = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[14] = (ushort)(data[6] + (data[7] << 8));

            return true;
        }


        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        #endregion

        #region 
        /// <summary>
        /// Loads default words for red, green and blue at all 15 indices and leaves VRed untouched.
        /// Green register 3 holds the scan type and PatrNumPerRef fields, so this also resets both.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            //ControlReg0
            RedProperty.RegisterArray[0] = 38405;//0x9605
            GreenProperty.RegisterArray[0] = 5377;//0x1501
            BlueProperty.RegisterArray[0] = 33881;//0x8459

            //ControlReg1
            RedProperty.RegisterArray[1] = 24704;//0x6080
            GreenProperty.RegisterArray[1] = 15297;//0x3BC1
            BlueProperty.RegisterArray[1] = 11364;//0x2C64

            //ControlReg2
            RedProperty.RegisterArray[2] = 22658;//0x5882
            GreenProperty.RegisterArray[2] = 6345;//0x18C9
            BlueProperty.RegisterArray[2] = 49722;//0xC23A

            //ControlReg3
            RedProperty.RegisterArray[3] = 49155;//0xC003
            GreenProperty.RegisterArray[3] = 35452;//0x8A7C
            BlueProperty.RegisterArray[3] = 0;//0x0000

            //ResnetReg2
            RedProperty.RegisterArray[4] = 40960;//0xA000
            GreenProperty.RegisterArray[4] = 2131;//0x0853
            BlueProperty.RegisterArray[4] = 42503;//0xA607

            //ResnetReg3
            RedProperty.RegisterArray[5] = 14087;//0x3707
            GreenProperty.RegisterArray[5] = 128;//0x0080
            BlueProperty.RegisterArray[5] = 0;//0x0000

            //ResnetReg4
            RedProperty.RegisterArray[6] = 55060;//0xD714
            GreenProperty.RegisterArray[6] = 128;//0x0080
            BlueProperty.RegisterArray[6] = 0;//0x0000

            //ResnetReg5
            RedProperty.RegisterArray[7] = 59166;//0xE71E
            GreenProperty.RegisterArray[7] = 128;//0x0080
            BlueProperty.RegisterArray[7] = 0;//0x0000

            //ResnetReg6 
            RedProperty.RegisterArray[8] = 45056;//0xB000
            GreenProperty.RegisterArray[8] = 4864;//0x1300
            BlueProperty.RegisterArray[8] = 49164;//0xC00C

            //ResnetReg7
            RedProperty.RegisterArray[9] = 61440;//0xF000
            GreenProperty.RegisterArray[9] = 0;//0x0000
            BlueProperty.RegisterArray[9] = 0;//0x0000

            //ResnetReg8
            RedProperty.RegisterArray[10] = 4096;//0x1000
            GreenProperty.RegisterArray[10] = 0;//0x0000
            BlueProperty.RegisterArray[10] = 1280;//0x0500

            //ResnetReg9
            RedProperty.RegisterArray[11] = 58596;//0xE4E4
            GreenProperty.RegisterArray[11] = 55512;//0xD8D8
            BlueProperty.RegisterArray[11] = 0;//0x0000

            //ResnetReg10
            RedProperty.RegisterArray[12] = 9728;//0x2600
            GreenProperty.RegisterArray[12] = 9728;//0x2600
            BlueProperty.RegisterArray[12] = 9728;//0x2600

            //ResnetReg11 
            RedProperty.RegisterArray[13] = 9728;//0x2600
            GreenProperty.RegisterArray[13] = 9728;//0x2600
            BlueProperty.RegisterArray[13] = 9728;//0x2600

            //ResnetReg12
            RedProperty.RegisterArray[14] = 9728;//0x2600
            GreenProperty.RegisterArray[14] = 9728;//0x2600
            BlueProperty.RegisterArray[14] = 9728;//0x2600
        }

        /// <summary>
        /// Needs a buffer longer than 261 bytes; otherwise it returns false and writes nothing. It
        /// writes 15 at index 35 and PointNumberPerDriver*3/3/20 at index 261, so 60 points give 3
        /// and 59 give 2, with the byte cast keeping the low 8 bits.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data != null && data.Length > 261)
            {
                //驱动功能
                data[35] = 15;

                //点数/3/20  
                data[261] = (byte)((scanProperty.PointNumberPerDriver * 3 / 3) / 20);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Only checks the length against MaxValueInfo.MAX_PARAMETER_TABLE_LEN and leaves
        /// scanProperty unchanged; a null array throws from data.Length.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            return true;
        }

        #endregion
        #region
        public override bool CopyTo(Object obj)
        {
            if (obj == null)
            {
                return false;
            }


            //两个类型转换不成功
            if (!(obj is ChipTL3103UDRGBVExtendProperty))
            {
                return false;
            }
            ChipTL3103UDRGBVExtendProperty prop = (ChipTL3103UDRGBVExtendProperty)obj;

            // These setters write into the target's green register 3, but the green bank copy
            // below replaces that array, so the target ends with the source's register 3 word as
            // is.
            prop.ScanType = this.ScanType;

            prop.PatrNumPerRef = PatrNumPerRef;

            // && stops at the first bank whose copy fails, leaving later banks uncopied and
            // returning false.
            if (RedProperty.CopyTo(prop.RedProperty) &&
                GreenProperty.CopyTo(prop.GreenProperty) &&
                BlueProperty.CopyTo(prop.BlueProperty) &&
                VRedProperty.CopyTo(prop.VRedProperty)
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a full copy, or null when CopyTo fails.
        /// </summary>
        public override Object Clone()
        {
            ChipTL3103UDRGBVExtendProperty property = new ChipTL3103UDRGBVExtendProperty();
            if (CopyTo(property))
            {
                return property;
            }

            return null;
        }
        #endregion
    }

    /// <summary>
    /// TL3103UD-specific adjustments to a ScanBoardProperty, exported to MEF as
    /// ChipScannerConfigDataBase.
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipTL3103UDScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType { get { return _chipType; } }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipTL3103UDScannerConfigData()
        {
            _chipType = ChipType.Chip_TL3103UD;
        }

        //扩展的处理
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            //驱动功能
            scanProperty.DriverFucntion = 3;

            //新算法 latdelay定义为0
            scanProperty.LatDelay = 0;
        }

        /// <summary>
        /// Returns null, and the next two methods return false and null, so this chip supplies no
        /// OE table, no OE file and no extra write packages.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// Gives 1 with smart mode on and 0 with it off; screenType has no effect.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte smartMode = 1;
            if (!isSmartMode)
            {
                //不使用SMART,发送0
                smartMode = 0;
            }
            return smartMode;
        }

        /// <summary>
        /// 对ScanBoardProperty的处理
        /// </summary>
        /// <param name="isSmartMode"></param>
        public override void UpdateScanBoardPropertyConfig(bool isSmartMode, ref ScanBoardProperty scanProperty)
        {
            // Does nothing when the board or its chip property is null.
            if (scanProperty == null || scanProperty.ChipPropey == null)
                return;

            if (!isSmartMode)
            {
                // Without smart mode, shift units are 48 per IC, so 4 ICs give 192. With smart
                // mode, ShiftUnitNum is left as it is.
                scanProperty.ShiftUnitNum = (48) * scanProperty.ICNumber;
            }
        }

        /// <summary>
        /// Returns the same board object, unchanged.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
    }
}
