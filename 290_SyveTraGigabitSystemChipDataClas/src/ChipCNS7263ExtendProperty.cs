/*
 * Holds the four 16-bit configuration registers of one CNS7263 channel and exposes bit fields of
 * them as typed properties. Every getter and setter reads or rewrites a slice of RegisterArray
 * through GetBitsValue/SetBitsValue, so the array is the only state and the properties are views
 * onto it. Several fields are stored with an offset (plus one, or sixteen minus the value), and
 * IGAIN uses a two-segment mapping. CopyTo and Clone copy the register values into another
 * instance.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CNS7263芯片属性值
    /// </summary>
    [Serializable]
    public class ChipCNS7263ExtendProperty : ChipBaseExtendPropey
    {
        public const int REG_LENGTH = 4;

        /// <summary>
        /// 寄存器组
        /// </summary>
        public UInt16[] RegisterArray = new UInt16[REG_LENGTH];

        public ChipCNS7263ExtendProperty()
        {
            ChipType = ChipType.Chip_CNS7263;
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipCNS7263ExtendProperty))
            {
                return false;
            }

            ChipCNS7263ExtendProperty property = (ChipCNS7263ExtendProperty)obj;

            // A shorter array is replaced by a four-entry one that keeps the existing values and
            // zero-fills the rest, so indexes 0 to 3, which the properties use, stay valid.
            if (RegisterArray.Length < REG_LENGTH)
            {
                UInt16[] array = RegisterArray;
                RegisterArray = new UInt16[REG_LENGTH];
                Array.Copy(array, RegisterArray, array.Length);
            }

            // The target gets a fresh array whenever its own is null or a different object, so the
            // two instances do not end up sharing a mutable array. An array is kept only when both
            // already hold the same object.
            if (property.RegisterArray == null || property.RegisterArray != RegisterArray)
            {
                property.RegisterArray = new UInt16[REG_LENGTH];
            }

            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, property.RegisterArray, RegisterArray.Length);
            }

            return true;
        }

        public override object Clone()
        {
            ChipCNS7263ExtendProperty property = new ChipCNS7263ExtendProperty();
            // CopyTo succeeds for any non-null instance of this type, so the new instance is
            // returned; null only comes back if that copy reports failure.
            if (CopyTo(property))
            {
                return property;
            }
            return null;
        }

        //R[14] :开机检测使能
        public bool OPEN_DET
        {
            get
            {
                ushort val = RegisterArray[0].GetBitsValue(14, 14);
                return val == 0 ? false : true;
            }
            set
            {
                ushort val = value ? (ushort)0x1 : (ushort)0x0;
                RegisterArray[0] = RegisterArray[0].SetBitsValue(14, 14, val);
            }
        }

        //R[13：8]:SCAN_LINE
        public byte SCAN_LINE
        {
            get
            {
                ushort val = RegisterArray[0].GetBitsValue(13, 8);

                // The 6-bit field stores the scan count minus one, so raw values 0 to 63 read as 1
                // to 64, and the default raw 0x3F reads as 64. There is no setter;
                // ChipCNS7263RGBVExtendProperty.ScanType writes these bits.
                return (byte)(val + 1);
            }
        }

        //R[7]:PWM分频与调节
        public byte PWM_OPT
        {
            get
            {
                ushort val = RegisterArray[0].GetBitsValue(7, 7);

                return (byte)val;
            }
            set
            {
                ushort val = value;

                RegisterArray[0] = RegisterArray[0].SetBitsValue(7, 7, val);
            }
        }

        //R[3]: PWM反转控制
        public bool PWM_REV
        {
            get
            {
                ushort val = RegisterArray[0].GetBitsValue(3, 3);
                return val == 0 ? false : true;
            }
            set
            {
                ushort val = value ? (ushort)0x1 : (ushort)0x0;
                RegisterArray[0] = RegisterArray[0].SetBitsValue(3, 3, val);
            }
        }

        //R[1] [14:10]: ADJ
        public byte ADJ
        {
            get
            {
                // The 5-bit field is stored minus one, so raw 0 to 31 reads as 1 to 32. For
                // example, register 1 = 0x7BFF has raw 30 in bits 14 to 10 and reads as 31.
                ushort val = RegisterArray[1].GetBitsValue(14, 10);

                return (byte)(val + 1);
            }
            set
            {
                // This is the inverse of the getter: writing 31 stores 30.
                ushort val = (ushort)(value - 1);

                RegisterArray[1] = RegisterArray[1].SetBitsValue(14, 10, val);
            }
        }

        //R[1] [9:1]: IGAIN
        public ushort IGAIN
        {
            get
            {
                // Converts the 9-bit raw field into a gain step from 0 to 384. Raw values below 63
                // clamp to 0, 63–255 map to 0–192, 256–318 clamp to 192, and 319–511 map to
                // 192–384. After each adjustment the value lies outside the later ranges, so at
                // most one branch changes it. Example: 0x7BFF has raw 511 and reads as 384.
                ushort val = RegisterArray[1].GetBitsValue(9, 1);
                if (val < 63)
                {
                    val = 0;
                }
                if (val >= 63 && val <= 255)
                {
                    val -= 63;
                }
                if (val < 319 && val > 255)
                {
                    val = 192;
                }
                if (val >= 319 && val <= 511)
                {
                    val -= 127;
                }
                if (val > 511)
                {
                    val = 384;
                }

                return val;
            }
            set
            {
                // This is the inverse mapping. Steps up to 192 are stored as step + 63 (0 → 63,
                // 192 → 255), and larger steps as step + 127 (193 → 320, 384 → 511), so raw
                // 256–319 is never written.
                if (value <= 192)
                {
                    value += 63;
                }
                else
                {
                    value += 127;
                }

                RegisterArray[1] = RegisterArray[1].SetBitsValue(9, 1, value);
            }
        }

        public bool ADJ_Enable
        {

            get
            {
                ushort val = RegisterArray[2].GetBitsValue(2, 2);
                return val == 1 ? true : false;
            }
            set
            {
                ushort val = value ? (ushort)1 : (ushort)0;
                RegisterArray[2] = RegisterArray[2].SetBitsValue(2, 2, val);
            }
        }

        public byte KeenPointVoltage
        {
            get
            {
                // The 3-bit value has no offset, so it ranges from 0 to 7; the default register 2
                // value 0x4004 reads as 4.
                ushort val = RegisterArray[2].GetBitsValue(14, 12);
                return (byte)val;
            }
            set
            {
                ushort val = value;
                RegisterArray[2] = RegisterArray[2].SetBitsValue(14, 12, val);
            }
        }

        public byte FirstLineOffsetCompensation
        {
            get
            {
                ushort val = RegisterArray[2].GetBitsValue(11, 8);
                // The 4-bit field stores sixteen minus the value, so raw 0 reads as 16 and raw 15
                // as 1. Values from 1 to 16 round-trip through the setter, and the default 0x4004
                // reads as 16.
                return (byte)(16 - val);
            }
            set
            {
                ushort val = (ushort)(16 - value);
                RegisterArray[2] = RegisterArray[2].SetBitsValue(11, 8, val);
            }
        }

        public byte PWM_ALL
        {
            get
            {
                ushort val = RegisterArray[2].GetBitsValue(7, 4);
                return (byte)(16 - val);
            }
            set
            {
                // This field uses the same sixteen-minus encoding in bits 7 to 4, so writing 16
                // stores 0 and writing 1 stores 15.
                ushort val = (ushort)(16 - value);
                RegisterArray[2] = RegisterArray[2].SetBitsValue(7, 4, val);
            }
        }

        public bool PWM_ALL_Enable
        {
            get
            {
                ushort val = RegisterArray[3].GetBitsValue(14, 14);
                return val == 0 ? false : true;
            }
            set
            {
                ushort val = value ? (ushort)1 : (ushort)0;
                RegisterArray[3] = RegisterArray[3].SetBitsValue(14, 14, val);
            }
        }

        public bool FirstLineOffsetCompensation_Enable
        {
            get
            {
                ushort val = RegisterArray[3].GetBitsValue(12, 12);
                return val == 0 ? false : true;
            }
            set
            {
                ushort val = value ? (ushort)1 : (ushort)0;

                RegisterArray[3] = RegisterArray[3].SetBitsValue(12, 12, val);
            }
        }

        public bool OPEN_RST
        {

            get
            {
                ushort val = RegisterArray[3].GetBitsValue(7, 7);
                return val == 0 ? false : true;
            }
            set
            {
                ushort val = value ? (ushort)1 : (ushort)0;
                RegisterArray[3] = RegisterArray[3].SetBitsValue(7, 7, val);
            }
        }
    }
}
