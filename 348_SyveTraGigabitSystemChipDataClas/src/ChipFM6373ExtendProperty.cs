/*
 * Holds the FM6373 register image as an array of 16-bit words and exposes each chip setting as a
 * property that reads or writes a bit field in one or two of those words through UShortOperation.
 * No setting has storage of its own: each getter decodes from RegValue and each setter rewrites
 * only its bits in place. As a result, several properties share a word, and two of them share the
 * same bits. CopyTo and Clone duplicate the object by copying the register array, and that array
 * is enough to carry every setting across.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6373扩展属性类
    /// </summary>
    [Serializable]
    public class ChipFM6373ExtendProperty : Common.ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器的值
        /// </summary>
        public UInt16[] RegValue { get; set; } = new UInt16[RegLength];

        /// <summary>
        /// 寄存器的总长度
        /// </summary>
        public static int RegLength { get; set; } = 48;

        /// <summary>
        /// FM6373Extende构造方法
        /// </summary>
        public ChipFM6373ExtendProperty()
        {
            // Chip code 350 is the same one ChipFM6373Info.ChipType reports, which ties this
            // property set to that chip description.
            ChipType = new ChipType(350, false);
        }

        /// <summary>
        /// 阴影消除等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                // Bits 4..0 of word 30, so the level reads back in the range 0 to 31.
                return (byte)UShortOperation.GetBitsValue(RegValue[30], 4, 0);
            }
            set
            {
                RegValue[30] = UShortOperation.SetBitsValue(RegValue[30], 4, 0, value);
            }
        }

        /// <summary>
        /// 阴影消除时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[13], 4, 0);
            }
            set
            {
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 0, value);
            }
        }


        /// <summary>
        /// 预充电电压
        /// </summary>
        public byte PrechargeVoltag
        {
            get
            {
                // The voltage is a 5-bit value split across two words: its upper two bits sit in
                // bits 5..4 of word 24 and its lower three in bits 7..5 of word 25, so the getter
                // weights the first field by 8. Example: fields 2 and 5 read back as 2 * 8 + 5 =
                // 21.
                return (byte)(UShortOperation.GetBitsValue(RegValue[24], 5, 4) * 8 + UShortOperation.GetBitsValue(RegValue[25], 7, 5));
            }
            set
            {
                // Mask 0x18 picks bits 4..3 of the value and the shift moves them down. For 21
                // (binary 10101) this stores 2 here and 21 & 0x7 = 5 in word 25. Bits of the value
                // above bit 4 are not kept by either mask.
                RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 5, 4, (byte)((value & (0x3 << 3)) >> 3));
                RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 7, 5, (byte)(value & 0x7));
            }
        }

        /// <summary>
        /// 预充电时间
        /// </summary>
        public byte PreChargeTime
        {
            get
            {
                // Reads the same bits 4..0 of word 14 as TheFirstLineSlantsDarkCompensationTime,
                // so setting either property changes what the other returns.
                return (byte)UShortOperation.GetBitsValue(RegValue[14], 4, 0);
            }
            set
            {
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 4, 0, value);
            }
        }

        /// <summary>
        /// 低灰显示增强
        /// </summary>
        public byte LowGrayDisplayEnhance
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[46], 2, 0);
            }
            set
            {
                RegValue[46] = UShortOperation.SetBitsValue(RegValue[46], 2, 0, value);
            }
        }

        /// <summary>
        /// 低灰显示增强复选框
        /// </summary>
        public bool LowGrayDisplayEnhanceCheckbox
        {
            get
            {
                // Bit 4 of word 15. Bits 3..0 of the same word belong to
                // ShadowBeginEliminationTime, and each setter writes only its own bits.
                return UShortOperation.GetBitsValue(RegValue[15], 4, 4) > 0 ? true : false;
            }
            set
            {
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 4, 4, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 耦合优化等级
        /// </summary>
        public byte CouplingOptimizationGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[12], 7, 0);
            }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 0, value);
            }
        }

        /// <summary>
        /// 耦合强弱调节
        /// </summary>
        public byte CouplingStrengthAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[32], 4, 0);
            }
            set
            {
                RegValue[32] = UShortOperation.SetBitsValue(RegValue[32], 4, 0, value);
            }
        }

        /// <summary>
        /// 是否启用耦合调节
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            get
            {
                // Word 31 holds this enable flag in bit 5 and DarkBlockCouplingOptimization in
                // bits 4..0.
                return UShortOperation.GetBitsValue(RegValue[31], 5, 5) > 0 ? true : false;
            }
            set
            {
                RegValue[31] = UShortOperation.SetBitsValue(RegValue[31], 5, 5, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 暗块耦合优化
        /// </summary>
        public byte DarkBlockCouplingOptimization
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[31], 4, 0);
            }
            set
            {
                RegValue[31] = UShortOperation.SetBitsValue(RegValue[31], 4, 0, value);
            }
        }

        /// <summary>
        /// 开起速度
        /// </summary>
        public byte OpenSpeed
        {
            get
            {
                // Word 29 packs three 2-bit fields: OpenSpeed in bits 7..6, QuickTurnOff in bits
                // 5..4 and ConstantCurrentInflectionPoint in bits 3..2.
                return (byte)UShortOperation.GetBitsValue(RegValue[29], 7, 6);
            }
            set
            {
                RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 7, 6, value);
            }
        }

        /// <summary>
        /// 快速关断
        /// </summary>
        public byte QuickTurnOff
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[29], 5, 4);
            }
            set
            {
                RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 5, 4, value);
            }
        }

        /// <summary>
        /// 下拖影
        /// </summary>
        public bool UnderGhost
        {
            get
            {
                // Bit 0 of word 25, the word whose bits 7..5 carry the low part of
                // PrechargeVoltag.
                return UShortOperation.GetBitsValue(RegValue[25], 0, 0) > 0 ? true : false;
            }
            set
            {
                RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 0, 0, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 恒流拐点
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[29], 3, 2);
            }
            set
            {
                RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 3, 2, value);
            }
        }

        /// <summary>
        /// 动态节能
        /// </summary>
        public byte DynamicEnergySaving
        {
            get
            {
                // Reads 1 when bits 4 and 2 of RegValue[19] are both set.
                return (byte)((RegValue[19] & 0x14) == 0x14 ? 1 : 0);
            }
            set
            {
                byte val = 0;
                if (value > 0)
                {
                    val = 1;
                }

                // A nonzero value sets bits 4 and 2 together, and zero clears both. Other bits are
                // left as they were.
                RegValue[19] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[19], 4, 4, val),
                    2, 2, val);
            }
        }

        /// <summary>
        /// 是否启用移除坏亮点
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[22], 1, 1) > 0 ? true : false;
            }
            set
            {
                RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 1, 1, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 亮度增益色彩
        /// </summary>
        public ushort Gain
        {
            get
            {
                // Converts the raw byte in word 28 to the configuration scale through
                // RegValueToCurrentGain. That method never returns more than 171, so the byte cast
                // loses nothing.
                return (byte)RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[28], 7, 0));
            }
            set
            {
                // Example: a gain of 100 is stored as 100 + 84 = 184, which the getter maps back
                // to 100.
                RegValue[28] = UShortOperation.SetBitsValue(RegValue[28], 7, 0, CurrentGainToRegValue(value));
            }
        }

        /// <summary>
        /// 将配置界面的增益值转换为寄存器的增益值
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private ushort CurrentGainToRegValue(ushort gain)
        {
            // Splits the configuration range 0..171 into two register bands with a gap between
            // them: 0..85 becomes 42..127 and 86..171 becomes 170..255, so register values
            // 128..169 are never produced here. Example: 85 gives 127 and 86 gives 170.
            if (gain <= 85)  //0--85
            {
                return (ushort)(gain + 42);
            }
            else //86--171
            {
                return (ushort)(gain + 84); //170--255
            }
        }

        /// <summary>
        /// 将寄存器的增益值转换为配置界面的增益值
        /// </summary>
        /// <param name="regValue"></param>
        /// <returns></returns>
        private ushort RegValueToCurrentGain(ushort regValue)
        {

            // Inverse of CurrentGainToRegValue for the two bands it produces; the later branches
            // cover register values it never writes.
            if (regValue <= 127 && regValue >= 42)//42--127
            {
                return (ushort)(regValue - 42);//0--85
            }
            else if (regValue >= 170 && regValue <= 255)//170--255
            {
                return (ushort)(regValue - 84);//86--171
            }
            else if (regValue > 255)//防止超出最大增益值
            {
                return 171;
            }
            else if (regValue > 127 && regValue < 170)//增益值处于127-170之间时增益值的转换
            {
                // A register value in the gap is still mapped by subtracting 42, giving 86..127,
                // the same results the upper band gives for 170..211. Example: 150 reads as 108,
                // and writing 108 back stores 192.
                return (ushort)(regValue - 42);
            }
            else
            {
                // Register values below 42 read as gain 0.
                return 0;
            }

        }

        /// <summary>
        /// 第一行整行消影间
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get
            {
                // Shares bits 4..0 of word 14 with PreChargeTime.
                return (byte)UShortOperation.GetBitsValue(RegValue[14], 4, 0);
            }
            set
            {
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 4, 0, value);
            }
        }

        /// <summary>
        /// 阴影消除开始时间
        /// </summary>
        public byte ShadowBeginEliminationTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[15], 3, 0);
            }
            set
            {
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 3, 0, value);
            }
        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // The field stores the scan type minus one, so a field value of 7 becomes the
                // number 8.
                int val = UShortOperation.GetBitsValue(RegValue[2], 5, 0) + 1;
                ScanType type = ScanType.SCAN_TYPE_1;
                // If the decoded number is not a defined ScanType value, SCAN_TYPE_1 is returned
                // rather than an undefined enum value.
                if (Enum.IsDefined(typeof(ScanType), val))
                {
                    type = (ScanType)Enum.Parse(typeof(ScanType), val.ToString());
                }
                return type;
            }
            set
            {
                // Stores the enum's numeric value minus one, the inverse of the getter's +1.
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 5, 0, (ushort)((int)value - 1));
            }
        }

        /// <summary>
        /// 刷新轮中簇个数
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            get
            {
                // Bits 6..0 of word 3 hold the count minus one, so stored 0..127 read as 1..128.
                return (ushort)(UShortOperation.GetBitsValue(RegValue[3], 6, 0) + 1);
            }
            set
            {
                // Counts above 128 are clamped to a stored 127, that is 128. Example: 16 is stored
                // as 15, and 200 as 127.
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 6, 0, (ushort)(value > 128 ? 128 - 1 : value - 1));
            }
        }

        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubFields
        {
            get
            {
                // Reads only word 7; the setter keeps words 7 and 8 equal.
                return (byte)UShortOperation.GetBitsValue(RegValue[7], 7, 0);
            }
            set
            {
                // The same sub-field count goes into bits 7..0 of both word 8 and word 7.
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 7, 0, value);
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 7, 0, value);
            }
        }

        #region View operate

        /// <summary>
        /// 从对象属性复到对应obj属性
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // Returns false without touching obj when it is null or not a
            // ChipFM6373ExtendProperty.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipFM6373ExtendProperty))
            {
                return false;
            }

            ChipFM6373ExtendProperty tmpProp = (ChipFM6373ExtendProperty)obj;
            // If this object's array is shorter than RegLength, for example after RegLength was
            // raised, it is replaced by a RegLength-long array that keeps the old values and
            // zero-fills the rest before copying.
            if (this.RegValue.Length < RegLength)
            {
                ushort[] oldRegValue = this.RegValue;
                this.RegValue = new ushort[RegLength];
                Array.Copy(oldRegValue, this.RegValue, oldRegValue.Length);
            }
            // Unless the target already uses this very array, it gets a new array of this length,
            // so after the copy the two objects do not share register storage.
            if (tmpProp.RegValue == null || tmpProp.RegValue != this.RegValue)
            {
                tmpProp.RegValue = new ushort[this.RegValue.Length];
            }
            // Only RegValue is copied. Every setting property reads from it, so they all carry
            // over.
            Array.Copy(this.RegValue, tmpProp.RegValue, this.RegValue.Length);

            return true;
        }

        /// <summary>
        /// 复制当前对象
        /// </summary>
        public override object Clone()
        {
            // The new instance starts with a fresh RegLength array and ChipType 350 from the
            // constructor.
            ChipFM6373ExtendProperty tmpProp = new ChipFM6373ExtendProperty();

            // CopyTo fails only for a null or foreign target, and neither can occur here.
            if (!this.CopyTo(tmpProp))
            {
                return null;
            }

            return tmpProp;
        }
        #endregion



    }
}
