/*
 * Bundles the settings for an RGB chip group as one bindable object. It holds an advanced-mode
 * flag and 27 ushort register values in nine triples: three global groups and two sets each of
 * red, green and blue. It also holds three nested Chip5359ExtendProperty objects for the red,
 * green and blue channels, plus mode flags and integer timing values. Each property setter stores
 * its value and raises NotifyPropertyChanged with the property's name. Clone creates a fresh
 * instance, whose field initializers supply the defaults, and then overwrites it through CopyTo.
 * CopyTo also copies the three nested objects into the target's own nested instances, so the clone
 * does not share them.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5359RGB芯片的特殊属性
    /// </summary>
    public class Chip5359RGBExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 是否进阶模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }
            set
            {
                // No comparison with the previous value is made, so assigning the same value again
                // still notifies. Advanced mode defaults to false.
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// 全局临时第一个寄存器数值
        /// </summary>
        public ushort Global1_Register1
        {
            get { return _global1_Register1; }
            // The notification string is the property name, not the backing field name. Every
            // setter in this block follows that pattern, so a line copied to add a new register
            // must have both the field and the string changed, or listeners will hear the wrong
            // name.
            set { _global1_Register1 = value; NotifyPropertyChanged("Global1_Register1"); }
        }
        /// <summary>
        /// 全局临时第二个寄存器数值
        /// </summary>
        public ushort Global1_Register2
        {
            get { return _global1_Register2; }
            set { _global1_Register2 = value; NotifyPropertyChanged("Global1_Register2"); }
        }
        /// <summary>
        /// 全局临时第三个寄存器数值
        /// </summary>
        public ushort Global1_Register3
        {
            get { return _global1_Register3; }
            set { _global1_Register3 = value; NotifyPropertyChanged("Global1_Register3"); }
        }
        /// <summary>
        /// 全局固定第一个寄存器数值
        /// </summary>
        public ushort Global2_Register1
        {
            get { return _global2_Register1; }
            // The Global2 triple is backed by _global2_Register1 to _global2_Register3, with
            // defaults 0x0000, 0x1000 and 0x3FBF. Any new instance, including a clone before
            // CopyTo runs, starts from these values.
            set { _global2_Register1 = value; NotifyPropertyChanged("Global2_Register1"); }
        }
        /// <summary>
        /// 全局固定第二个寄存器数值
        /// </summary>
        public ushort Global2_Register2
        {
            get { return _global2_Register2; }
            set { _global2_Register2 = value; NotifyPropertyChanged("Global2_Register2"); }
        }
        /// <summary>
        /// 全局固定第三个寄存器数值
        /// </summary>
        public ushort Global2_Register3
        {
            get { return _global2_Register3; }
            set { _global2_Register3 = value; NotifyPropertyChanged("Global2_Register3"); }
        }
        /// <summary>
        /// 全局电流第一个寄存器数值
        /// </summary>
        public ushort Global3_Register1
        {
            get { return _global3_Register1; }
            // The Global3 triple defaults to 0x0000, 0x0400 and 0x0000. Its middle value lives in
            // the public field _global3_Register2, which this property and CopyTo both read and
            // write.
            set { _global3_Register1 = value; NotifyPropertyChanged("Global3_Register1"); }
        }
        /// <summary>
        /// 全局电流第二个寄存器数值
        /// </summary>
        public ushort Global3_Register2
        {
            get { return _global3_Register2; }
            set { _global3_Register2 = value; NotifyPropertyChanged("Global3_Register2"); }
        }
        /// <summary>
        /// 全局电流第三个寄存器数值
        /// </summary>
        public ushort Global3_Register3
        {
            get { return _global3_Register3; }
            set { _global3_Register3 = value; NotifyPropertyChanged("Global3_Register3"); }
        }
        /// <summary>
        /// 红色第一个寄存器数值
        /// </summary>
        public ushort R1_Register1
        {
            get { return _r1_Register1; }
            // The R1, G1 and B1 triples share the same defaults, 0x4000 followed by two zeros, so
            // a fresh instance holds identical first-set values for all three colours until one is
            // changed.
            set { _r1_Register1 = value; NotifyPropertyChanged("R1_Register1"); }
        }
        /// <summary>
        /// 红色第二个寄存器数值
        /// </summary>
        public ushort R1_Register2
        {
            get { return _r1_Register2; }
            set { _r1_Register2 = value; NotifyPropertyChanged("R1_Register2"); }
        }
        /// <summary>
        /// 红色第三个寄存器数值
        /// </summary>
        public ushort R1_Register3
        {
            get { return _r1_Register3; }
            set { _r1_Register3 = value; NotifyPropertyChanged("R1_Register3"); }
        }
        /// <summary>
        /// 绿色第一个寄存器数值
        /// </summary>
        public ushort G1_Register1
        {
            get { return _g1_Register1; }
            set { _g1_Register1 = value; NotifyPropertyChanged("G1_Register1"); }
        }
        /// <summary>
        /// 绿色第二个寄存器数值
        /// </summary>
        public ushort G1_Register2
        {
            get { return _g1_Register2; }
            set { _g1_Register2 = value; NotifyPropertyChanged("G1_Register2"); }
        }
        /// <summary>
        /// 绿色第三个寄存器数值
        /// </summary>
        public ushort G1_Register3
        {
            get { return _g1_Register3; }
            set { _g1_Register3 = value; NotifyPropertyChanged("G1_Register3"); }
        }
        /// <summary>
        /// 蓝色第一个寄存器数值
        /// </summary>
        public ushort B1_Register1
        {
            get { return _b1_Register1; }
            set { _b1_Register1 = value; NotifyPropertyChanged("B1_Register1"); }
        }
        /// <summary>
        /// 蓝色第二个寄存器数值
        /// </summary>
        public ushort B1_Register2
        {
            get { return _b1_Register2; }
            set { _b1_Register2 = value; NotifyPropertyChanged("B1_Register2"); }
        }
        /// <summary>
        /// 蓝色第三个寄存器数值
        /// </summary>
        public ushort B1_Register3
        {
            get { return _b1_Register3; }
            set { _b1_Register3 = value; NotifyPropertyChanged("B1_Register3"); }
        }
        /// <summary>
        /// 红色第一个寄存器数值
        /// </summary>
        public ushort R2_Register1
        {
            get { return _r2_Register1; }
            // In the second colour set, R2, G2 and B2 each default to 0x01FC, 0x0000 and 0x3E00.
            // The summaries reuse the labels of the first set, so only the 1 or 2 in the property
            // name tells the two sets apart.
            set { _r2_Register1 = value; NotifyPropertyChanged("R2_Register1"); }
        }
        /// <summary>
        /// 红色第二个寄存器数值
        /// </summary>
        public ushort R2_Register2
        {
            get { return _r2_Register2; }
            set { _r2_Register2 = value; NotifyPropertyChanged("R2_Register2"); }
        }
        /// <summary>
        /// 红色第三个寄存器数值
        /// </summary>
        public ushort R2_Register3
        {
            get { return _r2_Register3; }
            set { _r2_Register3 = value; NotifyPropertyChanged("R2_Register3"); }
        }
        /// <summary>
        /// 绿色第一个寄存器数值
        /// </summary>
        public ushort G2_Register1
        {
            get { return _g2_Register1; }
            set { _g2_Register1 = value; NotifyPropertyChanged("G2_Register1"); }
        }
        /// <summary>
        /// 绿色第二个寄存器数值
        /// </summary>
        public ushort G2_Register2
        {
            get { return _g2_Register2; }
            set { _g2_Register2 = value; NotifyPropertyChanged("G2_Register2"); }
        }
        /// <summary>
        /// 绿色第三个寄存器数值
        /// </summary>
        public ushort G2_Register3
        {
            get { return _g2_Register3; }
            set { _g2_Register3 = value; NotifyPropertyChanged("G2_Register3"); }
        }
        /// <summary>
        /// 蓝色第一个寄存器数值
        /// </summary>
        public ushort B2_Register1
        {
            get { return _b2_Register1; }
            set { _b2_Register1 = value; NotifyPropertyChanged("B2_Register1"); }
        }
        /// <summary>
        /// 蓝色第二个寄存器数值
        /// </summary>
        public ushort B2_Register2
        {
            get { return _b2_Register2; }
            set { _b2_Register2 = value; NotifyPropertyChanged("B2_Register2"); }
        }
        /// <summary>
        /// 蓝色第三个寄存器数值
        /// </summary>
        public ushort B2_Register3
        {
            get { return _b2_Register3; }
            set { _b2_Register3 = value; NotifyPropertyChanged("B2_Register3"); }
        }

        /// <summary>
        /// 红色属性
        /// </summary>
        public Chip5359ExtendProperty RextendProperty = new Chip5359ExtendProperty();

        /// <summary>
        /// 绿色属性
        /// </summary>
        public Chip5359ExtendProperty GextendProperty = new Chip5359ExtendProperty();

        /// <summary>
        /// 蓝色属性
        /// </summary>
        public Chip5359ExtendProperty BextendProperty = new Chip5359ExtendProperty();

        /// <summary>
        /// 开启双向传输
        /// istwoWayTransmission
        /// </summary>
        public bool IstwoWayTransmission
        {
            get
            {
                return _istwoWayTransmission;
            }
            set
            {
                // Defaults to false. The value is stored without any check against the other
                // flags.
                _istwoWayTransmission = value;
                NotifyPropertyChanged("IstwoWayTransmission");
            }
        }

        /// <summary>
        /// 开启灰屏增强
        /// </summary>
        public bool IsGhostRemovalEnhance
        {
            get { return _isGhostRemovalEnhance; }
            // Defaults to false and is copied by CopyTo like the other flags.
            set { _isGhostRemovalEnhance = value; NotifyPropertyChanged("IsGhostRemovalEnhance"); }
        }

        /// <summary>
        /// 开始省电模式
        /// </summary>
        public bool IsSavePower
        {
            get { return _isSavePower; }
            // Setting this flag does not touch IsSavePowerPlus. The class keeps no rule between
            // the two, so any combination of them can be stored and copied.
            set { _isSavePower = value; NotifyPropertyChanged("IsSavePower"); }
        }

        /// <summary>
        /// 开始省电模式Plus
        /// </summary>
        public bool IsSavePowerPlus
        {
            // Like every other setter in this class, this one raises a change notification, so
            // bound views refresh when it is set directly.
            get { return _isSavePowerPlus; }
            set { _isSavePowerPlus = value; NotifyPropertyChanged("IsSavePowerPlus"); }
        }

        /// <summary>
        /// 灰度等级
        /// </summary>
        public int FineGrade
        {
            get { return _fineGrade; }
            // This is an int with no range check, so any value, including a negative one, is
            // stored, notified and copied unchanged. The default is 0.
            set { _fineGrade = value; NotifyPropertyChanged("FineGrade"); }
        }

        /// <summary>
        /// 电流放大
        /// </summary>
        public bool IsAmplifyCurrent
        {
            get { return _isAmplifyCurrent; }
            // This is the only flag in the class that defaults to true, so a fresh instance starts
            // with it on.
            set { _isAmplifyCurrent = value; NotifyPropertyChanged("IsAmplifyCurrent"); }
        }

        /// <summary>
        /// 全局亮度
        /// </summary>
        public int GlobalGain
        {
            get { return _globalGain; }
            // The default is 0. No clamping happens here, so callers must keep the value within
            // whatever range the device accepts.
            set { _globalGain = value; NotifyPropertyChanged("GlobalGain"); }
        }
        /// <summary>
        /// 刷新率--M
        /// </summary>
        public int M
        {
            get { return _m; }
            // The default is 127. M and N are stored independently, and no code in this class
            // relates them to each other or limits either one.
            set { _m = value; NotifyPropertyChanged("M"); }
        }
        /// <summary>
        /// 刷新率--N
        /// </summary>
        public int N
        {
            get { return _n; }
            // The default is 15.
            set { _n = value; NotifyPropertyChanged("N"); }
        }
        /// <summary>
        /// 行计数器延后--Dvi
        /// </summary>
        public int Dvi
        {
            get { return _dvi; }
            // The default is 3. Like Gclk, it is a plain int with no validation.
            set { _dvi = value; NotifyPropertyChanged("Dvi"); }
        }
        /// <summary>
        /// 行计数器延后--Gclk
        /// </summary>
        public int Gclk
        {
            get { return _gclk; }
            // The default is 0.
            set { _gclk = value; NotifyPropertyChanged("Gclk"); }
        }
        /// <summary>
        /// 过流时长
        /// </summary>
        public int ExcessiveTime
        {
            get { return _excessiveTime; }
            // The default is 60. No unit is attached to the value anywhere in this class.
            set { _excessiveTime = value; NotifyPropertyChanged("ExcessiveTime"); }
        }

        /// <summary>
        /// This property has no summary of its own. Its backing field _enDoubleRefresh defaults to
        /// false, and CopyTo copies it with the other flags.
        /// </summary>
        public bool EnDoubleRefresh
        {
            get { return _enDoubleRefresh; }
            set { _enDoubleRefresh = value; NotifyPropertyChanged("EnDoubleRefresh"); }
        }

        /// <summary>
        /// Its backing field _isDoublePower defaults to false. The setter follows the same
        /// store-then-notify pattern as the others.
        /// </summary>
        public bool IsDoublePower
        {
            get { return _isDoublePower; }
            set { _isDoublePower = value; NotifyPropertyChanged("IsDoublePower"); }
        }

        /// <summary>
        /// 5359行切换点
        /// </summary>
        public ushort RowChangePoint5359
        {
            // The backing field puts the digits after a leading underscore because a C# identifier
            // cannot begin with a digit, while the property puts the number last. The notification
            // uses the property name. The default is 0.
            get { return _5359RowChangePoint; }
            set { _5359RowChangePoint = value; NotifyPropertyChanged("RowChangePoint5359"); }
        }

        /// <summary>
        /// The fresh instance already has every default from the field initializers, plus its own
        /// three nested Chip5359ExtendProperty objects. CopyTo then overwrites all of these, so the
        /// clone shares no nested object with the source. That instance always passes CopyTo's null
        /// and type checks, so the null branch is not reached here.
        /// </summary>
        public override object Clone()
        {
            Chip5359RGBExtendProperty pAnother = new Chip5359RGBExtendProperty();
            if (CopyTo(pAnother))
            {
                return pAnother;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Copies every setting onto another Chip5359RGBExtendProperty. It returns false, leaving
        /// the target untouched, when the target is null or of another type. Each assignment goes
        /// through a public setter, so the target raises one change notification per property.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            // Derived types also pass this is test, and only the members declared in this class
            // are copied onto them.
            if (!(obj is Chip5359RGBExtendProperty))
            {
                return false;
            }

            Chip5359RGBExtendProperty tempProperty = (Chip5359RGBExtendProperty)obj;

            // From here each scalar property is copied roughly in declaration order. A listener on
            // the target that reacts to one notification can therefore see later properties still
            // holding their old values.
            tempProperty.IsAdvancedMode = IsAdvancedMode;

            tempProperty.Global1_Register1 = Global1_Register1;
            tempProperty.Global1_Register2 = Global1_Register2;
            tempProperty.Global1_Register3 = Global1_Register3;

            tempProperty.Global2_Register1 = Global2_Register1;
            tempProperty.Global2_Register2 = Global2_Register2;
            tempProperty.Global2_Register3 = Global2_Register3;

            tempProperty.Global3_Register1 = Global3_Register1;
            tempProperty.Global3_Register2 = Global3_Register2;
            tempProperty.Global3_Register3 = Global3_Register3;

            tempProperty.R1_Register1 = R1_Register1;
            tempProperty.R1_Register2 = R1_Register2;
            tempProperty.R1_Register3 = R1_Register3;
            tempProperty.G1_Register1 = G1_Register1;
            tempProperty.G1_Register2 = G1_Register2;
            tempProperty.G1_Register3 = G1_Register3;
            tempProperty.B1_Register1 = B1_Register1;
            tempProperty.B1_Register2 = B1_Register2;
            tempProperty.B1_Register3 = B1_Register3;


            tempProperty.R2_Register1 = R2_Register1;
            tempProperty.R2_Register2 = R2_Register2;
            tempProperty.R2_Register3 = R2_Register3;

            tempProperty.G2_Register1 = G2_Register1;
            tempProperty.G2_Register2 = G2_Register2;
            tempProperty.G2_Register3 = G2_Register3;

            tempProperty.B2_Register1 = B2_Register1;
            tempProperty.B2_Register2 = B2_Register2;
            tempProperty.B2_Register3 = B2_Register3;

            // The nested objects are copied into the target's existing instances instead of being
            // assigned by reference, so source and target keep separate nested objects. Changes
            // made this way notify from the nested objects, not from the target itself. The bool
            // returned by each nested CopyTo is discarded, so it cannot change this method's
            // result.
            RextendProperty.CopyTo(tempProperty.RextendProperty);

            GextendProperty.CopyTo(tempProperty.GextendProperty);

            BextendProperty.CopyTo(tempProperty.BextendProperty);

            tempProperty.IstwoWayTransmission = IstwoWayTransmission;

            tempProperty.IsGhostRemovalEnhance = IsGhostRemovalEnhance;

            tempProperty.IsSavePower = IsSavePower;
            // This line goes through a setter that raises a notification, so listeners on the
            // target hear of this change.
            tempProperty.IsSavePowerPlus = IsSavePowerPlus;

            tempProperty.FineGrade = FineGrade;

            tempProperty.IsAmplifyCurrent = IsAmplifyCurrent;

            tempProperty.GlobalGain = GlobalGain;

            // The remaining integer and flag values are copied as plain values with no validation
            // on the way, so out-of-range numbers in the source arrive in the target unchanged.
            tempProperty.M = M;
            tempProperty.N = N;
            tempProperty.Dvi = Dvi;
            tempProperty.Gclk = Gclk;
            tempProperty.ExcessiveTime = ExcessiveTime;
            tempProperty.EnDoubleRefresh = EnDoubleRefresh;
            tempProperty.IsDoublePower = IsDoublePower;
            tempProperty.RowChangePoint5359 = RowChangePoint5359;
            // Once both type checks pass, nothing later in the method can turn the result to
            // false.
            return true;
        }



        #region 字段
        /// <summary>
        /// 进阶模式
        /// </summary>
        private bool _isAdvancedMode = false;

        /// <summary>
        /// 第一个寄存器数值--不受亮度影响---global1
        /// </summary>
        private ushort _global1_Register1 = 0x4040;

        /// <summary>
        /// 第二个寄存器数值--不受亮度影响---global1
        /// </summary>
        private ushort _global1_Register2 = 0x203C;

        /// <summary>
        /// 第三个寄存器数值--不受亮度影响---global1
        /// </summary>
        private ushort _global1_Register3 = 0x0C3C;

        /// <summary>
        /// 第一个寄存器数值--不受亮度影响---globa2
        /// </summary>
        private ushort _global2_Register1 = 0x0000;

        /// <summary>
        /// 第二个寄存器数值--不受亮度影响---globa2
        /// </summary>
        private ushort _global2_Register2 = 0x1000;

        /// <summary>
        /// 第三个寄存器数值--不受亮度影响---globa2
        /// </summary>
        private ushort _global2_Register3 = 0x3FBF;

        /// <summary>
        /// 第一个寄存器数值--受亮度影响---globa3
        /// </summary>
        private ushort _global3_Register1 = 0x0000;

       /// <summary>
       /// This is the backing value for Global3_Register2, with a default of 0x0400. Because the
       /// field is public, assigning it directly changes the value without the notification that
       /// the setter raises.
       /// </summary>
       public ushort _global3_Register2 = 0x0400;

        /// <summary>
        /// 第三个寄存器数值--受亮度影响---global3
        /// </summary>
        private ushort _global3_Register3 = 0x0000;

        /// <summary>
        /// 红第一个寄存器数值
        /// </summary>
        private ushort _r1_Register1 = 0x4000;

        /// <summary>
        /// 红第二个寄存器数值
        /// </summary>
        private ushort _r1_Register2 = 0x0000;

        /// <summary>
        /// 红第三个寄存器数值
        /// </summary>
        private ushort _r1_Register3 = 0x0000;

        /// <summary>
        /// 绿第一个寄存器数值
        /// </summary>
        private ushort _g1_Register1 = 0x4000;

        /// <summary>
        /// 绿第二个寄存器数值
        /// </summary>
        private ushort _g1_Register2 = 0x0000;

        /// <summary>
        /// 绿第三个寄存器数值
        /// </summary>
        private ushort _g1_Register3 = 0x0000;

        /// <summary>
        /// 蓝第一个寄存器数值
        /// </summary>
        private ushort _b1_Register1 = 0x4000;

        /// <summary>
        /// 蓝第二个寄存器数值
        /// </summary>
        private ushort _b1_Register2 = 0x0000;

        /// <summary>
        /// 蓝第三个寄存器数值
        /// </summary>
        private ushort _b1_Register3 = 0x0000;

        /// <summary>
        /// 红第一个寄存器数值
        /// </summary>
        private ushort _r2_Register1 = 0x01FC;

        /// <summary>
        /// 红第二个寄存器数值
        /// </summary>
        private ushort _r2_Register2 = 0x0000;

        /// <summary>
        /// 红第三个寄存器数值
        /// </summary>
        private ushort _r2_Register3 = 0x3E00;

        /// <summary>
        /// 绿第一个寄存器数值
        /// </summary>
        private ushort _g2_Register1 = 0x01FC;

        /// <summary>
        /// 绿第二个寄存器数值
        /// </summary>
        private ushort _g2_Register2 = 0x0000;

        /// <summary>
        /// 绿第三个寄存器数值
        /// </summary>
        private ushort _g2_Register3 = 0x3E00;

        /// <summary>
        /// 蓝第一个寄存器数值
        /// </summary>
        private ushort _b2_Register1 = 0x01FC;

        /// <summary>
        /// 蓝第二个寄存器数值
        /// </summary>
        private ushort _b2_Register2 = 0x0000;

        /// <summary>
        /// 蓝第三个寄存器数值
        /// </summary>
        private ushort _b2_Register3 = 0x3E00;

        /// <summary>
        /// 开启双向传输
        /// </summary>
        private bool _istwoWayTransmission = false;

        /// <summary>
        /// 开启灰屏增强
        /// </summary>
        private bool _isGhostRemovalEnhance = false;

        /// <summary>
        /// 开始省电模式
        /// </summary>
        private bool _isSavePower = false;

        /// <summary>
        /// 开始省电模式Plus
        /// </summary>
        private bool _isSavePowerPlus = false;

        /// <summary>
        /// 灰度等级
        /// </summary>
        private int _fineGrade = 0;

        /// <summary>
        /// 电流放大
        /// </summary>
        private bool _isAmplifyCurrent = true;

        /// <summary>
        /// 全局亮度
        /// </summary>
        private int _globalGain = 0;

        /// <summary>
        /// 刷新率--M
        /// </summary>
        private int _m = 127;

        /// <summary>
        /// 刷新率--N
        /// </summary>
        private int _n = 15;

        /// <summary>
        /// 行计数器延后--Dvi
        /// </summary>
        private int _dvi = 3;

        /// <summary>
        /// 行计数器延后--Gclk
        /// </summary>
        private int _gclk = 0;

        /// <summary>
        /// 过流时长
        /// </summary>
        private int _excessiveTime = 60;
        /// <summary>
        /// 双刷新
        /// </summary>
        private bool _enDoubleRefresh = false;
        /// <summary>
        /// 电源
        /// </summary>
        private bool _isDoublePower = false;

        /// <summary>
        /// 5359行切换点
        /// </summary>
       private  ushort _5359RowChangePoint = 0;
        #endregion
    }
}
