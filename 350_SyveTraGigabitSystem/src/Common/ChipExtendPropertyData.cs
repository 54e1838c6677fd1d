/*
 * Converts per-chip LED driver settings to and from two-byte register words, both for single chips
 * and for a red, green and blue trio. Each chip's Get*RegBytes methods pack its fields into the
 * bits of a new two-byte array. The Set*RegBytes methods unpack those bits through GetBitsValue,
 * adding back the offsets applied on encoding: ScanType and OpenTestGrade are stored minus one,
 * and SubFields goes through a lookup table. The RGB class keeps one chip object per colour and
 * splits or joins eight-byte buffers in which red, green and blue occupy bytes 0-1, 2-3 and 4-5.
 * CopyTo and Clone copy field values between instances of the same type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片的额外属性 16169s
    /// </summary>
    public class Chip16169sExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 消隐间隔时间
        /// </summary>
        public byte FailureLEDEliminationGainLevel = 32;
        /// <summary>
        /// 低灰改良/绿线
        /// </summary>
        public bool GrayHorizontalStripesEliminateLow;
        /// <summary>
        /// 低灰补偿
        /// </summary>
        public byte LowGayCompensation;
        /// <summary>
        /// 坏灯消除使能
        /// </summary>
        public bool FailureLEDElimination;
        /// <summary>
        /// 开短路档次
        /// </summary>
        public byte OpenTestGrade;
        /// <summary>
        /// 消影电压
        /// </summary>
        public byte ShadowVoltage;
        /// <summary>
        /// 拖尾消除
        /// </summary>
        public bool IsClearGhostEnable;
        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubFields;
        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType;
        /// <summary>
        /// 灰度拓展
        /// </summary>
        public byte GrayDepth;
        /// <summary>
        /// 低灰增强
        /// </summary>
        public bool LowGayCompensationEnhance;
        /// <summary>
        /// 增益
        /// </summary>
        public byte Gain;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public Chip16169sExtendProperty()
        {
            // Decodes to Gain 57, LowGayCompensationEnhance off, GrayDepth 14, ScanType 16,
            // SubFields 8 and ghost clearing on. FailureLEDEliminationGainLevel keeps its
            // initialiser of 32 because neither setter called here writes it.
            this.SetFirstRegBytes(new byte[] { 0x39, 0xEF, });
            // Decodes to ShadowVoltage 4, OpenTestGrade 1 and every bit-field of the second byte
            // off or zero.
            this.SetSecondRegBytes(new byte[] { 0x4, 0x00 });
            ChipType = ChipType.Chip_SM16169S;
        }
        /// <summary>
        /// 带参构造函数
        /// </summary>
        public Chip16169sExtendProperty(byte[] FirstRegBytes, byte[] SecondRegBytes)
        {
            // An array that is null or not exactly two bytes is ignored by these setters. The
            // affected fields then keep their defaults: numbers zero, flags false, and
            // FailureLEDEliminationGainLevel 32.
            this.SetFirstRegBytes(FirstRegBytes);
            this.SetSecondRegBytes(SecondRegBytes);
            ChipType = ChipType.Chip_SM16169S;
        }

        /// <summary>
        /// 更新Default寄存器的值
        /// </summary>
        /// <returns>Default寄存器值</returns>
        public byte[] GetDefaultRegBytes()
        {
            // Byte 0 carries FailureLEDEliminationGainLevel in bits 0-5, low-gray enhance in bit
            // 6, and in bit 7 a flag set when GrayDepth is 13 or less. Byte 1 has the same layout
            // as in GetFirstRegBytes. Both bytes are overwritten below, so the initial contents
            // never reach the caller.
            var regValueBytes = new byte[] { 0x39, 0xEF };
            byte lowGayCompensationEnhanceValue = LowGayCompensationEnhance ? (byte) 1 : (byte) 0;
            // This is a two-way choice: any GrayDepth above 13 clears bit 7 and anything else sets
            // it. SetFirstRegBytes maps the bit back to 14 or 13, so only those two depths survive
            // a round trip.
            byte grayDepthValue = GrayDepth > 13 ? (byte) 0 : (byte) 1;
            byte clearGhostValue = IsClearGhostEnable ? (byte) 1 : (byte) 0;

            regValueBytes[0] = (byte)
                               ((FailureLEDEliminationGainLevel&0x3F) |
                                ((lowGayCompensationEnhanceValue<<6)&0x40) |
                                ((grayDepthValue<<7)&0x80));
            // Bits 0-3 hold ScanType minus one, bits 5-6 the SubFields code and bit 7 ghost
            // clearing; bit 4 stays zero. For example, ScanType 16, SubFields 8 and ghost clearing
            // on give 0x0F | 0x60 | 0x80 = 0xEF. The masks confine each part to its own bits, so
            // an out-of-range value is truncated instead of spilling into its neighbours.
            regValueBytes[1] = (byte) (((((byte) ScanType - 1)) & 0x0F) | ((SubFieldsToValue(SubFields) << 5) & 0x60) | ((clearGhostValue << 7) & 0x80));

            return regValueBytes;
        }

        /// <summary>
        /// 更新第一寄存器的值
        /// </summary>
        /// <returns>第一寄存器值</returns>
        public byte[] GetFirstRegBytes()
        {
            var regValueBytes = new byte[] { 0x39, 0xEF };
            byte lowGayCompensationEnhanceValue = LowGayCompensationEnhance ? (byte)1 : (byte)0;
            byte grayDepthValue = GrayDepth > 13 ? (byte)0 : (byte)1;
            byte clearGhostValue = IsClearGhostEnable ? (byte)1 : (byte)0;

            // The layout matches the default register except that bits 0-5 carry Gain. A Gain
            // above 63 loses its upper bits to the 0x3F mask.
            regValueBytes[0] = (byte)
                               ((Gain & 0x3F) |
                                ((lowGayCompensationEnhanceValue << 6) & 0x40) |
                                ((grayDepthValue << 7) & 0x80));
            regValueBytes[1] = (byte)(((((byte)ScanType - 1)) & 0x0F) | ((SubFieldsToValue(SubFields) << 5) & 0x60) | ((clearGhostValue << 7) & 0x80));

            return regValueBytes;
        }
        /// <summary>
        /// 更新第二寄存器的值
        /// </summary>
        /// <returns>第二寄存器的值</returns>
        public byte[] GetSecondRegBytes()
        {
            var regValueBytes = new byte[] { 0x04, 0x00 };
            byte failureLEDEliminationValue = FailureLEDElimination ? (byte)1 : (byte)0;
            byte lowGayCompensationValue = GrayHorizontalStripesEliminateLow ? (byte)1 : (byte)0;

            // Bits 0-2 hold ShadowVoltage and bits 3-5 hold OpenTestGrade minus one. An
            // OpenTestGrade of 0 wraps: (0 - 1) << 3 masked with 0x38 gives 0x38, which
            // SetSecondRegBytes reads back as 8.
            regValueBytes[0] = (byte)((ShadowVoltage & 0x07) | (((OpenTestGrade - 1) << 3) & 0x38));
            // Bit 3 is bad-LED elimination, bits 4-6 are LowGayCompensation (0-7) and bit 7 is
            // GrayHorizontalStripesEliminateLow; bits 0-2 stay zero. Each & binds tighter than |,
            // so every term is masked before the terms are combined. For example, false, 4 and
            // true give 0x40 | 0x80 = 0xC0.
            regValueBytes[1] = (byte)((failureLEDEliminationValue << 3) & 0x08 | (LowGayCompensation << 4) & 0x70 | (lowGayCompensationValue << 7) & 0x80);

            return regValueBytes;
        }
        /// <summary>
        /// 注入Default寄存器值
        /// </summary>
        /// <param name="bytes"></param>
        public void SetDefaultRegBytes(byte[] bytes)
        {
            // Null or wrong-length input is ignored silently and every field stays unchanged; the
            // other two setters use the same guard.
            if (bytes == null || bytes.Length != 2)
                return;

            // Only bits 0-5 of byte 0 are read here. Byte 1 and bits 6-7 of byte 0 have no effect
            // on this object.
            FailureLEDEliminationGainLevel = GetBitsValue(bytes[0], 0, 6);
        }

        /// <summary>
        /// 注入第一寄存器值
        /// </summary>
        /// <param name="bytes"></param>
        public void SetFirstRegBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length != 2)
                return;

            Gain = GetBitsValue(bytes[0], 0, 6);
            LowGayCompensationEnhance = GetBitsValue(bytes[0], 6, 1) == 1;
            // A clear bit 7 decodes to 14 and a set bit decodes to 13, mirroring the encoding in
            // the getters.
            GrayDepth = GetBitsValue(bytes[0], 7, 1) == 0 ? (byte)14 : (byte)13;
            // Adds back the one subtracted on encoding, so the four stored bits give ScanType
            // values 1 to 16.
            this.ScanType = (ScanType)(GetBitsValue(bytes[1], 0, 4) + 1);
            // Bits 5-6 of the default 0xEF are both set, which gives code 3 and therefore eight
            // sub-fields.
            SubFields = ValueToSubFields(GetBitsValue(bytes[1], 5, 2));
            IsClearGhostEnable = GetBitsValue(bytes[1], 7, 1) == 1;
        }
        /// <summary>
        /// 注入第二寄存器值
        /// </summary>
        /// <param name="bytes"></param>
        public void SetSecondRegBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length != 2)
                return;

            ShadowVoltage = GetBitsValue(bytes[0], 0, 3);
            // The three stored bits map to grades 1 to 8.
            OpenTestGrade = (byte)(GetBitsValue(bytes[0], 3, 3) + 1);
            FailureLEDElimination = GetBitsValue(bytes[1], 3, 1) == 1;
            LowGayCompensation = GetBitsValue(bytes[1], 4, 3);
            GrayHorizontalStripesEliminateLow = GetBitsValue(bytes[1], 7, 1) == 1;
        }

        /// <summary>
        /// Maps the two-bit register code to a sub-field count: 0, 1, 2 and 3 become 1, 2, 4 and 8.
        /// A two-bit field cannot produce a code above 3, but any such code would also give 8.
        /// </summary>
        private byte ValueToSubFields(byte value)
        {
            switch (value)
            {
                case 0:
                    return 1;
                case 1:
                    return 2;
                case 2:
                    return 4;
                default:
                    return 8;
            }
        }

        /// <summary>
        /// This is the inverse of ValueToSubFields. Any count other than 1, 2 or 4 encodes as 3, so
        /// 8 and unexpected values such as 0 or 3 all read back as 8.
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
                default:
                    return 3;
            }
        }

        /// <summary>
        /// Extracts lengh bits starting at bit index, where bit 0 is the least significant. The
        /// left shift pushes the unwanted high bits past bit 7, the byte cast drops them, and the
        /// right shift removes the low bits. For example, data 0xEF with index 5 and lengh 2 gives
        /// (byte)(0xEF &lt;&lt; 1) = 0xDE, then 0xDE &gt;&gt; 6 = 3. index + lengh must not exceed
        /// 8.
        /// </summary>
        private byte GetBitsValue(byte data, byte index, byte lengh)
        {
            return (byte) ((((byte) (data << (8 - index - lengh)))) >> (8 - lengh));
        }

        /// <summary>
        /// 把当前复制数据到参数的对象中
        /// </summary>
        /// <param name="obj">待复制的实体</param>
        /// <returns>true:复制成功,false:复制失败</returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or for another type without touching obj. Otherwise every
            // field is copied, and the base copy's result decides the return value.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip16169sExtendProperty))
            {
                return false;
            }

            Chip16169sExtendProperty result = (Chip16169sExtendProperty)obj;

            result.GrayHorizontalStripesEliminateLow = this.GrayHorizontalStripesEliminateLow;
            result.LowGayCompensation = this.LowGayCompensation;
            result.FailureLEDElimination = this.FailureLEDElimination;
            result.OpenTestGrade = this.OpenTestGrade;
            result.ShadowVoltage = this.ShadowVoltage;
            result.IsClearGhostEnable = this.IsClearGhostEnable;
            result.SubFields = this.SubFields;
            result.ScanType = this.ScanType;
            result.GrayDepth = this.GrayDepth;
            result.LowGayCompensationEnhance = this.LowGayCompensationEnhance;
            result.Gain = this.Gain;
            result.FailureLEDEliminationGainLevel = this.FailureLEDEliminationGainLevel;
            
            // This class's fields are already written to obj even if the base copy then reports
            // failure.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns>克隆后的对象</returns>
        public override object Clone()
        {
            // The new instance starts with the default-constructor register values, and CopyTo
            // overwrites all of them. Null is returned when CopyTo fails.
            Chip16169sExtendProperty result = new Chip16169sExtendProperty();
            if (this.CopyTo(result))
            {
                return result;
            }

            return null;
        }
    }

    /// <summary>
    /// 与扫描板相关的RGB自定义寄存器值
    /// </summary>
    public class Chip16169sRGBExtendProperty : CustomRegExtendPropertyBase
    {
        // 每颗芯片的所有必要参数
        /// <summary>
        /// 红色芯片的参数属性实例
        /// </summary>
        public Chip16169sExtendProperty RedProperty;

        /// <summary>
        /// 绿色芯片的参数属性实例
        /// </summary>
        public Chip16169sExtendProperty GreenProperty;

        /// <summary>
        /// 蓝色芯片的参数属性实例
        /// </summary>
        public Chip16169sExtendProperty BlueProperty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Chip16169sRGBExtendProperty()
        {
            // All three chips share the same first register. Their second registers differ and
            // decode to ShadowVoltage 4, 5 and 3; green and blue (0xC0) also get
            // LowGayCompensation 4 and GrayHorizontalStripesEliminateLow set.
            RedProperty = new Chip16169sExtendProperty(new byte[] { 0x39, 0xEF, }, new byte[] { 0x4, 0X00 });
            GreenProperty = new Chip16169sExtendProperty(new byte[] { 0x39, 0xEF, }, new byte[] { 0x5, 0xC0 });
            BlueProperty = new Chip16169sExtendProperty(new byte[] { 0x39, 0xEF, }, new byte[] { 0x3, 0xC0 });
        }
        #region DefaultReg方法

        /// <summary>
        /// 从三颗芯片的寄存器属性类变量中取得自定义寄存器值
        /// </summary>
        /// <returns>自定义寄存器值</returns>
        public byte[] GetRGBvRegValueConfigDefault()
        {
            // Red, green and blue fill bytes 0-5 from their own GetDefaultRegBytes. Bytes 6-7 are
            // never written, so they always come back as 0x39, 0xEF.
            byte[] allRegValueConfig = new byte[8] { 0x39, 0xEF, 0x39, 0xEF, 0x39, 0xEF, 0x39, 0xEF };

            Array.Copy(RedProperty.GetDefaultRegBytes(), 0 , allRegValueConfig, 0, 2);
            Array.Copy(GreenProperty.GetDefaultRegBytes(), 0, allRegValueConfig, 2, 2);
            Array.Copy(BlueProperty.GetDefaultRegBytes(), 0, allRegValueConfig, 4, 2);

            return allRegValueConfig;
        }

        /// <summary>
        /// 分别设置每颗芯片的寄存器属性类数值
        /// </summary>
        /// <param name="allDefaultREG">三颗芯片的寄存器数值</param>
        /// <returns>true: 设置成功，false：设置失败</returns>
        public bool SetRGBvRegValueConfigDefault(byte[] allDefaultREG)
        {
            // Requires exactly eight bytes and returns false otherwise, without changing any chip.
            // Bytes 6-7 are ignored. Each two-byte slice always passes the chip setter's length
            // check, so any eight-byte input returns true.
            if (null == allDefaultREG
                || allDefaultREG.Length != 8)
                return false;

            byte[] redValue = new byte[2];
            Array.Copy(allDefaultREG, 0, redValue, 0, 2);

            byte[] greenValue = new byte[2];
            Array.Copy(allDefaultREG, 2, greenValue, 0, 2);

            byte[] blueValue = new byte[2];
            Array.Copy(allDefaultREG, 4, blueValue, 0, 2);

            // Each chip takes only bits 0-5 of its first byte, which go into
            // FailureLEDEliminationGainLevel.
            RedProperty.SetDefaultRegBytes(redValue);
            GreenProperty.SetDefaultRegBytes(greenValue);
            BlueProperty.SetDefaultRegBytes(blueValue);

            return true;
        }

        #endregion

        #region FirstReg方法

        /// <summary>
        /// 从三颗芯片的寄存器属性类变量中取得自定义寄存器值
        /// </summary>
        /// <returns>自定义寄存器值</returns>
        public byte[] GetRGBvRegValueConfigFirst()
        {
            // Uses the same slot layout as the default buffer, with bytes 6-7 fixed at 0x39, 0xEF.
            byte[] allRegValueConfig = new byte[8] { 0x39, 0xEF, 0x39, 0xEF, 0x39, 0xEF, 0x39, 0xEF };

            Array.Copy(RedProperty.GetFirstRegBytes(), 0, allRegValueConfig, 0, 2);
            Array.Copy(GreenProperty.GetFirstRegBytes(), 0, allRegValueConfig, 2, 2);
            Array.Copy(BlueProperty.GetFirstRegBytes(), 0, allRegValueConfig, 4, 2);

            return allRegValueConfig;
        }

        /// <summary>
        /// 分别设置每颗芯片的寄存器属性类数值
        /// </summary>
        /// <param name="allFirstREG">三颗芯片的寄存器数值</param>
        /// <returns>true: 设置成功，false：设置失败</returns>
        public bool SetRGBvRegValueConfigFirst(byte[] allFirstREG)
        {
            if (null == allFirstREG
                || allFirstREG.Length != 8)
                return false;

            byte[] redValue = new byte[2];
            Array.Copy(allFirstREG, 0, redValue, 0, 2);

            byte[] greenValue = new byte[2];
            Array.Copy(allFirstREG, 2, greenValue, 0, 2);

            byte[] blueValue = new byte[2];
            Array.Copy(allFirstREG, 4, blueValue, 0, 2);

            RedProperty.SetFirstRegBytes(redValue);
            GreenProperty.SetFirstRegBytes(greenValue);
            BlueProperty.SetFirstRegBytes(blueValue);

            return true;
        }

        #endregion

        #region SecondReg方法

        /// <summary>
        /// 从三颗芯片的寄存器属性类变量中取得自定义寄存器值
        /// </summary>
        /// <returns>自定义寄存器值</returns>
        public byte[] GetRGBvRegValueConfigSecond()
        {
            // Bytes 6-7 keep 0x04, 0x00 from this template; the first six bytes are replaced by
            // the chips' values.
            byte[] allRegValueConfig = new byte[8] { 0x04, 0x00, 0x5, 0xC0, 0x3, 0xC0, 0x4, 0x00 };

            Array.Copy(RedProperty.GetSecondRegBytes(), 0, allRegValueConfig, 0, 2);
            Array.Copy(GreenProperty.GetSecondRegBytes(), 0, allRegValueConfig, 2, 2);
            Array.Copy(BlueProperty.GetSecondRegBytes(), 0, allRegValueConfig, 4, 2);

            return allRegValueConfig;
        }

        /// <summary>
        /// 分别设置每颗芯片的寄存器属性类数值
        /// </summary>
        /// <param name="allSecondREG">三颗芯片的寄存器数值</param>
        /// <returns>true: 设置成功，false：设置失败</returns>
        public bool SetRGBvRegValueConfigSecond(byte[] allSecondREG)
        {
            if (null == allSecondREG
                || allSecondREG.Length != 8)
                return false;

            byte[] redValue = new byte[2];
            Array.Copy(allSecondREG, 0, redValue, 0, 2);

            byte[] greenValue = new byte[2];
            Array.Copy(allSecondREG, 2, greenValue, 0, 2);

            byte[] blueValue = new byte[2];
            Array.Copy(allSecondREG, 4, blueValue, 0, 2);

            RedProperty.SetSecondRegBytes(redValue);
            GreenProperty.SetSecondRegBytes(greenValue);
            BlueProperty.SetSecondRegBytes(blueValue);

            return true;
        }

        #endregion

        #region public override
        /// <summary>
        /// 把当前复制数据到参数的对象中
        /// </summary>
        /// <param name="obj">待复制的实体</param>
        /// <returns>true:复制成功,false:复制失败</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip16169sRGBExtendProperty))
            {
                return false;
            }

            Chip16169sRGBExtendProperty result = (Chip16169sRGBExtendProperty)obj;

            // Copies chip by chip into the target's existing chip objects and stops at the first
            // failure, so earlier colours are already copied by then. A target whose chip field
            // for a colour is null fails at that colour. No base class copy is made here.
            if (!RedProperty.CopyTo(result.RedProperty))
                return false;

            if (!GreenProperty.CopyTo(result.GreenProperty))
                return false;

            if (!BlueProperty.CopyTo(result.BlueProperty))
                return false;

            return true;
        }

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns>克隆后的对象</returns>
        public override object Clone()
        {
            // The new instance creates its own three chip objects, so CopyTo fills them without
            // sharing any chip with this instance.
            Chip16169sRGBExtendProperty result = new Chip16169sRGBExtendProperty();
            if (this.CopyTo(result))
            {
                return result;
            }

            return null;
        }

        #endregion
    }
}
