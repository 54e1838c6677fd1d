using System;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2017S registers of the red, green and blue chips (and the VRed word, whose bit 0 keeps the
    /// page's expert mode, as its FM6356 sibling does), sent as the first register group
    /// (parameter table offset 141, four words low byte first). Defaults and gain steps are
    /// PLACEHOLDERS after its CS2033 sibling (154): full gain, first current level, slow response.
    /// </summary>
    [Serializable]
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipCS2017SRGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor
    {
        private const int RegistorDataLen = 8;

        public ChipCS2017SExtendProperty RedProperty { get; set; } = new ChipCS2017SExtendProperty();
        public ChipCS2017SExtendProperty GreenProperty { get; set; } = new ChipCS2017SExtendProperty();
        public ChipCS2017SExtendProperty BlueProperty { get; set; } = new ChipCS2017SExtendProperty();
        public ChipCS2017SExtendProperty VRedProperty { get; set; } = new ChipCS2017SExtendProperty();

        public ChipCS2017SRGBVExtendProperty()
        {
            ChipType = ChipType.Chip_CS2017S;
            SetChipRegisterDefaultValue();
        }

        public override bool IsUseNewModule => true;

        public bool IsAdvancedMode
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue, 0, 0) == 1; }
            set { VRedProperty.RegValue = UShortOperation.SetBitsValue(VRedProperty.RegValue, 0, 0, (ushort)(value ? 1 : 0)); }
        }

        [XmlIgnore]
        public int RedGain { get { return RedProperty.CurrentGain; } set { RedProperty.CurrentGain = (byte)value; } }

        [XmlIgnore]
        public int GreenGain { get { return GreenProperty.CurrentGain; } set { GreenProperty.CurrentGain = (byte)value; } }

        [XmlIgnore]
        public int BlueGain { get { return BlueProperty.CurrentGain; } set { BlueProperty.CurrentGain = (byte)value; } }

        /// <summary>
        /// 64 gain steps, register value = step, gain as the CS2033 sibling weighs its six bits
        /// (step 0: 0.2125, step 63: 1.0).
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                CurrentGainStepInfo info = new CurrentGainStepInfo { TotalStep = 64 };
                for (int i = 0; i < info.TotalStep; i++)
                {
                    float weight = ((i >> 1) & 0x1F) + (i & 0x01) * 0.5f;
                    info.GainStepMapping.Add(i, new RegistorGainMapping { RegistorValue = (byte)i, CurrentGain = (weight + 8.5f) / 40f });
                }
                return info;
            }
        }

        public int FirstDataLen => RegistorDataLen;

        public int FirstStartIndex => 0x02000000;

        public int FirstRegisterAddr => 141;

        public byte[] GetFirstGroupBytes()
        {
            return new byte[]
            {
                (byte)RedProperty.RegValue, (byte)(RedProperty.RegValue >> 8),
                (byte)GreenProperty.RegValue, (byte)(GreenProperty.RegValue >> 8),
                (byte)BlueProperty.RegValue, (byte)(BlueProperty.RegValue >> 8),
                (byte)VRedProperty.RegValue, (byte)(VRedProperty.RegValue >> 8),
            };
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.RegValue = (ushort)(data[0] | data[1] << 8);
            GreenProperty.RegValue = (ushort)(data[2] | data[3] << 8);
            BlueProperty.RegValue = (ushort)(data[4] | data[5] << 8);
            VRedProperty.RegValue = (ushort)(data[6] | data[7] << 8);
            return true;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return new RegisterCmdInfo
            {
                Address = new ChipCommonData.RegisterAddress { HightAddress = (ushort)(FirstStartIndex >> 16), LowAddress = (ushort)FirstRegisterAddr },
                RegisterData = GetFirstGroupBytes(),
                RegisterType = RegisterGroupType.FirstGroup,
            };
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < FirstRegisterAddr + RegistorDataLen)
            {
                return false;
            }
            Array.Copy(GetFirstGroupBytes(), 0, data, FirstRegisterAddr, RegistorDataLen);
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < FirstRegisterAddr + RegistorDataLen)
            {
                return false;
            }
            byte[] group = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, group, 0, RegistorDataLen);
            return FromFirstGroupBytes(group);
        }

        public override void SetChipRegisterDefaultValue()
        {
            foreach (ChipCS2017SExtendProperty chip in new[] { RedProperty, GreenProperty, BlueProperty })
            {
                chip.RegValue = 0;
                chip.CurrentGain = 63;
            }
        }

        public override bool CopyTo(object obj)
        {
            ChipCS2017SRGBVExtendProperty target = obj as ChipCS2017SRGBVExtendProperty;
            if (target == null)
            {
                return false;
            }
            return RedProperty.CopyTo(target.RedProperty) && GreenProperty.CopyTo(target.GreenProperty) &&
                BlueProperty.CopyTo(target.BlueProperty) && VRedProperty.CopyTo(target.VRedProperty);
        }

        public override object Clone()
        {
            ChipCS2017SRGBVExtendProperty clone = new ChipCS2017SRGBVExtendProperty();
            return CopyTo(clone) ? clone : null;
        }
    }
}
