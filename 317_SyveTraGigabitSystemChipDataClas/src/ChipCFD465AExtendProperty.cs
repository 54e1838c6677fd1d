/*
 * Holds five 16-bit register words for one driver chip and exposes named bit fields inside them as
 * properties, so settings can be edited by name while the raw words stay the only stored state.
 * Each getter reads a bit range from one of FirstRegValue through FifthRegValue with the
 * GetBitsValue extension and casts it. Each setter writes the range back with SetBitsValue. Most
 * fields pass through unchanged, while a few apply an offset, an inversion or a table lookup.
 * CopyTo copies the five words to another instance of this class, and Clone builds a new instance
 * and fills it through CopyTo.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片扩展属性
    /// </summary>
    [System.Serializable]
    public class ChipCFD465AExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Lookup pairs for the three-bit LineBlankStrength field: Item1 is the value stored in the
        /// register and Item2 is the level shown to callers. Each of 0 to 7 appears exactly once in
        /// each column, so every stored value maps to one level and back.
        /// </summary>
        private readonly List<Tuple<byte, byte>> ColumnBlankingStrengthTuples = new List<Tuple<byte, byte>>()
    {
    new Tuple<byte, byte>(0, 0),
    new Tuple<byte, byte>(4, 1),
    new Tuple<byte, byte>(2, 2),
    new Tuple<byte, byte>(6, 3),
    new Tuple<byte, byte>(1, 4),
    new Tuple<byte, byte>(5, 5),
    new Tuple<byte, byte>(3, 6),
    new Tuple<byte, byte>(7, 7)
    };

        /// <summary>构造方法</summary>
        public ChipCFD465AExtendProperty()
        {
            // Fills the inherited chip type from CFD465ADefine at construction, so every instance
            // carries it without callers having to set it.
            ChipType = CFD465ADefine.ChipType;
        }

        #region 属性函数

        /// <summary>
        /// 芯片库版本,为255时软件不允许使用
        /// </summary>
        public override byte ChipLibVersion
        {
            // Always reports 0, a constant that never equals the 255 the summary marks as
            // unusable.
            get { return 0; }
        }

        #endregion 属性函数
        #region 成员变量
        /// <summary>
        /// 第一行寄存器值
        /// </summary>
        public ushort FirstRegValue { get; set; }
        /// <summary>
        /// 第二次寄存器值
        /// </summary>
        public ushort SecondRegValue { get; set; }
        /// <summary>
        /// 第三次寄存器值
        /// </summary>
        public ushort ThirdRegValue { get; set; }
        /// <summary>
        ///第四次寄存器值
        /// </summary>
        public ushort FourthRegValue { get; set; }
        /// <summary>
        /// 第五次寄存器值
        /// </summary>
        public ushort FifthRegValue { get; set; }

        #endregion

        #region 方法
        /// <summary>
        /// 拷贝对象
        /// </summary>
        /// <param name="obj">被拷贝的对象</param>
        /// <returns>是否成功</returns>
        public override bool CopyTo(object obj)
        {
            // The is test rejects null and any object not of this class or a subclass, returning
            // false without touching the target.
            if (!(obj is ChipCFD465AExtendProperty))
                return false;
            ChipCFD465AExtendProperty objChipExtendPropey = (ChipCFD465AExtendProperty)obj;
            // Only the five raw register words are copied; every named bit-field property on the
            // target follows them at once, because those properties keep no state of their own.
            objChipExtendPropey.FirstRegValue = FirstRegValue;
            objChipExtendPropey.SecondRegValue = SecondRegValue;
            objChipExtendPropey.ThirdRegValue = ThirdRegValue;
            objChipExtendPropey.FourthRegValue = FourthRegValue;
            objChipExtendPropey.FifthRegValue = FifthRegValue;
            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>被克隆出来的对象</returns>
        public override Object Clone()
        {
            // The clone gets the same five register words as this object through CopyTo, which
            // accepts a fresh instance of this class.
            ChipCFD465AExtendProperty obj = new ChipCFD465AExtendProperty();
            if (false == CopyTo(obj))
                return null;
            return obj;
        }
        #endregion

        #region 第一个寄存器的值解析
        /// <summary>
        /// 低灰导入默认值
        /// </summary>
        public byte LowAshImport
        {
            // Bits 15–14 of FirstRegValue. The setter must assign the returned word back because
            // ushort is a value type, so SetBitsValue cannot change the property in place.
            get { return (byte)FirstRegValue.GetBitsValue(15,14); }
            set { FirstRegValue = FirstRegValue.SetBitsValue(15,14, value); }
        }

        /// <summary>
        /// 行数寄存器
        /// </summary>
        public byte ScanNumSetting
        {
            // The six-bit field at bits 11–6 stores the row count minus 65. Raw 0 reads as 65 and
            // raw 63 as 128, and setting 96 stores 31.
            get { return (byte)(FirstRegValue.GetBitsValue(11,6) + 65); }
            set { FirstRegValue = FirstRegValue.SetBitsValue(11,6, (ushort)(value - 65)); }
        }

        /// <summary>
        /// 电流增益，0档=57%IMAX，1档=65.71%IMAX，2档=74.42%IMAX，3档=83.12%IMAX，4档=90%IMAX，5档=97.04%IMAX，6档=100%IMAX,7档=103.96%IMAX（内部增益）
        /// </summary>
        public byte CurrentGain
        {
            // Occupies the low six bits 5–0 of FirstRegValue, with no offset.
            get { return (byte)FirstRegValue.GetBitsValue(5,0); }
            set { FirstRegValue = FirstRegValue.SetBitsValue(5,0, value); }
        }
        #endregion

        #region 第二个寄存器的值解析
        /// <summary>
        /// 行消隐调整时间
        /// </summary>
        public byte LineBlankStrength
        {
            // The three stored bits 15–13 are translated through ColumnBlankingStrengthTuples. The
            // getter looks the raw value up in Item1 and returns Item2, and the setter does the
            // reverse before writing.
            get { return GetOrSetColumnBlankingStrength((byte)SecondRegValue.GetBitsValue(15,13), true); }
            set { SecondRegValue = SecondRegValue.SetBitsValue(15,13, GetOrSetColumnBlankingStrength(value,false)); }
        }
        /// <summary>
        /// 行消隐保持原始值
        /// </summary>
        public bool LineBlankStrengthModel
        {
            // Inverted flag: bit 12 clear reads as true and bit 12 set reads as false. The setter
            // writes 0 for true and 1 for false to keep the same mapping.
            get { return  (byte)SecondRegValue.GetBitsValue(12,12) != 0 ? false:true; }
            set { SecondRegValue = SecondRegValue.SetBitsValue(12,12,(ushort)(value ? 0 : 1)); }
        }
        /// <summary>
        /// 耦合强度调整
        /// </summary>
        public byte CouplingStrengthAdjust
        {
            get { return (byte)SecondRegValue.GetBitsValue(11,10); }
            set { SecondRegValue = SecondRegValue.SetBitsValue(11,10,value); }
        }

        /// <summary>
        /// 开路测试点调整
        /// </summary>
        public byte OpenTestPointAdjust
        {
            get { return (byte)SecondRegValue.GetBitsValue(9,9); }
            set { SecondRegValue = SecondRegValue.SetBitsValue(9,9,value); }
        }

        /// <summary>
        /// 耦合优化使能
        /// </summary>
        public bool CouplingOptimizationEn
        {
            // The boolean flags in this class read true only when their bit equals 1, and they
            // write 1 for true and 0 for false.
            get { return SecondRegValue.GetBitsValue(8,8) == 1 ? true:false; }
            set { SecondRegValue = SecondRegValue.SetBitsValue(8,8,(ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化使能模式
        /// </summary>
        public byte CouplingOptimizationEnModel
        {
            get { return (byte)SecondRegValue.GetBitsValue(7,7); }
            set { SecondRegValue = SecondRegValue.SetBitsValue(7,7,value); }
        }

        /// <summary>
        /// 耦合范围调整
        /// </summary>
        public byte CouplingRangeAdjust
        {
            get { return (byte)SecondRegValue.GetBitsValue(6,5); }
            set { SecondRegValue = SecondRegValue.SetBitsValue(6,5,value); }
        }
        /// <summary>
        /// 单颗芯片工作使能
        /// </summary>
        public bool PerDriverEnable
        {
            get { return SecondRegValue.GetBitsValue(4,4) == 1 ? true : false; }
            set { SecondRegValue = SecondRegValue.SetBitsValue(4,4,(ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 软启阈值设置，0档不开启软启，1档为128 ,2档为96 3档为64
        /// </summary>
        public byte SetGrayLevel
        {
            // Two-bit field at bits 3–2 that holds the level number 0–3 from the summary, not the
            // threshold itself.
            get { return (byte)SecondRegValue.GetBitsValue(3,2); }
            set { SecondRegValue = SecondRegValue.SetBitsValue(3,2,value); }
        }

        /// <summary>
        /// 开路保护使能
        /// </summary>
        public bool OpenProtectEnable
        {
            get { return SecondRegValue.GetBitsValue(1,1) == 1 ? true : false; }
            set { SecondRegValue = SecondRegValue.SetBitsValue(1,1,(ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 扫描模式
        /// </summary>
        public byte ScanMode
        {
            // Bit 0 of SecondRegValue. With the fields above, each of bits 15–0 of this word
            // belongs to exactly one property.
            get { return (byte)SecondRegValue.GetBitsValue(0,0); }
            set { SecondRegValue = SecondRegValue.SetBitsValue(0,0,value); }
        }
        #endregion

        #region  第三个寄存器的值解析
        /// <summary>
        /// 双排解锁使能
        /// </summary>
        public bool DoubleEnableds
        {
            get { return ThirdRegValue.GetBitsValue(15, 15) == 1 ? true : false; }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(15,15, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 高速开关调整速度
        /// </summary>
        public byte OpenSpeed
        {
            get { return (byte)ThirdRegValue.GetBitsValue(14, 14); }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(14,14,value); }
        }

        /// <summary>
        /// 电流档位选择
        /// </summary>
        public byte CurrentGear
        {
            get { return (byte)ThirdRegValue.GetBitsValue(13,12); }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(13,12,value); }
        }

        /// <summary>
        /// 低灰补偿
        /// </summary>
        public byte LowGrayCompsentionStrength
        {
            // Stored inverted in the five-bit field at bits 11–7. The getter returns 31 minus the
            // raw value and the setter stores 31 minus the input, so raw 10 reads as 21 and
            // setting 31 stores 0.
            get { return (byte)(31 - ThirdRegValue.GetBitsValue(11,7)); }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(11,7,(ushort)(31 - value)); }
        }

        /// <summary>
        /// 开路动态检测使能
        /// </summary>
        public bool OpenDynamicTestEnable
        {
            get { return ThirdRegValue.GetBitsValue(6,6) == 1 ? true : false; }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(6,6,(ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 开机时设置进入睡眠
        /// </summary>
        public byte AwakeSetting
        {
            get { return (byte)ThirdRegValue.GetBitsValue(5,5); }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(5,5,value); }
        }

        /// <summary>
        /// 拐点设置
        /// </summary>
        public byte KneePointSetting
        {
            get { return (byte)ThirdRegValue.GetBitsValue(4,3); }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(4,3,value); }
        }

        /// <summary>
        /// 编码器GCLK内部双倍
        /// </summary>
        public bool GCLKInsideDouble
        {
            get { return ThirdRegValue.GetBitsValue(2,2) == 1 ? true : false; }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(2,2,(ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 动态能效
        /// </summary>
        public bool DynaEneagry
        {
            get { return ThirdRegValue.GetBitsValue(1,1) == 1 ? true : false; }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(1,1,(ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 行消隐始终导通选择
        /// </summary>
        public byte LineBlankTimer
        {
            // Bit 0 of ThirdRegValue. Bits 15–0 of this word are all covered by the properties in
            // this region.
            get { return (byte)ThirdRegValue.GetBitsValue(0,0); }
            set { ThirdRegValue = ThirdRegValue.SetBitsValue(0,0,value); }
        }
        #endregion

        #region  第四个寄存器的值解析
        /// <summary>
        /// 恒流模式选择
        /// </summary>
        public byte ChoiceRgb
        {
            // The fields of the fourth word are plain reads and writes of their bit ranges, with
            // no offset or inversion.
            get { return (byte)FourthRegValue.GetBitsValue(15,15); }
            set { FourthRegValue = FourthRegValue.SetBitsValue(15,15,value); }
        }
        
        /// <summary>
        /// 保留
        /// </summary>
        public byte KeepPlaceI
        {
            get { return (byte)FourthRegValue.GetBitsValue(14, 13); }
            set { FourthRegValue = FourthRegValue.SetBitsValue(14,13,value); }
        }

        /// <summary>
        /// 芯片增益模式选择
        /// </summary>
        public byte DriverModel
        {
            get { return (byte)FourthRegValue.GetBitsValue(12,12); }
            set { FourthRegValue = FourthRegValue.SetBitsValue(12,12,value); }
        }

        /// <summary>
        /// 快启模式下调整时间
        /// </summary>
        public byte DriverModelTimer
        {
            get { return (byte)FourthRegValue.GetBitsValue(11,10); }
            set { FourthRegValue = FourthRegValue.SetBitsValue(11,10,value); }
        }

        /// <summary>
        /// 脱离快启
        /// </summary>
        public byte OpenSave
        {
            get { return (byte)FourthRegValue.GetBitsValue(9,8); }
            set { FourthRegValue = FourthRegValue.SetBitsValue(9,8,value); }
        }

        /// <summary>
        /// 保留
        /// </summary>
        public byte KeepPlaceII
        {
            // Reads bits 11–9, a range that DriverModelTimer (11–10) and OpenSave (9–8) also use.
            // Writing any one of them changes what the others read.
            get { return (byte)FourthRegValue.GetBitsValue(11,9); }
            set { FourthRegValue = FourthRegValue.SetBitsValue(11,9,value); }
        }
        /// <summary>
        /// 低灰补偿
        /// </summary>
        public byte LowAshplay
        {
            get { return (byte)FourthRegValue.GetBitsValue(1,1); }
            set { FourthRegValue = FourthRegValue.SetBitsValue(1,1,value); }
        }

        /// <summary>
        /// 动态时钟使能
        /// </summary>
        public bool DynaClock
        {
            get { return FourthRegValue.GetBitsValue(0,0) == 1 ? true : false; }
            set { FourthRegValue = FourthRegValue.SetBitsValue(0,0,(ushort)(value ? 1 : 0)); }
        }
        #endregion

        #region 第五个寄存器的值解析
        /// <summary>
        /// 单颗芯片状态选择
        /// </summary>
        public byte ChoiceRgbAB
        {
            // The fields of the fifth word, at bits 15, 14–12, 8–4, 3, 2 and 1–0, are stored as
            // they are.
            get { return (byte)FifthRegValue.GetBitsValue(15,15); }
            set { FifthRegValue = FifthRegValue.SetBitsValue(15,15,value); }
        }

        /// <summary>
        /// 低灰补偿强度
        /// </summary>
        public byte LowAshPaySetting
        {
            get { return (byte)FifthRegValue.GetBitsValue(14,12); }
            set { FifthRegValue = FifthRegValue.SetBitsValue(14,12,value); }
        }

        /// <summary>
        /// 调整时间
        /// </summary>
        public byte Delay
        {
            // Five-bit field at bits 8–4, so values 0–31 fit.
            get { return (byte)FifthRegValue.GetBitsValue(8,4); }
            set { FifthRegValue = FifthRegValue.SetBitsValue(8,4,value); }
        }

        /// <summary>
        /// sram的状态
        /// </summary>
        public byte SRAMSetting
        {
            get { return (byte)FifthRegValue.GetBitsValue(3,3); }
            set { FifthRegValue = FifthRegValue.SetBitsValue(3,3,value); }
        }

        /// <summary>
        /// 数据打印设置
        /// </summary>
        public byte PrintDataSetting
        {
            get { return (byte)FifthRegValue.GetBitsValue(2,2); }
            set { FifthRegValue = FifthRegValue.SetBitsValue(2,2,value); }
        }

        /// <summary>
        /// 保留
        /// </summary>
        public byte KeepPlaceIV
        {
            get { return (byte)FifthRegValue.GetBitsValue(1,0); }
            set { FifthRegValue = FifthRegValue.SetBitsValue(1,0,value); }
        }
        #endregion

        /// <summary>
        /// Shared translator for LineBlankStrength. With flag true it maps a stored value (Item1)
        /// to its level (Item2), and with flag false it maps a level back to the stored value. The
        /// first matching pair wins. When no pair matches, such as a level above 7 on the set path,
        /// it returns 0, which the setter then writes.
        /// </summary>
        private byte GetOrSetColumnBlankingStrength(byte val, bool flag)
        {
            if (flag)
            {
                var tuple = ColumnBlankingStrengthTuples.FirstOrDefault(x => x.Item1 == val);
                return tuple != null ? tuple.Item2 : (byte)0;
            }
            else
            {
                var tuple = ColumnBlankingStrengthTuples.FirstOrDefault(x => x.Item2 == val);
                return tuple != null ? tuple.Item1 : (byte)0;
            }
        }
    }
}
