/*
 * Describes an ICN7153 RGBV chip as four per-channel register sets (red, green, blue, VRed) and
 * converts them to and from the byte groups the scan board uses. Each group packs one 16-bit word
 * per channel, low byte first. FromArray slices a buffer of at least 512 bytes at fixed offsets
 * and hands each slice to the matching FromXGroupBytes method, while the GetXGroupBytes methods
 * build the outgoing groups. Shared settings such as ScanType and SubField are read from red but
 * written to red, green and blue. The gain members delegate per channel to CurrentGain and
 * describe a 386-step gain table.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipCNS7153RGBVExtendProperty : ChipBaseExtendPropey,
        IFirstGroupRegistor,
       ISecondGroupRegistor,
        IThirdGroupRegistor,
        IFourthGroupRegistor,
        ICurrentGainChip
    {
        /// <summary>
        /// Used as the start index of the second, third and fourth groups.
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// Start index reported for the first group only.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        [XmlIgnore]
        public byte ScanType
        {
            // Reading uses red alone, so a value written directly into green or blue is not
            // reflected here.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegFirst, 12, 8) + 1); }
            set
            {
                // The chip stores the scan count minus one in bits 8..12 of the first register,
                // and the getter adds one back to that raw field. Only the three
                // colour channels are written.
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst, 12, 8, (ushort)(value - 1));
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst, 12, 8, (ushort)(value - 1));
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst, 12, 8, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Two-bit field between positions 5 and 4 of red's RegFirst, holding the power-of-two
        /// exponent of the subfield count: a raw 2 reads as 4.
        /// </summary>
        [XmlIgnore]
        public byte SubField
        {
            get { return (byte)RegValueToSubField((byte)UShortOperation.GetBitsValue(RedProperty.RegFirst, 5, 4)); }
            set
            {
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst, 5, 4, SubFiledToRegValue(value));
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst, 5, 4, SubFiledToRegValue(value));
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst, 5, 4, SubFiledToRegValue(value));
            }
        }

        /// <summary>
        /// Rounds the count up to the next power of two and returns its exponent: 1 gives 0, 3
        /// gives 2, 8 gives 3. Counts above 8 keep the initial 0, so setting 16 reads back as 1.
        /// </summary>
        private byte SubFiledToRegValue(int partNumPerRef)
        {
            byte regValue = 0;
            if (partNumPerRef <= 1)
            {
                regValue = 0;
            }
            else if (partNumPerRef <= 2)
            {
                regValue = 1;
            }
            else if (partNumPerRef <= 4)
            {
                regValue = 2;
            }
            else if (partNumPerRef <= 8)
            {
                regValue = 3;
            }
            return regValue;
        }

        /// <summary>
        /// Inverse of SubFiledToRegValue: raw 0, 1, 2 and 3 give 1, 2, 4 and 8; any larger raw
        /// value keeps the initial 1.
        /// </summary>
        private int RegValueToSubField(byte mutiRate)
        {
            int value = 1;
            if (mutiRate <= 0)
            {
                value = 1;
            }
            else if (mutiRate <= 1)
            {
                value = 2;
            }
            else if (mutiRate <= 2)
            {
                value = 4;
            }
            else if (mutiRate <= 3)
            {
                value = 8;
            }
            return value;
        }


        /// <summary>
        /// One register set per channel; every group method packs them in this order, red first.
        /// </summary>
        public ChipCNS7153ExtendProperty RedProperty = new ChipCNS7153ExtendProperty();
        public ChipCNS7153ExtendProperty GreenProperty = new ChipCNS7153ExtendProperty();
        public ChipCNS7153ExtendProperty BlueProperty = new ChipCNS7153ExtendProperty();
        public ChipCNS7153ExtendProperty VRedProperty = new ChipCNS7153ExtendProperty();

        /// <summary>
        /// Not kept in any channel register: GetFirstGroupBytes writes it over byte 6, and
        /// FromFirstGroupBytes reads it back from there.
        /// </summary>
        public bool IsAdvancedMode { get; set; } = true;

        public ChipCNS7153RGBVExtendProperty()
        {
            ChipType = ChipType.ICN7153;

            // Fills the table that GetStepCurrentGain reads; the CurrentGainStepInfo setter can
            // replace it later.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region ICurrentGainChip
        /// <summary>
        /// Each colour gain maps straight onto that channel's CurrentGain, so setting it rewrites
        /// bits 9..1 of the channel's RegSecond.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = value; }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return true; }
        }
        /// <summary>
        /// Plain stored value, 0 by default; nothing in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a new default table on every call and does not return the stored
            // field; only the setter and the constructor touch _currentGainStepInfo.
            get { return CreateDefineCurrentGainStepInfo(); }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// Keys 0..385 are register values. Below 193 the gain is (i + 64) / 512, running from
        /// 0.125 at 0 to 0.5 at 192. From 193 it is (i - 129) / 128, running from 0.5 at 193 to 2.0
        /// at 385, the maximum GetGainRange reports.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();
            gainStepInfo.TotalStep = 386;
            for (int i = 0; i < gainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.RegistorValue = i;

                if (i < 193)
                {
                    gainMapping.CurrentGain = 0.001953125f * (i + 64);
                }
                else
                {
                    gainMapping.CurrentGain = 0.0078125f * (i - 129);
                }

                gainStepInfo.GainStepMapping.Add(i, gainMapping);
            }

            return gainStepInfo;
        }


        /// <summary>
        /// Both conversions return 0 whatever the input.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0f;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return 0f;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.25f;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 2.0f;
            minGain = 0f;
        }

        /// <summary>
        /// With the default 386-step table, stepValue is 1, so step equals the register value,
        /// clamped to the last key: 400 gives step 385 and gain 2.0.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            var stepValue = 386 / _currentGainStepInfo.TotalStep;
            step = registorValue / stepValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// Sends the whole second group at high address 0x0200 and low address 234, the same offset
        /// as SecondRegisterAddr. That word also holds the field at bits 14..10, so the gain
        /// travels together with the rest of each channel's RegSecond.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdInfos = new List<RegisterCmdInfo>();

            var registorCmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SecondGroup,
                RegisterData = GetSecondGroupBytes(),
                Address = new RegisterAddress()
                {
                    HightAddress = 0x0200,
                    LowAddress = 234
                }
            };

            cmdInfos.Add(registorCmd);

            return cmdInfos;
        }



        /// <summary>
        /// Returns null rather than an empty list, so callers must check before iterating.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }


        #endregion

        /// <summary>
        /// Each group is eight bytes (four channels) except the fourth, which carries only red,
        /// green and blue in six. The RegisterAddr values are the offsets FromArray reads each
        /// group from.
        /// </summary>
        [XmlIgnore]
        public int FirstDataLen
        {
            get { return 8; }
        }

        [XmlIgnore]
        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        [XmlIgnore]
        public int FirstRegisterAddr
        {
            get { return 141; }
        }

        [XmlIgnore]
        public int SecondDataLen
        {
            get { return 8; }
        }

        [XmlIgnore]
        public int SecondStartIndex
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int SecondRegisterAddr
        {
            get { return 234; }
        }

        [XmlIgnore]
        public int ThirdDataLen
        {
            get { return 8; }
        }

        [XmlIgnore]
        public int ThirdDataStartIndex
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int ThirdRegisterAddr
        {
            get { return 113; }
        }

        [XmlIgnore]
        public int FourthDataLen
        {
            get { return 6; }
        }

        [XmlIgnore]
        public int FourthStartIndex
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int FourthRegisterAddr
        {
            get { return 245; }
        }

        /// <summary>
        /// Copies IsAdvancedMode first, then each channel in order, stopping at the first channel
        /// copy that fails; GainMappingScale and the gain table are not copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipCNS7153RGBVExtendProperty))
            {
                return false;
            }

            var property = (ChipCNS7153RGBVExtendProperty)obj;
            property.IsAdvancedMode = this.IsAdvancedMode;
            if (!this.RedProperty.CopyTo(property.RedProperty) ||
                !this.GreenProperty.CopyTo(property.GreenProperty) ||
                !this.BlueProperty.CopyTo(property.BlueProperty) ||
                !this.VRedProperty.CopyTo(property.VRedProperty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The new instance owns its own channel objects from the field initializers; CopyTo only
        /// fills their words.
        /// </summary>
        public override object Clone()
        {
            var property = new ChipCNS7153RGBVExtendProperty();
            if (CopyTo(property))
            {
                return property;
            }
            return null;
        }

        /// <summary>
        /// Packs RegFirst of red, green, blue and VRed low byte first. It then overwrites byte 6,
        /// VRed's low byte, with the IsAdvancedMode flag as 1 or 0, while byte 7 stays VRed's high
        /// byte.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] Bytes = new byte[]
            {
                (byte)this.RedProperty.RegFirst,
                (byte)(this.RedProperty.RegFirst >> 8),
                (byte)this.GreenProperty.RegFirst,
                (byte)(this.GreenProperty.RegFirst >> 8),
                (byte)this.BlueProperty.RegFirst,
                (byte)(this.BlueProperty.RegFirst >> 8),
                (byte)this.VRedProperty.RegFirst,
                (byte)(this.VRedProperty.RegFirst >> 8)
            };
            Bytes[6] = (byte)(IsAdvancedMode ? 1 : 0);
            return Bytes;
        }

        /// <summary>
        /// Reads red, green and blue from bytes 0..5 and the mode flag from byte 6 when present;
        /// VRed's RegFirst is not set here, and arrays shorter than six bytes throw.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            // Little-endian: bytes 0x70 and 0x1F give 0x1F70, which is 8048, the default RegFirst.
            RedProperty.RegFirst = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegFirst = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegFirst = (ushort)(data[4] + (data[5] << 8));

            if (data.Length > 6)
            {
                IsAdvancedMode = data[6] > 0;
            }



            return true;
        }

        /// <summary>
        /// Each GetXGroupCmdInfo method throws NotSupportedException; the only command this class
        /// builds comes from GetCurrentGainSendCmds.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Same layout as the first group, but without the mode flag, so all eight bytes are
        /// channel words.
        /// </summary>
        public byte[] GetSecondGroupBytes()
        {
            return new byte[]
            {
                (byte)this.RedProperty.RegSecond,
                (byte)(this.RedProperty.RegSecond >> 8),
                (byte)this.GreenProperty.RegSecond,
                (byte)(this.GreenProperty.RegSecond >> 8),
                (byte)this.BlueProperty.RegSecond,
                (byte)(this.BlueProperty.RegSecond >> 8),
                (byte)this.VRedProperty.RegSecond,
                (byte)(this.VRedProperty.RegSecond >> 8)
            };
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.RegSecond = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegSecond = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegSecond = (ushort)(data[4] + (data[5] << 8));
            // The fourth channel is read from bytes 6..7, or copies red when only six bytes are
            // given. Arrays shorter than six bytes throw.
            VRedProperty.RegSecond = data.Length > 7 ? (ushort)(data[6] + (data[7] << 8)) : RedProperty.RegSecond;
            return true;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        public byte[] GetThirdGroupBytes()
        {
            return new byte[]
            {
                (byte)this.RedProperty.RegThird,
                (byte)(this.RedProperty.RegThird >> 8),
                (byte)this.GreenProperty.RegThird,
                (byte)(this.GreenProperty.RegThird >> 8),
                (byte)this.BlueProperty.RegThird,
                (byte)(this.BlueProperty.RegThird >> 8),
                (byte)this.VRedProperty.RegThird,
                (byte)(this.VRedProperty.RegThird >> 8),
            };
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.RegThird = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegThird = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegThird = (ushort)(data[4] + (data[5] << 8));
            // As in the second group, the fourth channel is read from bytes 6..7.
            VRedProperty.RegThird = data.Length > 7 ? (ushort)(data[6] + (data[7] << 8)) : RedProperty.RegThird;
            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Six bytes only: VRed's RegFourth is left out here, and FromFourthGroupBytes copies red's
        /// value into it.
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            return new byte[]
            {
                (byte)RedProperty.RegFourth,
                (byte)(RedProperty.RegFourth >> 8),
                (byte)GreenProperty.RegFourth,
                (byte)(GreenProperty.RegFourth >> 8),
                (byte)BlueProperty.RegFourth,
                (byte)(BlueProperty.RegFourth >> 8),
            };
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.RegFourth = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegFourth = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegFourth = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegFourth = RedProperty.RegFourth;
            return true;

        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes fixed values at offsets 35 and 130 and MaxGammaValue low byte first at 93..94; no
        /// register group is written here. It needs at least 131 bytes and otherwise returns false
        /// with nothing written.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null|| data.Length<=130)
            {
                return false;
            }

            data[35] = 3;
            data[130] = 2;

            data[93] = (byte)(scanProperty.MaxGammaValue);
            data[94]= (byte)(scanProperty.MaxGammaValue >> 8);

            return true;
        }

        /// <summary>
        /// Requires at least 512 bytes, which covers every slice; the last, the fourth group at
        /// 245, ends before 251. Each slice is copied out and parsed in order, and the parsers'
        /// results are not checked.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length < 512)
            {
                return false;
            }

            byte[] firstData = new byte[FirstDataLen];

            Array.Copy(data, FirstRegisterAddr, firstData, 0, firstData.Length);

            FromFirstGroupBytes(firstData);


            byte[] secondData = new byte[SecondDataLen];

            Array.Copy(data, SecondRegisterAddr, secondData, 0, secondData.Length);

            FromSecondGroupBytes(secondData);

            byte[] thirdData = new byte[ThirdDataLen];

            Array.Copy(data, ThirdRegisterAddr, thirdData, 0, thirdData.Length);

            FromThirdGroupBytes(thirdData);


            byte[] fourthData = new byte[FourthDataLen];

            Array.Copy(data, FourthRegisterAddr, fourthData, 0, fourthData.Length);

            FromFourthGroupBytes(fourthData);


            return true;

        }


        /// <summary>
        /// Resets only red, green and blue to the constructor defaults, except that green and blue
        /// get their own RegSecond values; VRed and IsAdvancedMode are left as they are.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.RegFirst = 8048;
            RedProperty.RegSecond = 31615;
            RedProperty.RegThird = 18183;
            RedProperty.RegFourth = 256;
            GreenProperty.RegFirst = 8048;
            GreenProperty.RegSecond = 23423;
            GreenProperty.RegThird = 18183;
            GreenProperty.RegFourth = 256;
            BlueProperty.RegFirst = 8048;
            BlueProperty.RegSecond = 20351;
            BlueProperty.RegThird = 18183;
            BlueProperty.RegFourth = 256;
        }
    }
  
}
