/*
 * Holds the five 16-bit runtime register words of a CFD455C chip and exposes each chip setting as
 * a property that reads or writes a bit span inside one of those words through UShortOperation.
 * The register words are the only state the settings use, and every setting property decodes its
 * value from them on demand. Because of this, CopyTo and Clone carry over every setting by copying
 * just the five words. Column-blanking strength is the one setting not stored as its raw bits: it
 * passes through a private lookup table in both directions. A few booleans and one strength are
 * stored inverted, and the rest pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD455C芯片扩展属性
    /// </summary>
    [Serializable]
    public class ChipCFD455CExtendProperty:ChipBaseExtendPropey
    {
        #region 字段
        #region CB消隐强度
        //CB消隐强度参数表
        private readonly List<Tuple<byte, byte>> ColumnBlankingStrengthTuples = new List<Tuple<byte, byte>>()
        {
            new Tuple<byte, byte>(0x00, 0x00),
            new Tuple<byte, byte>(0x04, 0x01),
            new Tuple<byte, byte>(0x02, 0x02),
            new Tuple<byte, byte>(0x06, 0x03),
            new Tuple<byte, byte>(0x01, 0x04),
            new Tuple<byte, byte>(0x05, 0x05),
            new Tuple<byte, byte>(0x03, 0x06),
            new Tuple<byte, byte>(0x07, 0x07)
        };
        #endregion
        #endregion

        /// <summary>
        /// Clone builds its result through this constructor, so a clone gets its chip type here
        /// rather than from CopyTo.
        /// </summary>
        public ChipCFD455CExtendProperty()
        {
            base.ChipType = Common.ChipType.GigaDeviceCFD455C;//设置当前芯片类型为 CFD455C
        }

        /// <summary>
        /// 芯片库版本号。版本迭代时，修改此处版本号来进行区分。
        /// 这样做的目的是：数据类对象发生二进制数据转换时，乱码数据可能偶然符合了类对象序列化所需的数据长度
        /// 所以使用版本号判断对象是否有效
        /// </summary>
        public override byte ChipLibVersion { get { return 0x00; } }
        #region 运行时寄存器值属性
        /// <summary>
        /// 第一寄存器值属性 
        /// </summary>
        public UInt16 FirstRegValue{get; set;}

        /// <summary>
        /// 第二寄存器值属性 
        /// </summary>
        public UInt16 SecondRegValue { get; set; }

        /// <summary>
        /// 第三寄存器值属性 
        /// </summary>
        public UInt16 ThirdRegValue { get; set; }

        /// <summary>
        /// 第四寄存器值属性 
        /// </summary>
        public UInt16 FourthRegValue { get; set; }

        /// <summary>
        /// 第五寄存器值属性 
        /// </summary>
        public UInt16 FifthRegValue { get; set; }
        #endregion

        #region 派生操作方法


        #region 拷贝、深拷贝、克隆等操作

        /// <summary>
        /// 拷贝本对象的值属性到指定的对象
        /// </summary>
        /// <param name="obj">要拷贝到的对象</param>
        /// <returns>成功返回真，失败返回假</returns>
        public override bool CopyTo(object obj)
        {
            // The `is` test is false both for a null argument and for another chip's
            // extend-property object, so either case returns false without touching anything.
            if (!(obj is ChipCFD455CExtendProperty))
            {
                return false;
            }
            // After the type check this cast cannot produce null.
            var tDest = obj as ChipCFD455CExtendProperty;

            // Only the five register words are copied. Every setting property of this class
            // decodes from these words, so after the copy each of them reads the same on the
            // target as on this object.
            tDest.FirstRegValue = this.FirstRegValue;
            tDest.SecondRegValue = this.SecondRegValue;
            tDest.ThirdRegValue = this.ThirdRegValue;
            tDest.FourthRegValue = this.FourthRegValue;
            tDest.FifthRegValue = this.FifthRegValue;

            return true;
        }

        /// <summary>
        /// 克隆一个完全复制本对象的对象
        /// </summary>
        /// <returns>返回克隆到的对象</returns>
        public override object Clone()
        {
            // A fresh instance always passes the type check in CopyTo, so the copy succeeds and
            // the result holds the same five register words as this object.
            var ReturnObj = new ChipCFD455CExtendProperty();
            if(!this.CopyTo(ReturnObj))
               return null;

            return ReturnObj;
        }
        #endregion

        #region 属性操作
        /// <summary>
        /// 低灰均匀度提升
        /// </summary>
        public byte LowGrayUniformityPromote
        {
            get 
            {
                // Low-gray uniformity uses bits 15..14 of the first word. It is the only setting
                // this class maps into that word.
                return (byte)UShortOperation.GetBitsValue(this.FirstRegValue,15,14);
            }
            set
            {
                // SetBitsValue returns the whole new word, which replaces FirstRegValue. It is
                // given the current word so the other bits have something to be built from.
                this.FirstRegValue = UShortOperation.SetBitsValue(this.FirstRegValue, 15, 14, value);
            }
        }
        
        /// <summary>
        /// CB消隐强度调节
        /// </summary>
        public byte ColumnBlankingStrengthAdjust 
        {
            get
            {
                // The raw three-bit code in bits 15..13 of the second word is translated through
                // the lookup table before it is returned. For example, raw 0x04 matches the pair
                // (0x04, 0x01), so the property reads 0x01.
                return GetOrSetColumnBlankingStrength(
                    (byte) UShortOperation.GetBitsValue(this.SecondRegValue, 15, 13),
                    true);
            }
            set 
            {
                // Writing goes the other way: the value is matched against the second item of each
                // pair, and that pair's first item is stored. For example, 0x01 stores raw 0x04,
                // and a value with no pair, such as 0x08, stores 0x00.
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 15, 13,
                    GetOrSetColumnBlankingStrength(value,false));
            }
        }

        /// <summary>
        /// COL(消隐)增强模式
        /// </summary>
        public bool ColumnBlankingEnhanceMode 
        {
            get
            {
                // Bit 12 is active-low: the mode reads true when the bit is 0.
                return (byte)UShortOperation.GetBitsValue(this.SecondRegValue, 12, 12)==0;
            }
            set 
            {
                // Accordingly, true writes 0 and false writes 1, the reverse of the other boolean
                // settings in this class.
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 12,12,(ushort)(value ? 0:1));
            }
        }

        /// <summary>
        /// 耦合强度调节
        /// </summary>
        public byte CouplingStrengthAdjust 
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue,11, 10);
            }
            set 
            {
                // Multi-bit setters like this one pass the byte straight to SetBitsValue, and this
                // class applies no range check of its own.
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue,11, 10, value);
            }
        }

        /// <summary>
        /// 开路检查点调节
        /// </summary>
        public byte OpenCheckPointAdjust 
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 9, 9);
            }
            set 
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 9, 9, value); 
            }
        }

        /// <summary>
        /// 耦合优化
        /// </summary>
        public bool CouplingOptimization 
        {
            get
            {
                // Unlike the column-blanking enhance mode, this flag is active-high: bit 8 set
                // reads as true.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 8, 8)==1;
            }
            set 
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 8, 8,(ushort)(value ? 1:0));
            }
        }
        /// <summary>
        /// 耦合优化方式
        /// </summary>
        public byte CouplingOptimizationMode 
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 7, 7);
            }
            set 
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 7, 7, value);
            }
        }

        /// <summary>
        /// 耦合范围调节，第六位和第五位
        /// </summary>
        public byte CouplingRangeAdjust 
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 6, 5);
            }
            set 
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 6, 5, value);
            }
        }

        /// <summary>
        /// 预驱动开关
        /// </summary>
        public bool PreDriverEnable 
        {
            get 
            {
                // The pre-driver switch is active-high on bit 4 of the second word.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 4, 4)==1;
            }
            set 
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 4, 4, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开路保护使能位
        /// 1表示开路检查使能，0表示开路检查禁止
        /// </summary>
        public bool OpenProtectEnable 
        {
            get 
            {
                // Open protection is active-high on bit 1 of the second word, matching the
                // summary's statement that 1 enables the check.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 1, 1)==1;
            }
            set 
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 1, 1, (ushort)(value?1:0));
            }
        }
        /// <summary>
        /// 扫描模式
        /// </summary>
        public byte ScanMode 
        {
            get 
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 0, 0);
            }
            set 
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 0, 0, value);
            }
        }
        /// <summary>
        /// 快慢开路动态检测
        /// </summary>
        public byte OpenSpeed 
        {
            get
            {
                // The third word's settings start here at bit 14 and run down to bit 0.
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 14, 14);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 14, 14, value);
            }
        }

        /// <summary>
        /// 当前档位设置
        /// </summary>
        public byte CurrentGear 
        {
            get 
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 13, 12);
            }
            set 
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 13, 12, value);
            }
        }

        /// <summary>
        /// 低灰补偿强度设置
        /// 值越大，表示补偿强度越强
        /// </summary>
        public byte LowGrayCompensationStrength 
        {
            get
            {
                // The five-bit compensation field in bits 11..7 is stored inverted: the property
                // returns 31 minus the raw value. Raw 0 therefore reads as 31, the strongest
                // setting, and raw 31 reads as 0.
                return (byte)(31 - UShortOperation.GetBitsValue(ThirdRegValue, 11, 7));
            }
            set
            {
                // The setter applies the same inversion, so the values meant here are 0..31. For
                // example, setting 10 stores raw 21, which reads back as 31 − 21 = 10.
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 11, 7, (ushort)(31 - value));
            }
        }

        /// <summary>
        /// 开启动态检测模式
        /// </summary>
        public bool OpenDynamicCheck 
        {
            get 
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 6, 6) == 1;
            }
            set 
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 6, 6, (ushort)(value ? 1:0));
            }
        }
        /// <summary>
        /// 醒来时间设置
        /// </summary>
        public byte WakeUpSetting 
        {
            get 
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 5, 5);
            }
            set 
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 5, 5, value);
            }
        }
        /// <summary>
        /// 恒流拐点设置
        /// </summary>
        public byte ConstantCurrentInflectionPointSetting 
        {
            get 
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 4, 3);
            }
            set 
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 4, 3, value);
            }
        }
        /// <summary>
        /// 动态节能
        /// </summary>
        public bool DynamicEnergyConservation 
        {
            get 
            {
                // Dynamic energy conservation is active-high on bit 1 of the third word.
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 1, 1) == 1;
            }
            set 
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 1, 1, (ushort)(value ? 1:0));
            }
        }
        /// <summary>
        /// 列消隐时间选择
        /// </summary>
        public byte ColumnBlankingDuration 
        {
            get 
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 0,0);
            }
            set 
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 0, 0, value);
            }
        }

        /// <summary>
        /// 预驱动模式
        /// 动态或者静态
        /// </summary>
        public byte PreDriverMode 
        {
            get
            {
                // Settings in the fourth word occupy bit 12, bits 11..8 and bit 1.
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 12, 12);
            }
            set 
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 12, 12, value);
            }
        }

        /// <summary>
        /// 预驱动持续时间设置
        /// </summary>
        public byte PreDriverDurationSetting 
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 11, 10);
            }
            set 
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 11, 10, value);
            }
        }

        /// <summary>
        /// 开路检查阈值
        /// 0'100mv. 1'150mV  2'200mV  3'250mV
        /// </summary>
        public byte OpenCheckThresholdValue 
        {
            get
            {
                // The threshold is a two-bit code in bits 9..8. The code is returned as-is, not
                // converted to millivolts.
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 9, 8);
            }
            set 
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 9, 8, value);
            }
        }
        /// <summary>
        /// 低灰散射功能
        /// </summary>
        public byte LowGrayScatterMode 
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 1, 1);
            }
            set 
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 1, 1, value);
            }
        }

        /// <summary>
        /// 时钟延时
        /// 0'1时钟   1'1/2时钟  2'1/4时钟
        /// </summary>
        public byte Delay 
        {
            get 
            {
                // The delay field spans four bits, 7..4 of the fifth word, and the code is passed
                // through unchanged in both directions.
                return (byte)UShortOperation.GetBitsValue(FifthRegValue, 7, 4);
            }
            set 
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 7, 4, value);
            }
        }

        /// <summary>
        /// 数据输出设置
        /// </summary>
        public byte DataOutputSetting 
        {
            get 
            {
                // Data output is a single bit, bit 2 of the fifth word.
                return (byte)UShortOperation.GetBitsValue(FifthRegValue, 2, 2);
            }
            set 
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 2, 2, value);
            }
        }
        #endregion
        #endregion



        #region 辅助函数
        /// <summary>
        /// 获取或设置CB消隐强度值
        /// </summary>
        /// <param name="val">获取值：对应值 设置值：实际值</param>
        /// <param name="flag">true为获取值  false为设置值</param>
        /// <returns>返回值</returns>
        private byte GetOrSetColumnBlankingStrength(byte val,bool flag)
        {
            // When flag is true, val is treated as the raw register code and matched against
            // Item1. When flag is false, val is treated as the property value and matched against
            // Item2. Each column of the eight-pair table holds 0..7 exactly once, so over that
            // range the two directions are inverses of each other.
            if (flag)
            {
                // FirstOrDefault returns null when no pair matches, so the null check drops
                // through to the shared default below.
                var tuple = ColumnBlankingStrengthTuples.FirstOrDefault(x => x.Item1 == val);
                if (tuple != null)
                {
                    return tuple.Item2;
                }
            }
            else
            {
                var tuple = ColumnBlankingStrengthTuples.FirstOrDefault(x => x.Item2 == val);
                if (tuple != null)
                {
                    return tuple.Item1;
                }
            }
            // An input with no pair in either direction yields 0x00. That is also what the pair
            // for 0 yields, so an unmatched input is indistinguishable from 0.
            return 0x00;
        }
        #endregion
    }
}
