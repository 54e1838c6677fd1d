/*
 * Keeps the CS2033 chip's extended settings as four 16-bit register words, and shows each setting
 * as a property that reads or rewrites one bit field of one word through UShortOperation. The four
 * words are the only stored state. Each getter pulls its field out on demand and each setter
 * replaces only that field, so the properties always agree with the words and with each other.
 * Copying and cloning move the four words as a whole. Line blanking strength and the constant
 * current inflection point are translated between the shown value and the register code, and two
 * enable flags are stored inverted.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2033芯片扩展属性
    /// </summary>
    [Serializable]
    public class ChipCS2033ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Setting ChipType here means every instance, including the ones Clone builds, reports
        /// CS2033 before any register is touched.
        /// </summary>
        public ChipCS2033ExtendProperty()
        {
            ChipType = ChipType.CS2033;
        }

        /// <summary>
        /// This fixed answer has no setter, so it cannot differ between instances.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        //芯片库版本
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// The properties below have no storage of their own, so these four defaults also decide
        /// the starting value of every setting.
        /// </summary>
        public ushort FirstRegValue { get; set; } = 0x5000;
        public ushort SecondRegValue { get; set; } = 0xF28D;
        public ushort ThirdRegValue { get; set; } = 0x1C61;
        public ushort FourthRegValue { get; set; } = 0x0000;

        /// <summary>
        /// Copies only the four register words into another CS2033 instance. It returns false and
        /// changes nothing when the target is null or of another type. Every setting lives in these
        /// words, so bits that no property exposes are copied too. The method writes no other
        /// member of the target.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            ChipCS2033ExtendProperty newDestObj = obj as ChipCS2033ExtendProperty;
            if (newDestObj == null)
                return false;
            newDestObj.FirstRegValue = FirstRegValue;
            newDestObj.SecondRegValue = SecondRegValue;
            newDestObj.ThirdRegValue = ThirdRegValue;
            newDestObj.FourthRegValue = FourthRegValue;

            return true;
        }

        /// <summary>
        /// Builds a fresh instance, so its ChipType comes from the constructor, and fills its
        /// register words through CopyTo. The result is a separate object whose four words equal
        /// this one's.
        /// </summary>
        public override object Clone()
        {
            ChipCS2033ExtendProperty newDestObj = new ChipCS2033ExtendProperty();
            if (CopyTo(newDestObj) == true)
                return newDestObj;
            return null;
        }

        /// <summary>
        /// 低灰增强均匀性(亮线改善)
        /// </summary>
        public byte LowAshEnhanceUniformity
        {
            get
            {
                // Two-bit field 14..13 of FirstRegValue, so the value is 0 to 3.
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 14, 13);
            }

            set
            {
                // Only bits 14..13 are replaced, and the other FirstRegValue bits keep their
                // value. Keep the value within 0 to 3.
                FirstRegValue = FirstRegValue.SetBitsValue(14, 13, value);
            }
        }

        /// <summary>
        /// 行消隐增强强度
        /// </summary>
        public byte LineBlankStrength
        {
            get
            {
                // The three-bit code at SecondRegValue 15..13 is not the strength itself and must
                // be mapped back. For example, code 0x06 reads as strength 3.
                return GetLineBlankStrengthFromRegValue((byte)UShortOperation.GetBitsValue(SecondRegValue, 15, 13));
            }

            set
            {
                // The strength is translated before it is stored. For example, strength 3 becomes
                // code 0x06, and any strength above 7 becomes 0.
                byte lineBlankRegValue = GetRegValueFromLineBlankStrength(value);
                SecondRegValue = SecondRegValue.SetBitsValue(15, 13, lineBlankRegValue);
 
            }
        }
        /// <summary>
        /// Maps strength 0..7 to the register code by reversing the order of its three bits: 1
        /// (001) gives 0x04 (100), 4 (100) gives 0x01 (001), and 0, 2, 5 and 7 map to themselves.
        /// This is the exact inverse of GetLineBlankStrengthFromRegValue over 0..7, so a write
        /// followed by a read returns the same strength.
        /// </summary>
        private byte GetRegValueFromLineBlankStrength(byte lineBlank)
        {
            switch (lineBlank)
            {
                case 0: //寄存器值为0时，lineblank置为0，保证页面一致性
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 0x04;
                    }
                case 2:
                    {
                        return 0x02;
                    }
                case 3:
                    {
                        return 0x06;
                    }
                case 4:
                    {
                        return 0x01;
                    }
                case 5:
                    {
                        return 0x05;
                   
                    }
                case 6:
                    {
                          return 0x03;
                    }
                case 7:
                    {
                        return 0x07;
                    }
                default://默认为0
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Inverse of the table above. The field is three bits wide, so every possible code 0..7
        /// has a case, and the default returns 0 for anything else.
        /// </summary>
        private byte GetLineBlankStrengthFromRegValue(byte regValue)
        {
            switch (regValue)
            {
                case 0x00:
                    {
                        return 0;
                    }
                case 0x04:
                    {
                        return 1;
                    }
                case 0x02:
                    {
                        return 2;
                    }
                case 0x06:
                    {
                        return 3;
                    }
                case 0x01:
                    {
                        return 4;
                    }
                case 0x05:
                    {
                        return 5;

                    }
                case 0x03:
                    {
                        return 6;
                    }
                case 0x07:
                    {
                        return 7;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// 灰度增强模式使能
        /// </summary>
        public Boolean LineBlankEnhanceModeEn
        {
            get
            {
                // Inverted flag: bit 12 of SecondRegValue set to 0 means enabled and 1 means
                // disabled. The setter writes the matching inverse.
                return UShortOperation.GetBitsValue(SecondRegValue, 12, 12)==1 ? false : true;
            }

            set
            {
                SecondRegValue = SecondRegValue.SetBitsValue(12, 12, (ushort)(value ? 0 : 1));
            }
        }

        /// <summary>
        /// 耦合调整强度设置
        /// </summary>
        public byte CouplingStrengthAdjust
        {
            get
            {
                // Two-bit field 11..10 of SecondRegValue, range 0 to 3.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 11, 10);
            }
            set
            {
                SecondRegValue = SecondRegValue.SetBitsValue(11, 10, value);
            }
        }

        /// <summary>
        /// 开短测试点调整
        /// </summary>
        public byte OpenTestPointAdjust
        {
            get
            {
                // Single bit 9, so only 0 or 1 is meaningful.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 9, 9);
            }
            set
            {
                SecondRegValue = SecondRegValue.SetBitsValue(9, 9, value);
            }
        }

        /// <summary>
        /// 耦合优化使能
        /// </summary>
        public Boolean CouplingOptimizationEn
        {
            get
            {
                return UShortOperation.GetBitsValue(SecondRegValue, 8, 8) == 1 ? true : false;
            }

            set
            {
                SecondRegValue = SecondRegValue.SetBitsValue(8, 8, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰补偿设置模式选择
        /// </summary>
        public byte LowGrayCompsentionTimeSettingMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 7, 7);
            }
            set
            {
                SecondRegValue = SecondRegValue.SetBitsValue(7, 7, value);
            }
        }
        /// <summary>
        /// 耦合范围调整
        /// </summary>
        public byte CouplingRangeAdjust
        {
            get{
                  
               // Two-bit field 6..5. No property covers bits 3 and 2 of SecondRegValue, so every
               // setter leaves them as stored.
               return (byte)UShortOperation.GetBitsValue(SecondRegValue, 6, 5);
            }
            set{
                SecondRegValue = SecondRegValue.SetBitsValue(6, 5, value);
            }
        }
        /// <summary>
        /// 单驱动使能
        /// </summary>
        public Boolean PerDriverEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(SecondRegValue, 4, 4) == 1 ? true : false;
            }

            set
            {
                SecondRegValue = SecondRegValue.SetBitsValue(4, 4, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 开路保护使能
        /// </summary>
        public Boolean OpenProtectEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(SecondRegValue, 1, 1) == 1 ? true : false;
            }

            set
            {
                SecondRegValue = SecondRegValue.SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 扫描模式
        /// </summary>
        public byte ScanMode
        {
            get
            {
                // Single bit 0, so ScanMode is 0 or 1.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 0, 0);
            }
            set
            {
                SecondRegValue = SecondRegValue.SetBitsValue(0, 0, value);
            }
        }

      /// <summary>
      /// 电流挡位
      /// </summary>
        public byte CurrentGear
        {
            get
            {
                // Two-bit field 13..12 of ThirdRegValue. No property covers bits 15..14 and bit 2
                // of this word.
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 13, 12);
            }
            set
            {
                ThirdRegValue = ThirdRegValue.SetBitsValue(13, 12, value);
            }
        }
        /// <summary>
        /// 低灰补偿强度
        /// </summary>
        public byte LowGrayCompsentionStrength
        {
            get
            {
                // The widest field in the class, five bits from 11 down to 7, giving 0 to 31.
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 11, 7);
            }
            set
            {
                ThirdRegValue = ThirdRegValue.SetBitsValue(11, 7, value);
            }
        }
        /// <summary>
        /// 开短路动态测试使能,每次关机后置1
        /// </summary>
        public Boolean OpenDynamicTestEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(ThirdRegValue, 6, 6) == 1 ? true : false;
            }

            set
            {
                ThirdRegValue = ThirdRegValue.SetBitsValue(6, 6, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 恒流补偿开启
        /// </summary>
        public Boolean CurrentCompsentionEnable
        {
            get
            {
                // Inverted like LineBlankEnhanceModeEn: a clear bit 5 means compensation is on.
                // The setter writes 0 for true and 1 for false.
                return UShortOperation.GetBitsValue(ThirdRegValue, 5, 5) > 0 ? false : true;
            }

            set
            {
                ThirdRegValue = ThirdRegValue.SetBitsValue(5, 5, (ushort)(value ? 0 : 1));
            }
        }
        /// <summary>
        /// 恒流调整拐点控制
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get
            {
                // The two-bit code at 4..3 swaps 1 and 2 relative to the shown value, while 0 and
                // 3 pass through unchanged. For example, register code 1 reads as 2.
                byte value = (byte)UShortOperation.GetBitsValue(ThirdRegValue, 4, 3);

                if (value == 1)
                {
                    return 2;
                }
                else if (value == 2)
                {
                    return 1;
                }
                else
                {
                    return value;
                }
            }
            set
            {
                // Starts from the value itself so that 0 and 3 are written unchanged, and swaps
                // only 1 and 2. This makes the setter and getter exact inverses over 0 to 3.
                byte regValue = value;

                if (value == 1)
                {
                    regValue = 2; //给寄存器的值为2
                }
                else if (value == 2)
                {
                    regValue = 1; //给寄存器的值为1
                }
                ThirdRegValue = ThirdRegValue.SetBitsValue(4, 3, regValue);
            }
        }
        /// <summary>
        /// 动态节能使能
        /// </summary>
        public Boolean DynamicEnergySavingEn
        {
            get
            {
                return UShortOperation.GetBitsValue(ThirdRegValue, 1, 1) == 1 ? true : false;
            }

            set
            {
                ThirdRegValue = ThirdRegValue.SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 行消隐选择时长
        /// </summary>
        public byte LineEliminationLength
        {
            get
            {
                // Single bit 0 of ThirdRegValue, so 0 or 1.
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 0, 0);
            }
            set
            {
                ThirdRegValue = ThirdRegValue.SetBitsValue(0, 0, value);
            }
        }

        /// <summary>
        /// 输出响应
        /// </summary>
        public byte OutputResponse
        {
            get
            {
                // FourthRegValue exposes five fields: bit 15, bit 12, 11..10, 9..8 and 7..5. Bits
                // 14..13 and 4..0 keep their stored values through every setter.
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 15, 15);
            }
            set
            {
                FourthRegValue = FourthRegValue.SetBitsValue(15, 15, value);
            }
        }
        /// <summary>
        /// 单驱动模式
        /// </summary>
        public byte PerDriverMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 12, 12);
            }
            set
            {
                FourthRegValue = FourthRegValue.SetBitsValue(12, 12, value);
            }
        }
        /// <summary>
        /// 单驱动时间设置
        /// </summary>
        public byte PerDriverTimeSetting
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 11, 10);
            }
            set
            {
                FourthRegValue = FourthRegValue.SetBitsValue(11, 10, value);
            }
        }
        /// <summary>
        /// 开短测试阈值调整
        /// </summary>
        public byte OpentestThresholdValue
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 9, 8);
            }
            set
            {
                FourthRegValue = FourthRegValue.SetBitsValue(9, 8, value);
            }
        }
        /// <summary>
        /// 恒流补偿挡位
        /// </summary>
        public byte CurrentCompsentionGear
        {
            get
            {
                // Three-bit field 7..5, range 0 to 7.
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 7, 5);
            }
            set
            {
                FourthRegValue = FourthRegValue.SetBitsValue(7, 5, value);
            }
        }
    }
}
