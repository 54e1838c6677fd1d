/*
 * Holds the register image of a four-channel CS2033_GIGABIT driver chip as four
 * ChipCS2033ExtendProperty objects (red, green, blue and VRed), each carrying four 16-bit register
 * words. The scan-type, gray-depth, sub-field and clock properties turn user values into bit
 * fields. They write the same field into the red, green and blue words, and their getters read the
 * red word back. ToArray packs each register group low byte first into a parameter table at a
 * fixed address, and FromArray unpacks it, which needs a table of exactly MAX_PARAMETER_TABLE_LEN
 * bytes. The ICurrentGainChip members use a 64-step gain table, built in the constructor, to map
 * register values, gain factors and currents.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
// (unused using of SyveTra.ChipCommonUI dropped: nothing here names a type of it, and no part holds that namespace)

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the ChipBaseExtendPropey contract, so it is found by that
    /// contract type; each group interface exposes one register group's bytes and its table
    /// address.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipCS2033RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Every group is described as 8 bytes, two per channel, though the fourth group's byte
        /// methods handle only 6 and leave VRed out.
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// Reported as the start index of all four register groups.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;

        /// <summary>
        /// Red is the word the getters read back; VRed carries the advanced-mode flag in its first
        /// word and, when loaded from bytes, copies of red's second to fourth words.
        /// </summary>
        public ChipCS2033ExtendProperty RedProperty = new ChipCS2033ExtendProperty();
        public ChipCS2033ExtendProperty GreenProperty = new ChipCS2033ExtendProperty();
        public ChipCS2033ExtendProperty BlueProperty = new ChipCS2033ExtendProperty();
        public ChipCS2033ExtendProperty VRedProperty = new ChipCS2033ExtendProperty();

        /// <summary>
        /// Default 32, which the setter stores as 31 in the register field.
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
                this._scanType = value;
                // The register holds the scan count minus one in five bits: 32 gives 31 and 16
                // gives 15, while 0 gives -1 masked to 31 and 33 gives 0. The getter returns only
                // the backing field, so loading registers with FromArray does not change ScanType.
                byte scanType = (byte)(_scanType - 1 & 0x1f);
                // VRed's first word is left untouched; only the three colour channels take the
                // scan field.
                this.RedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.RedProperty.FirstRegValue, 10, 6, scanType);
                this.GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(this.GreenProperty.FirstRegValue, 10, 6, scanType);
                this.BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(this.BlueProperty.FirstRegValue, 10, 6, scanType);
            }
        }

        public bool EnGCLKMutiRate
        {
            get
            {
                // Read from bit 2 of red's third word only; the setter writes the same bit into
                // green and blue so the three stay equal.
                return UShortOperation.GetBitsValue(this.RedProperty.ThirdRegValue, 2, 2) == 1;
            }
            set
            {
                this.RedProperty.ThirdRegValue = UShortOperation.SetBitsValue(this.RedProperty.ThirdRegValue, 2, 2, (ushort)(value ? 1 : 0));
                this.GreenProperty.ThirdRegValue = UShortOperation.SetBitsValue(this.GreenProperty.ThirdRegValue, 2, 2, (ushort)(value ? 1 : 0));
                this.BlueProperty.ThirdRegValue = UShortOperation.SetBitsValue(this.BlueProperty.ThirdRegValue, 2, 2, (ushort)(value ? 1 : 0));
            }
        }

        public byte SubField
        {
            get
            {
                // Field value n is reported as 2 to the power n: 0 gives 1, 1 gives 2, 2 gives 4
                // and 3 gives 8.
                return (byte)System.Math.Pow(2, (byte)UShortOperation.GetBitsValue(this.RedProperty.FirstRegValue, 12, 11));
            }
            set
            {
                // Only 1, 2 and 4 get their own codes; every other value, including 0, 3, 8 or 16,
                // becomes code 3, which reads back as 8.
                byte subField = 0;
                if (value == 1)
                {
                    subField = 0;
                }
                else if (value == 2)
                {
                    subField = 1;
                }
                else if (value == 4)
                {
                    subField = 2;
                }
                else
                {
                    subField = 3;
                }
                this.RedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.RedProperty.FirstRegValue, 12, 11, subField);
                this.GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(this.GreenProperty.FirstRegValue, 12, 11, subField);
                this.BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(this.BlueProperty.FirstRegValue, 12, 11, subField);
            }
        }

        public byte GrayDepth
        {
            get
            {
                byte graydepth = (byte)UShortOperation.GetBitsValue(this.RedProperty.SecondRegValue, 3, 2);
                // The field is stored inverted: code 3 means 13 and code 0 means 16, so the result
                // is 16 minus the code.
                return (byte)(3 - graydepth + 13);
            }
            set
            {
                byte gray1 = value;
                // Clamped to 13..16 before inversion: 12 becomes 13 (code 3), 20 becomes 16 (code
                // 0), and 14 gives code 2 and reads back as 14.
                if (gray1 < 13)
                {
                    gray1 = 13;
                }
                if (gray1 > 16)
                {
                    gray1 = 16;
                }
                this.RedProperty.SecondRegValue = UShortOperation.SetBitsValue(this.RedProperty.SecondRegValue, 3, 2, (byte)((3 - (gray1 - 13)) & 0x03));
                this.GreenProperty.SecondRegValue = UShortOperation.SetBitsValue(this.GreenProperty.SecondRegValue, 3, 2, (byte)((3 - (gray1 - 13)) & 0x03));
                this.BlueProperty.SecondRegValue = UShortOperation.SetBitsValue(this.BlueProperty.SecondRegValue, 3, 2, (byte)((3 - (gray1 - 13)) & 0x03));
            }
        }
        
        public bool IsAdvancedMode
        {
            get
            {
                // The flag is bit 0 of VRed's first word; GetFirstGroupBytes and ToArray also
                // write it directly into byte 6 of the first group, table offset 0x93.
                return UShortOperation.GetBitsValue(this.VRedProperty.FirstRegValue, 0, 0) == 1;
            }
            set
            {
                this.VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.VRedProperty.FirstRegValue, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Field initialisers run before this body, so the gain table built here replaces the null
        /// initial value and is in place before any gain method is called.
        /// </summary>
        public ChipCS2033RGBVExtendProperty()
        {
            base.ChipType = ChipType.CS2033_GIGABIT;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public override bool IsUseNewModule
        {
            get 
            {
                return true;
            }
        }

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
                return ScannerCMDRegistorStartIndex;
            }
        }

        /// <summary>
        /// With 8 bytes, the first group fills table offsets 0x8D to 0x94.
        /// </summary>
        public int FirstRegisterAddr
        {
            get
            {
                return 0x8D;
            }
        }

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
                return ScannerCMDRegistorStartIndex;
            }
        }

        /// <summary>
        /// Second group fills offsets 0xEA to 0xF1.
        /// </summary>
        public int SecondRegisterAddr
        {
            get
            {
                return 0xEA;
            }
            
        }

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
                return ScannerCMDRegistorStartIndex;
            }
        }

        /// <summary>
        /// Third group fills offsets 0x71 to 0x78.
        /// </summary>
        public int ThirdRegisterAddr
        {
            get
            {
                return 0x71;
            }
        }

        public int FourthDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        public int FourthStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        /// <summary>
        /// Only six bytes are written for this group, so it fills offsets 0xF5 to 0xFA.
        /// </summary>
        public int FourthRegisterAddr
        {
            get
            {
                return 0xF5;
            }
        }

        #region
        /// <summary>
        /// Returns true only for a non-null target of this type or a subclass whose four channel
        /// copies all succeed. GainMappingScale, VRedGain and the gain table are not copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is ChipCS2033RGBVExtendProperty)
            {
                ChipCS2033RGBVExtendProperty properyt = (ChipCS2033RGBVExtendProperty)obj;
                // These setters write into the target's channel registers before the channel
                // CopyTo calls run, so whatever those calls transfer lands on top of these values.
                properyt.IsAdvancedMode = IsAdvancedMode;
                properyt.EnGCLKMutiRate = EnGCLKMutiRate;
                properyt.GrayDepth = GrayDepth;
                properyt.SubField = SubField;
                properyt.ScanType = ScanType;
                properyt.RedGain = RedGain;
                properyt.GreenGain = GreenGain;
                properyt.BlueGain = BlueGain;
                // The && chain stops at the first failing channel copy, leaving the later channels
                // uncopied.
                if (RedProperty.CopyTo(properyt.RedProperty) && GreenProperty.CopyTo(properyt.GreenProperty) && BlueProperty.CopyTo(properyt.BlueProperty) && VRedProperty.CopyTo(properyt.VRedProperty))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The new instance carries its own default gain table; null comes back whenever CopyTo
        /// reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipCS2033RGBVExtendProperty p = new ChipCS2033RGBVExtendProperty();
            if (CopyTo(p))
            {
                return p;
            }
            else
            {
                return null;
            }
        }

#endregion

        #region  IFirstGroupRegistor
        public byte[] GetFirstGroupBytes()
        {
            // Each channel word goes out low byte first, so red 0x57FF becomes bytes FF then 57.
            byte[] datas = new byte[8] { (byte)this.RedProperty.FirstRegValue, (byte)(this.RedProperty.FirstRegValue >> 8),
                (byte)this.GreenProperty.FirstRegValue, (byte)(this.GreenProperty.FirstRegValue >> 8),
                (byte)this.BlueProperty.FirstRegValue, (byte)(this.BlueProperty.FirstRegValue >> 8),
                (byte)this.VRedProperty.FirstRegValue, (byte)(this.VRedProperty.FirstRegValue >> 8)
            };
            // Byte 6, VRed's low byte, is replaced by the advanced-mode flag as 0 or 1, so no
            // other bit of that byte is sent.
            datas[6] = (byte)(IsAdvancedMode ? 1 : 0);
            return datas;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Needs at least 8 bytes and ignores any extra. Unlike the other From methods, this
            // one loads VRed from the data rather than copying red.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            // Rebuilds each word low byte first, the inverse of GetFirstGroupBytes.
            this.RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            this.VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // No group command info is given for this chip; the gain path uses
            // GetCurrentGainSendCmds instead.
            throw new NotSupportedException();
        }
        #endregion

        #region ISecondGroup

        public byte[] GetSecondGroupBytes()
        {
            return new byte[8] { (byte)this.RedProperty.SecondRegValue, (byte)(this.RedProperty.SecondRegValue >> 8),
            (byte)this.GreenProperty.SecondRegValue,(byte)(this.GreenProperty.SecondRegValue >> 8),
            (byte)this.BlueProperty.SecondRegValue, (byte)(this.BlueProperty.SecondRegValue >> 8),
            (byte)this.VRedProperty.SecondRegValue, (byte)(this.VRedProperty.SecondRegValue >> 8)};
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            // Only null is rejected; an array shorter than 6 bytes throws IndexOutOfRangeException
            // on indexing, and bytes 6 and 7 are never read.
            if (data == null)
            {
                return false;
            }
            this.RedProperty.SecondRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.SecondRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.SecondRegValue = (ushort)(data[4] + (data[5] << 8));
            // VRed takes a copy of red's word rather than its own bytes.
            this.VRedProperty.SecondRegValue = RedProperty.SecondRegValue;
            return true;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        #endregion


        #region IThirdGroup
        public byte[] GetThirdGroupBytes()
        {
            return new byte[8] { (byte)this.RedProperty.ThirdRegValue, (byte)(this.RedProperty.ThirdRegValue >> 8),
            (byte)this.GreenProperty.ThirdRegValue,(byte)(this.GreenProperty.ThirdRegValue >> 8),
            (byte)this.BlueProperty.ThirdRegValue, (byte)(this.BlueProperty.ThirdRegValue >> 8),
            (byte)this.VRedProperty.ThirdRegValue, (byte)(this.VRedProperty.ThirdRegValue >> 8)};
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            // Same pattern as the second group: null check only, bytes 0..5 read, VRed mirrors
            // red.
            if (data == null)
            {
                return false;
            }
            this.RedProperty.ThirdRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.ThirdRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.ThirdRegValue = (ushort)(data[4] + (data[5] << 8));
            this.VRedProperty.ThirdRegValue = RedProperty.ThirdRegValue;
            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        #endregion


        #region FourthGroup
        public byte[] GetFourthGroupBytes()
        {
            // Six bytes only, so VRed's fourth word is never sent.
            return new byte[6] { (byte)this.RedProperty.FourthRegValue, (byte)(this.RedProperty.FourthRegValue >> 8),
            (byte)this.GreenProperty.FourthRegValue,(byte)(this.GreenProperty.FourthRegValue >> 8),
            (byte)this.BlueProperty.FourthRegValue, (byte)(this.BlueProperty.FourthRegValue >> 8)};
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            this.RedProperty.FourthRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.FourthRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.FourthRegValue = (ushort)(data[4] + (data[5] << 8));
            // VRed again mirrors red instead of reading bytes 6 and 7.
            this.VRedProperty.FourthRegValue = RedProperty.FourthRegValue;
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
     #endregion

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The scan board's sub-field, gray depth and scan type are pushed into the registers
            // first, so they override whatever the registers held before.
            this.SubField = (byte)scanProperty.SubFields;
            this.GrayDepth = scanProperty.GrayDepth;
            this.ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;
            // Requires a table longer than MAX_PARAMETER_TABLE_LEN; a null or shorter array is
            // left alone and false is returned, after the register updates above have already
            // happened.
            if (data != null && data.Length > MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                data[REGISTER_USE_NEW_MODULE_ADDR] = 3;
                byte[] firstBytes = GetFirstGroupBytes();
                if (firstBytes != null && firstBytes.Length > 0)
                {
                    Array.Copy(firstBytes, 0, data, FirstRegisterAddr, firstBytes.Length);
                }
                byte[] secondBytes = GetSecondGroupBytes();
                if (secondBytes != null && secondBytes.Length > 0)
                {
                    Array.Copy(secondBytes, 0, data, SecondRegisterAddr, secondBytes.Length);
                }
                byte[] thirdBytes = GetThirdGroupBytes();
                if (thirdBytes != null && thirdBytes.Length > 0)
                {
                    Array.Copy(thirdBytes, 0, data, ThirdRegisterAddr, thirdBytes.Length);
                }
                byte[] fourthBytes = GetFourthGroupBytes();
                if (fourthBytes != null && fourthBytes.Length > 0)
                {
                    Array.Copy(fourthBytes, 0, data, FourthRegisterAddr, fourthBytes.Length);
                }
                // Rewrites offset 0x93, the same byte that already holds the flag inside the first
                // group.
                data[0x93] = (byte)(IsAdvancedMode ? 1 : 0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reverse of ToArray: needs exactly MAX_PARAMETER_TABLE_LEN bytes, loads each group
        /// through its From method and hands this object to the scan property as its chip property.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            bool success = false;
            if (data.Length == MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                byte[] firstBytes = null;
                // One 8-byte buffer is reused for every group. For the fourth group only 6 bytes
                // are refreshed, and the leftover bytes 6 and 7 from the third group are not read.
                firstBytes = new byte[RegistorDataLen];
                Array.Copy(data, FirstRegisterAddr, firstBytes, 0, RegistorDataLen);
                FromFirstGroupBytes(firstBytes);
                Array.Copy(data, SecondRegisterAddr, firstBytes, 0, RegistorDataLen);
                FromSecondGroupBytes(firstBytes);
                Array.Copy(data, ThirdRegisterAddr, firstBytes, 0, RegistorDataLen);
                FromThirdGroupBytes(firstBytes);
                Array.Copy(data, FourthRegisterAddr, firstBytes, 0, 6);
                FromFourthGroupBytes(firstBytes);
                // Reapplies bit 0 of offset 0x93 as the flag; that byte was already loaded into
                // VRed's first word through the first group.
                IsAdvancedMode = ((data[0x93] & 0x01) == 0x01);
                scanProperty.ChipPropey = this;
                success = true;
            }
            else
            {
                success = false;
            }
            return success;
        }


        /// <summary>
        /// Each channel's gain code sits in bits 5..0 of its first word, range 0..63, matching the
        /// register values of the 64-step gain table.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 5, 0);
            }
            set
            {
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenProperty.FirstRegValue, 5, 0);
            }
            set
            {
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(BlueProperty.FirstRegValue, 5, 0);
            }
            set
            {
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }
         
        /// <summary>
        /// A plain stored value, not linked to any register.
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get; set; }



        /// <summary>
        /// Stored only for ICurrentGainChip callers; nothing in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;


        private CurrentGainStepInfo _currentGainStepInfo = null;



        #region ICurrentGainChip

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // False: the gain command below is built entirely from the register values held in
            // this object.
            get
            {
                return false;
            }
        }

        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set { this._gainMappingScale = value; }
        }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter and setter share the stored table that the other gain methods use.
            get { return this._currentGainStepInfo; }
            set { this._currentGainStepInfo = value; }
        }

        /// <summary>
        /// Builds 64 steps in which register value i maps to gain (i/2 + 8.5)/40, since the
        /// weighted bits sum to i/2: i=0 gives 0.2125, i=1 gives 0.225 and i=63 gives 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            info.TotalStep = 64;
            for (int i = 0; i < info.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                byte bit5 = (byte)((i >> 5) & 0x01);
                byte bit4 = (byte)((i >> 4) & 0x01);
                byte bit3 = (byte)((i >> 3) & 0x01);
                byte bit2 = (byte)((i >> 2) & 0x01);
                byte bit1 = (byte)((i >> 1) & 0x01);
                byte bit0 = (byte)(i & 0x01);
                mapping.RegistorValue = (byte)i;
                mapping.CurrentGain = (float)((bit5 * 16 + bit4 * 8 + bit3 * 4 + bit2 * 2 + bit1 + bit0 * 0.5 + 8.5) / 40.0);
                info.GainStepMapping.Add(i, mapping);
            }
            return info;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            // Current is 14400 times the gain divided by the resistance, so gain 1.0 with 1000
            // gives 14.4; as float arithmetic, a resistance of 0 gives infinity instead of an
            // exception.
            current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;
            // Exact inverse of GetCurrentFromGain: a current of 14.4 with 1000 gives 1.0.
            currentGain = current * resitanceValue / (0.6f * 24 * 1000);
            return currentGain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // The default is the top step, 63, which maps to register 63 and gain 1.0 in the
            // built-in table.
            defalutStep = 63;
            RegistorGainMapping mapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With 64 steps the scale is 1 and the step equals the register value; a 32-step table
            // gives scale 2, so register 40 becomes step 20, and a table of more than 64 steps
            // makes the scale 0 and the division throws.
            int gainValueScale = 64 / this._currentGainStepInfo.TotalStep;
            step =  registorValue/ gainValueScale ;
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // A null table leaves both at 0; otherwise the first and last entries are used, 0.2125
            // and 1.0 for the built-in table.
            if (_currentGainStepInfo != null)
            {
                int totaoStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totaoStep-1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> list = new List<RegisterCmdInfo>();
            // One command carrying the whole first group, where the three gain fields live; its
            // low address 0x8D is the same value FirstRegisterAddr returns.
            RegisterCmdInfo cmds1 = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.COMMOM,
                RegisterData =GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x0200,
                    LowAddress = 0x8D
                }
            };
            list.Add(cmds1);
            return list;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // No read commands are offered; callers get null, not an empty list.
            return null;
        }

        #endregion



        /// <summary>
        /// Sets defaults in the red, green and blue words only and leaves VRed as it is. Read back
        /// through the properties, 0x57FF gives gain code 63, scan field 31 and sub-field 4. The
        /// second words differ only in their top nibble, and their low bits give gray depth 13.
        /// 0x1C61 leaves EnGCLKMutiRate false.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.FirstRegValue = 0x57FF;
            GreenProperty.FirstRegValue = 0x57FF;
            BlueProperty.FirstRegValue = 0x57FF;

            RedProperty.SecondRegValue = 0xF28D;
            GreenProperty.SecondRegValue = 0x328D;
            BlueProperty.SecondRegValue = 0xD28D;

            RedProperty.ThirdRegValue = 0x1C61;
            GreenProperty.ThirdRegValue = 0x1C61;
            BlueProperty.ThirdRegValue = 0x1C61;

            RedProperty.FourthRegValue = 0x1800;
            GreenProperty.FourthRegValue = 0x1800;
            BlueProperty.FourthRegValue = 0x1800;
        }
    }
}
