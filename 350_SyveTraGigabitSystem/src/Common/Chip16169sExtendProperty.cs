/*
 * Keeps one channel's chip settings as plain fields and converts them to and from two 2-byte
 * register images using bit masks and shifts. The Set methods decode a register pair into fields
 * through GetBitsValue, and the Get methods rebuild the bytes from the current fields. A value
 * survives a round trip only if it fits its bit field. The default constructor seeds the fields by
 * decoding fixed register bytes. A third "default" image uses the first register's layout, except
 * that its low six bits carry FailureLEDEliminationGainLevel instead of Gain.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class Chip16169sExtendProperty : ChipBaseExtendPropey
    {
        public bool GrayHorizontalStripesEliminateLow;//灰色横条纹消除

        /// <summary>
        /// Occupies bits 4-6 of the second register's second byte, so only 0 to 7 survive encoding;
        /// higher bits are dropped.
        /// </summary>
        public byte LowGayCompensation;//灰阶补偿

        public bool FailureLEDElimination;//死灯消除

        /// <summary>
        /// Stored minus one in a 3-bit field, so 1 to 8 round-trip; 0 wraps to field value 7 and
        /// reads back as 8.
        /// </summary>
        public byte OpenTestGrade;//开路检测灵敏度

        /// <summary>
        /// Only the low six bits reach the register, so values above 63 are cut when encoded;
        /// SetDefaultRegBytes is the only Set method that reads it back.
        /// </summary>
        public byte FailureLEDEliminationGainLevel = 32;//死灯消除增益

        /// <summary>
        /// Occupies bits 0-2 of the second register's first byte, so only 0 to 7 survive encoding.
        /// </summary>
        public byte ShadowVoltage;//消隐电压

        public bool IsClearGhostEnable;//是否开启消除重影模式

        /// <summary>
        /// Only 1, 2, 4 and 8 survive a round trip; 3 and every other value are written as field
        /// value 3 and read back as 8.
        /// </summary>
        public byte SubFields;//子场数

        /// <summary>
        /// Written as ScanType minus one in a 4-bit field, so values 1 to 16 round-trip; a value of
        /// 0 wraps to field value 15 and reads back as 16.
        /// </summary>
        public ScanType ScanType;//扫描数

        /// <summary>
        /// Collapsed to one bit: any depth above 13 is written as 0 and reads back as 14, and any
        /// depth of 13 or less is written as 1 and reads back as 13.
        /// </summary>
        public byte GrayDepth;//灰度深度

        public bool LowGayCompensationEnhance;//模组低灰增强

        /// <summary>
        /// Bits 0-5 of the first register's first byte, so values above 63 lose their high bits
        /// when encoded.
        /// </summary>
        public byte Gain;//模组增益

        public Chip16169sExtendProperty()
        {
            // Decoding this pair gives Gain 57, GrayDepth 14, ScanType value 16, SubFields 8 and
            // ghost removal on, with the compensation-enhance bit off.
            this.SetFirstRegBytes(new byte[] { 0x39, 0xef });
            // Decoding this pair gives ShadowVoltage 4 and OpenTestGrade 1, with every flag and
            // the compensation in the second byte at zero.
            this.SetSecondRegBytes(new byte[] { 0x04, 0x00 });

            this.ChipType = ChipType.Chip_SM16169S;
        }

        /// <summary>
        /// The Set methods ignore a null or wrongly sized array, leaving those fields at their type
        /// defaults, but ChipType is still set.
        /// </summary>
        public Chip16169sExtendProperty(byte[] FirstRegBytes, byte[] SecondRegBytes)
        {
            this.SetFirstRegBytes(FirstRegBytes);
            this.SetSecondRegBytes(SecondRegBytes);

            this.ChipType = ChipType.Chip_SM16169S;
        }

        /// <summary>
        /// 获取默认值配置第一个REG
        /// </summary>
        public byte[] GetDefaultRegBytes()
        {
            // Both bytes are fully overwritten below, so these initial values never reach the
            // caller.
            byte[] bytes = new byte[2] { 0x39, 0xef };
            byte LowGayCompensationEnhance = this.LowGayCompensationEnhance ? (byte)0x1 : (byte)0x0;
            byte GrayDepth = this.GrayDepth > 13 ? (byte)0x0 : (byte)0x1;
            byte IsClearGhostEnable = this.IsClearGhostEnable ? (byte)0x1 : (byte)0x0;
            // Bits 0-5 hold the gain level, bit 6 the enhance flag and bit 7 the inverted
            // gray-depth flag.
            bytes[0] = (byte)((FailureLEDEliminationGainLevel & 0x3F) | ((LowGayCompensationEnhance << 6) & 0x40) | ((GrayDepth << 7) & 0x80));
            // Bit 4 is always 0. For example, ScanType 16, SubFields 8 and ghost removal on give
            // 15 | 0x60 | 0x80 = 0xEF.
            bytes[1] = (byte)((((byte)ScanType-1) & 0xF) | ((SubFieldsToValue(SubFields) << 5) & 0x60) | ((IsClearGhostEnable << 7) & 0x80));

            return bytes;
        }


        /// <summary>
        /// 获取第一个REG
        /// </summary>
        public byte[] GetFirstRegBytes()
        {
            byte[] bytes = new byte[2] { 0x39, 0xef };
            byte LowGayCompensationEnhance = this.LowGayCompensationEnhance ? (byte)0x1 : (byte)0x0;
            byte GrayDepth = this.GrayDepth > 13 ? (byte)0x0 : (byte)0x1;
            byte IsClearGhostEnable = this.IsClearGhostEnable ? (byte)0x1 : (byte)0x0;
            // This is the same packing as GetDefaultRegBytes, but with Gain in bits 0-5; for
            // example, Gain 57 with both flags clear and GrayDepth 14 gives 0x39.
            bytes[0] = (byte)((Gain & 0x3F) | ((LowGayCompensationEnhance << 6) & 0x40) | ((GrayDepth << 7) & 0x80));
            bytes[1] = (byte)((((byte)ScanType-1) & 0xF) | ((SubFieldsToValue(SubFields) << 5) & 0x60) | ((IsClearGhostEnable << 7) & 0x80));

            return bytes;
        }

        /// <summary>
        /// 获取第二个REG
        /// </summary>
        public byte[] GetSecondRegBytes()
        {
            byte[] bytes = new byte[2] { 0x04, 0x00 };
            byte FailureLEDElimination = this.FailureLEDElimination ? (byte)0x1 : (byte)0x0;
            byte GrayHorizontalStripesEliminateLow = this.GrayHorizontalStripesEliminateLow ? (byte)0x1 : (byte)0x0;
            // ShadowVoltage fills bits 0-2 and OpenTestGrade minus one fills bits 3-5, while bits
            // 6-7 stay 0; ShadowVoltage 4 with grade 1 gives 0x04.
            bytes[0] = (byte)((ShadowVoltage & 0x07) | (((OpenTestGrade - 1) << 3) & 0x38));
            // Bit 3 is dead-LED elimination, bits 4-6 are compensation and bit 7 is stripe
            // elimination, while bits 0-2 are always 0; compensation 4 with stripe elimination on
            // gives 0xC0.
            bytes[1] = (byte)(((FailureLEDElimination << 3) & 0x08) | ((LowGayCompensation << 4) & 0x70) | ((GrayHorizontalStripesEliminateLow << 7) & 0x80));
            return bytes;
        }

        /// <summary>
        /// 设置默认参数第一个REG
        /// </summary>
        public void SetDefaultRegBytes(byte[] bytes)
        {
            // Wrongly sized input returns without touching any field and without raising an error.
            if (bytes == null || bytes.Length != 2)
            {
                return;
            }

            // Only the six-bit gain level is taken, so fields decoded from the first register,
            // such as ScanType or SubFields, are not affected.
            FailureLEDEliminationGainLevel = GetBitsValue(bytes[0], 0, 6);
        }

        /// <summary>
        /// 设置第一个REG
        /// </summary>
        public void SetFirstRegBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length != 2)
            {
                return;
            }

            Gain = GetBitsValue(bytes[0], 0, 6);
            LowGayCompensationEnhance = GetBitsValue(bytes[0], 6, 1) == 0x1;
            // This reverses the encoding in the Get methods: bit value 0 reads as depth 14 and bit
            // value 1 reads as depth 13.
            GrayDepth = GetBitsValue(bytes[0], 7, 1) == 0x0 ? (byte)14 : (byte)13;
            ScanType = (ScanType)(GetBitsValue(bytes[1], 0, 4) + 1);
            SubFields = ValueToSubFields(GetBitsValue(bytes[1], 5, 2));
            IsClearGhostEnable = GetBitsValue(bytes[1], 7, 1) == 0x01;
        }

        /// <summary>
        /// 设置第二个REG
        /// </summary>
        public void SetSecondRegBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length != 2)
            {
                return;
            }

            ShadowVoltage = GetBitsValue(bytes[0], 0, 3);
            OpenTestGrade = (byte)(GetBitsValue(bytes[0], 3, 3) + 1);
            FailureLEDElimination = GetBitsValue(bytes[1], 3, 1) == 0x1;
            LowGayCompensation = GetBitsValue(bytes[1], 4, 3);
            GrayHorizontalStripesEliminateLow = GetBitsValue(bytes[1], 7, 1) == 0x1;
        }

        /// <summary>
        /// 通过寄存器中保存的值获取子场数
        /// </summary>
        private byte ValueToSubFields(byte value)
        {
            // The field passed in is only two bits wide, so the default branch is not reached from
            // SetFirstRegBytes.
            switch (value)
            {
                case 0:
                    return 1;
                case 1:
                    return 2;
                case 2:
                    return 4;
                case 3:
                    return 8;
                default:
                    return 8;
            }
        }

        /// <summary>
        /// 通过子场数获取寄存器中保存的值
        /// </summary>
        private byte SubFieldsToValue(byte subFields)
        {
            switch (subFields)
            {
                case 1:
                    return 0;
                case 2:
                    return 1;
                case 4:
                    return 2;
                case 3:
                    return 3;
                case 8:
                    return 3;
                default:
                    return 3;
            }
        }

        /// <summary>
        /// 按高位到低位截取指定长度的位
        /// </summary>
        private byte GetBitsValue(byte data, byte index, byte lengh)
        {
            // The left shift, cut to a byte, drops the bits above the field, and the right shift
            // drops the bits below it. The index counts from the least significant bit, and index
            // plus length must not exceed 8. Example: data 0xEF, index 5, length 2 gives 0xDE
            // after the shift, and shifting right by 6 gives 3.
            byte tempValue = (byte)(data << (8 - index - lengh));
            return (byte)(tempValue >> (8 - lengh));
        }

        #region ICopy 成员

        /// <summary>
        /// Copies all twelve fields declared here into the target, then lets the base class copy
        /// its own state and decide the result; a null target or another type gives false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip16169sExtendProperty))
            {
                return false;
            }

            Chip16169sExtendProperty chip16169ExtendProperty = (Chip16169sExtendProperty)obj;
            chip16169ExtendProperty.GrayHorizontalStripesEliminateLow = this.GrayHorizontalStripesEliminateLow;
            chip16169ExtendProperty.LowGayCompensation = this.LowGayCompensation;
            chip16169ExtendProperty.FailureLEDElimination = this.FailureLEDElimination;
            chip16169ExtendProperty.OpenTestGrade = this.OpenTestGrade;
            chip16169ExtendProperty.ShadowVoltage = this.ShadowVoltage;
            chip16169ExtendProperty.IsClearGhostEnable = this.IsClearGhostEnable;
            chip16169ExtendProperty.SubFields = this.SubFields;
            chip16169ExtendProperty.ScanType = this.ScanType;
            chip16169ExtendProperty.GrayDepth = this.GrayDepth;
            chip16169ExtendProperty.LowGayCompensationEnhance = this.LowGayCompensationEnhance;
            chip16169ExtendProperty.Gain = this.Gain;
            chip16169ExtendProperty.FailureLEDEliminationGainLevel = this.FailureLEDEliminationGainLevel;

            return base.CopyTo(obj);
        }

        public override object Clone()
        {
            // CopyTo overwrites the values this constructor decodes; null is returned when the
            // copy reports failure.
            Chip16169sExtendProperty chip16169ExtendProperty = new Chip16169sExtendProperty();
            if (CopyTo(chip16169ExtendProperty))
            {
                return chip16169ExtendProperty;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
