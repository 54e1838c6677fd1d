/*
 * Combines four single-channel ChipICND2150SExtendProperty objects (red, green, blue and a fourth
 * VRed set) into the full ICND2150S register image, and moves that image to and from the scan
 * board parameter table. Each register group packs as eight little-endian bytes, two per channel
 * in R, G, B, VRed order; ToArray writes each group to its own table offset and FromArray reads
 * them back. Chip-wide settings such as scan type, PartNumRef and the remove-bad flags have no
 * storage of their own. They are bit ranges inside the channel words, so their setters write into
 * R/G/B or VRed and their getters read back from the red or VRed word. A 384-step gain table built
 * in the constructor backs the step, gain and current conversions.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [NeedReflect]
    public partial class ChipICND2150SRGBVExtendProperty : ChipBaseExtendPropey
        , IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor
        , ICurrentGainChip
    {
        /// <summary>
        /// Byte length of one register group: four channels × two bytes.
        /// </summary>
        private const int RegistorDataLen = 8;

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Channel objects are created by field initializers, so they exist before the constructor
        /// body or any setter writes into them.
        /// </summary>
        public ChipICND2150SExtendProperty RedProperty = new ChipICND2150SExtendProperty();

        public ChipICND2150SExtendProperty GreenProperty = new ChipICND2150SExtendProperty();

        public ChipICND2150SExtendProperty BlueProperty = new ChipICND2150SExtendProperty();

        public ChipICND2150SExtendProperty VRedProperty = new ChipICND2150SExtendProperty();

        public ChipICND2150SRGBVExtendProperty()
        {
            this.ChipType = new ChipType(259);
            // Builds the gain step table once. GetDefaultGain, GetStepCurrentGain and GetGainRange
            // all index into it.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// The default 32 is held only in this field; register bits change only when the setter
        /// runs.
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
                // Stores the scan count minus one as five bits at 12–8 of the R, G and B first
                // words; VRed is not written. For example, 32 becomes 31, and because of the mask
                // 0 also becomes 31.
                byte reg3Val = (byte)((_scanType- 1) & 0x1f);
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 12, 8, reg3Val);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 12, 8, reg3Val);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 12, 8, reg3Val);
            }
        }

        public byte PartNumRef
        {
            get
            {
                // Reads the two-bit code at bits 5–4 of the red first word only and returns 2
                // raised to that code, so codes 0–3 read back as 1, 2, 4 and 8.
                return
                    (byte)Math.Pow(2, UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 4+1, 4));
            }
            set
            {
                byte val;
                // Any value other than 1, 2, 4 or 8 falls to code 2, so assigning 3 reads back as
                // 4. The code is written to R, G and B alike.
                switch (value)
                {
                    case 1:
                        val = 0;
                        break;
                    case 2:
                        val = 1;
                        break;
                    case 4:
                        val = 2;
                        break;
                    case 8:
                        val = 3;
                        break;
                    default:
                        val = 2;
                        break;
                }
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(
                    RedProperty.FirstRegValue, 4+1, 4, val);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(
                    GreenProperty.FirstRegValue, 4+1, 4, val);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(
                    BlueProperty.FirstRegValue, 4+1, 4, val);
            }
        }

        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of the VRed first word. GetFirstGroupBytes also emits this flag as byte 6
                // of the first group.
                return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) > 0;
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 0, 0, value ? 1 : 0);
            }
        }

        public bool IsRemoveBad
        {
            get
            {
                // Read from bit 14 of the red word only, but the setter writes bit 14 of R, G and
                // B together so the three stay in step.
                return UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 14, 14) > 0;
            }
            set
            {
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 14, 14, value ? 1 : 0);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 14, 14, value ? 1 : 0);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 14, 14, value ? 1 : 0);
            }
        }

        public bool IsRemoveBadEnhancedMode
        {
            get
            {
                // Bit 0 of the VRed second word, which is also emitted as byte 6 of the second
                // group.
                return UShortOperation.GetBitsValue(VRedProperty.SecondRegValue, 0, 0) > 0;
            }
            set
            {
                VRedProperty.SecondRegValue = UShortOperation.SetBitsValue(VRedProperty.SecondRegValue, 0, 0, value ? 1 : 0);
            }
        }

        public byte EnhancedModeGrade
        {
            get
            {
                // The getter returns all of bits 15–8 of the VRed first word, while the setter
                // masks its value to 0–3. So assigning 5 stores and reads back 1.
                return (byte)UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 15, 8);
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 15, 8, (byte)(value & 0x03));
            }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND2150SRGBVExtendProperty))
            {
                return false;
            }
            // The derived settings are assigned first. Each channel CopyTo then overwrites all
            // four words of the target channels, so the target's registers end up equal to the
            // source's, and only the ScanType field survives separately. The method returns false
            // only if a channel copy reports failure.
            ChipICND2150SRGBVExtendProperty prop = (ChipICND2150SRGBVExtendProperty)obj;
            prop.ScanType = this.ScanType;
            prop.PartNumRef = this.PartNumRef;
            prop.IsAdvancedMode = this.IsAdvancedMode;
            prop.IsRemoveBad = this.IsRemoveBad;
            prop.IsRemoveBadEnhancedMode = this.IsRemoveBadEnhancedMode;
            prop.EnhancedModeGrade = this.EnhancedModeGrade;
            if (RedProperty.CopyTo(prop.RedProperty)
                && GreenProperty.CopyTo(prop.GreenProperty)
                && BlueProperty.CopyTo(prop.BlueProperty)
                && VRedProperty.CopyTo(prop.VRedProperty))
            {
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            // The new instance already has a gain table from its constructor; CopyTo supplies the
            // register words and scan type.
            ChipICND2150SRGBVExtendProperty clone = new ChipICND2150SRGBVExtendProperty();
            if (this.CopyTo(clone))
            {
                return clone;
            }
            return null;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Writes nothing unless the buffer is longer than 352 bytes. If it is, the method
            // writes and returns true; otherwise it returns false.
            if (data != null && data.Length > 352)
            {
                data[35] = 0x03;
                // The gclk count per scan is split little-endian into byte 47 (low) and byte 48
                // (high); for example, 1034 gives 0x0A and 0x04.
                data[47] = (byte)scanProperty.GclkNumPerScan;
                data[48] = (byte)(scanProperty.GclkNumPerScan >> 8);
                
                ChipICND2150SRGBVExtendProperty prop
                    = scanProperty.ChipPropey as ChipICND2150SRGBVExtendProperty;
                // Byte 95 takes the grade from the property object attached to scanProperty rather
                // than from this instance, then sets the top bit. For example, grade 2 becomes
                // 0x82.
                data[95] = prop.EnhancedModeGrade;
                data[95] 
                    = (byte)(data[95] | 0x80);
                // Bytes 147 and 148 sit inside the first group, written next at 141–148 as its
                // bytes 6 and 7. GetFirstGroupBytes places the same two values there.
                data[147] = (byte)(this.IsAdvancedMode ? 1 : 0);
                data[148] = this.EnhancedModeGrade;

                // Each group goes to its register address: first at 141, second at 234, third at
                // 113 and fourth at 245, eight bytes each.
                byte[] regBytes = GetFirstGroupBytes();
                if (regBytes != null && regBytes.Length > 0)
                {
                    Array.Copy(regBytes, 0, data, FirstRegisterAddr, regBytes.Length);
                }

                regBytes = GetSecondGroupBytes();
                if (regBytes != null && regBytes.Length > 0)
                {
                    Array.Copy(regBytes, 0, data, SecondRegisterAddr, regBytes.Length);
                }

                regBytes = GetThirdGroupBytes();
                if (regBytes != null && regBytes.Length > 0)
                {
                    Array.Copy(regBytes, 0, data, ThirdRegisterAddr, regBytes.Length);
                }

                regBytes = GetFourthGroupBytes();
                if (regBytes != null && regBytes.Length > 0)
                {
                    Array.Copy(regBytes, 0, data, FourthRegisterAddr, regBytes.Length);
                }
                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes is accepted; any
            // other length returns false and changes nothing.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            byte[] regData = null;

            // One 8-byte buffer is reused for all four groups, so each copy overwrites the
            // previous group's bytes before they are parsed.
            regData = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, regData, 0, RegistorDataLen);
            FromFirstGroupBytes(regData);

            Array.Copy(data, SecondRegisterAddr, regData,0, RegistorDataLen);
            FromSecondGroupBytes(regData);

            Array.Copy(data, ThirdRegisterAddr, regData, 0, RegistorDataLen);
            FromThirdGroupBytes(regData);

            // Only six bytes are copied for the fourth group, so buffer bytes 6–7 still hold
            // third-group data. FromFourthGroupBytes reads only bytes 0–5.
            Array.Copy(data, FourthRegisterAddr, regData,0, 6);
            FromFourthGroupBytes(regData);

            // Bytes 147 and 148 are applied after the group parse, rewriting bit 0 and bits 15–8
            // of the VRed first word. This object then becomes the scan property's chip property.
            IsAdvancedMode = data[147] > 0;
            this.EnhancedModeGrade = (byte)(data[148] & 0x03);
            scanProperty.ChipPropey = this;
            return true;
        }

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            // Evaluates to 32 × 1024 × 1024 = 33554432.
            get { return 32 * 0x400 * 0x400; }
        }

        public int FirstRegisterAddr
        {
            get { return 141; }
        }

        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex
        {
            get { return RegistorDataLen; }
        }

        public int SecondRegisterAddr
        {
            get { return 234; }
        }

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return RegistorDataLen; }
        }

        public int ThirdRegisterAddr
        {
            get { return 113; }
        }

        public int FourthDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FourthStartIndex
        {
            get { return RegistorDataLen; }
        }

        public int FourthRegisterAddr
        {
            get { return 245; }
        }

        public byte[] GetFirstGroupBytes()
        {
            byte[] byteArr = new byte[RegistorDataLen];
            byteArr[0] = (byte)(RedProperty.FirstRegValue & 0x00ff);
            byteArr[1] = (byte)(RedProperty.FirstRegValue >> 8);
            byteArr[2] = (byte)(GreenProperty.FirstRegValue & 0x00ff);
            byteArr[3] = (byte)(GreenProperty.FirstRegValue >> 8);
            byteArr[4] = (byte)(BlueProperty.FirstRegValue & 0x00ff);
            byteArr[5] = (byte)(BlueProperty.FirstRegValue >> 8);

            // Bytes 6 and 7 first take the VRed first word. Byte 6 is then replaced by the
            // advanced-mode flag (0 or 1), and byte 7 by EnhancedModeGrade, which is the high byte
            // of that same word.
            byteArr[6] = (byte)(VRedProperty.FirstRegValue & 0x00ff);
            byteArr[7] = (byte)(VRedProperty.FirstRegValue >> 8);

            byteArr[6] = (byte)(this.IsAdvancedMode ? 1 : 0);
            byteArr[7] =  this.EnhancedModeGrade;

            return byteArr;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            // Each channel word is rebuilt little-endian as low + high × 256; for example, bytes
            // 0xB0, 0x1F give 0x1FB0.
            RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));

            // After the raw VRed word is loaded, these setters rewrite bit 0 from byte 6 and bits
            // 15–8 from byte 7 masked to 0–3. So a byte 7 of 0x07 leaves 3 in the high byte.
            IsAdvancedMode = data[6] > 0;
            this.EnhancedModeGrade = (byte)(data[7] & 0x03);
            return true;
        }

        public byte[] GetSecondGroupBytes()
        {
            byte[] byteArr = new byte[RegistorDataLen];
            byteArr[0] =(byte)( RedProperty.SecondRegValue & 0x00ff);
            byteArr[1] = (byte)(RedProperty.SecondRegValue >> 8);
            byteArr[2] = (byte)(GreenProperty.SecondRegValue & 0x00ff);
            byteArr[3] = (byte)(GreenProperty.SecondRegValue >> 8);
            byteArr[4] = (byte)(BlueProperty.SecondRegValue & 0x00ff);
            byteArr[5] = (byte)(BlueProperty.SecondRegValue >> 8);

            byteArr[6] = (byte)(VRedProperty.SecondRegValue & 0x00ff);
            byteArr[7] = (byte)(VRedProperty.SecondRegValue >> 8);

            // Byte 6 is then replaced by the enhanced remove-bad flag as 0 or 1, while byte 7
            // keeps the VRed high byte.
            byteArr[6] = (byte)(IsRemoveBadEnhancedMode ? 1 : 0);

            return byteArr;
        }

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

            // Setting the flag from byte 6 rewrites bit 0 of the VRed second word that was just
            // loaded.
            IsRemoveBadEnhancedMode = data[6] > 0;
            return true;
        }

        public byte[] GetThirdGroupBytes()
        {
            byte[] data = new byte[]{
                (byte)(RedProperty.ThirdRegValue & 0x00ff), (byte)(RedProperty.ThirdRegValue >> 8),
                (byte)(GreenProperty.ThirdRegValue & 0x00ff), (byte)(GreenProperty.ThirdRegValue >> 8),
                (byte)(BlueProperty.ThirdRegValue & 0x00ff), (byte)(BlueProperty.ThirdRegValue >> 8),
                (byte)(VRedProperty.ThirdRegValue & 0x00ff), (byte)(VRedProperty.ThirdRegValue >> 8)
            };
            return data;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            // Six bytes suffice because only R, G and B are read; VRed's third word becomes a copy
            // of red rather than bytes 6–7.
            if (data == null || data.Length < 6)
            {
                return false;
            }
            RedProperty.ThirdRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.ThirdRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.ThirdRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.ThirdRegValue = RedProperty.ThirdRegValue;

            return true;
        }

        public byte[] GetFourthGroupBytes()
        {
            byte[] data = new byte[]{
                (byte)(RedProperty.FourthRegValue & 0x00ff), (byte)(RedProperty.FourthRegValue >> 8),
                (byte)(GreenProperty.FourthRegValue & 0x00ff), (byte)(GreenProperty.FourthRegValue >> 8),
                (byte)(BlueProperty.FourthRegValue & 0x00ff), (byte)(BlueProperty.FourthRegValue >> 8),
                (byte)(VRedProperty.FourthRegValue & 0x00ff), (byte)(VRedProperty.FourthRegValue >> 8)
            };
            return data;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            // Follows the same scheme as the third group: R, G and B come from bytes 0–5, and VRed
            // is copied from red. This is why FromArray copies only six bytes here.
            if (data == null || data.Length < 6)
            {
                return false;
            }
            RedProperty.FourthRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FourthRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FourthRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FourthRegValue = RedProperty.FourthRegValue;
            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Loads fixed defaults into the R, G and B words only, leaving VRed's words as they
            // are. The channels share the first and third defaults and differ in the second word
            // (which holds the gain bits) and the fourth.
            RedProperty.FirstRegValue = 0x1FB0;
            GreenProperty.FirstRegValue = 0x1FB0;
            BlueProperty.FirstRegValue = 0x1FB0;

            RedProperty.SecondRegValue = 0x7f9c;
            GreenProperty.SecondRegValue = 0x679c;
            BlueProperty.SecondRegValue = 0x5f9c;

            RedProperty.ThirdRegValue = 0x44f7;
            GreenProperty.ThirdRegValue = 0x44f7;
            BlueProperty.ThirdRegValue = 0x44f7;

            RedProperty.FourthRegValue = 0x0001;
            GreenProperty.FourthRegValue = 0x0041;
            BlueProperty.FourthRegValue = 0x0041;

        }

        [XmlIgnore]
        public int RedGain 
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
                // The int is cast to ushort and mapped by CurrentGain onto bits 9–1 of the
                // channel's second word; for example, 200 stores register 328.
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

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }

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
                // Returns the table built in the constructor or the value that was set.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Builds 384 steps keyed 0–383, each with RegistorValue equal to its key. Steps 0–191
            // rise linearly from 0.125 to 0.5, and steps 192–383 rise from about 0.5078 to 2.0.
            // For example, step 331 gives (50 + 0.78125 × 140) / 100 = 1.59375.
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();
            gainStepInfo.TotalStep = 384;
            for (int i = 0; i < gainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                if (i <= 191)
                {
                    mapping.CurrentGain
                        = (float)(12.5f + 0.19633508f * i) / 100;
                }
                else
                {
                    mapping.CurrentGain
                        = (float)(50f + 0.78125f * (i - 191)) / 100;
                }

                gainStepInfo.GainStepMapping.Add(i, mapping);
            }
            return gainStepInfo;
        }

        /// <summary>
        /// 计算 电流输出值，单位 mA
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Simplifies to 14400 × gain / resistance; for example, gain 1.0 with resistance 1000
            // gives 14.4.
            return 0.6f * currentGain * 3 * 8 * 1000 / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverts GetCurrentFromGain using 14400.001 as the constant, so a round trip returns
            // the gain to within a tiny fraction.
            return current * resitanceValue / 14400.001f;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // These preset values are replaced by the table entry for step 331, so the returned
            // gain is 1.59375 rather than 1.6.
            defalutStep = 331;
            registorValue = 331;
            currentGain = 1.6f;

            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step and register value are the same number here, so registorValue has to be one of
            // the table keys 0–383.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // With the default table this gives a minimum of 0.125 at step 0 and a maximum of
                // 2.0 at step 383. A null table leaves both at 0.
                int max = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[max - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>();
            // Gain lives only in the second register group, so a single command carries the
            // second-group bytes, with low address 234 matching SecondRegisterAddr.
            RegisterCmdInfo infoSecond = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.REG_GROUP_SECOND,
                RegisterData = GetSecondGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 234,
                }
            };
            cmds.Add(infoSecond);
            return cmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }
    }
}
