/*
 * Holds tuning values for several LED driver chip types as plain settable properties, and copies
 * them from one instance to another. Each class has private fields with defaults, public
 * properties over them, a CopyTo(object) override and a Clone. CopyTo returns false for a null
 * target or one of the wrong type; otherwise it writes every value it handles onto the target.
 * Clone builds a default instance, fills it through CopyTo and returns null if that copy reports
 * false. The two multi-channel classes also own one sub-object each for red, green, blue and
 * V_Red, and copy each one by calling its own CopyTo onto the target's matching sub-object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2032芯片拓展信息
    /// </summary>
    public class ChipSUM2032ExtendProperty : ChipSUM2030ExtendProperty
    {
        /// <summary>
        /// 红色鬼影消除主要响应区间
        /// </summary>
        public byte RColumnGhostCancelingMode
        {
            // The setter stores any byte with no range check and no equality test, so every
            // assignment, even of the current value, raises a notification. The string literal is
            // the only link between that notification and this property, so renaming the property
            // means changing the string as well; every notifying setter in these classes follows
            // this pattern.
            get { return _rColumnGhostCancelingMode; }
            set
            {
                _rColumnGhostCancelingMode = value;

                NotifyPropertyChanged("RColumnGhostCancelingMode");
            }
        }

        /// <summary>
        /// 绿色鬼影消除主要响应区间
        /// </summary>
        public byte GColumnGhostCancelingMode
        {
            // Green, blue and V_Red use the same unchecked store-then-notify setter, each under
            // its own property name.
            get { return _gColumnGhostCancelingMode; }
            set
            {
                _gColumnGhostCancelingMode = value;

                NotifyPropertyChanged("GColumnGhostCancelingMode");
            }
        }

        /// <summary>
        /// 蓝色鬼影消除主要响应区间
        /// </summary>
        public byte BColumnGhostCancelingMode
        {
            get { return _bColumnGhostCancelingMode; }
            set
            {
                _bColumnGhostCancelingMode = value;

                NotifyPropertyChanged("BColumnGhostCancelingMode");
            }
        }

        /// <summary>
        /// V_Red鬼影消除主要响应区间
        /// </summary>
        public byte VRColumnGhostCancelingMode
        {
            get { return _vrColumnGhostCancelingMode; }
            set
            {
                _vrColumnGhostCancelingMode = value;

                NotifyPropertyChanged("VRColumnGhostCancelingMode");
            }
        }

        /// <summary>
        /// 红色鬼影消除强度
        /// </summary>
        public byte RColumnGhostCanceling
        {
            // The strength properties share one shape with the mode properties, and their defaults
            // are set per channel in the fields below.
            get { return _rColumnGhostCanceling; }
            set
            {
                _rColumnGhostCanceling = value;

                NotifyPropertyChanged("RColumnGhostCanceling");
            }
        }

        /// <summary>
        /// 绿色鬼影消除强度
        /// </summary>
        public byte GColumnGhostCanceling
        {
            get { return _gColumnGhostCanceling; }
            set
            {
                _gColumnGhostCanceling = value;

                NotifyPropertyChanged("GColumnGhostCanceling");
            }
        }

        /// <summary>
        /// 蓝色鬼影消除强度
        /// </summary>
        public byte BColumnGhostCanceling
        {
            get { return _bColumnGhostCanceling; }
            set
            {
                _bColumnGhostCanceling = value;

                NotifyPropertyChanged("BColumnGhostCanceling");
            }
        }

        /// <summary>
        /// V_Red鬼影消除强度
        /// </summary>
        public byte VRColumnGhostCanceling
        {
            get { return _vrColumnGhostCanceling; }
            set
            {
                _vrColumnGhostCanceling = value;

                NotifyPropertyChanged("VRColumnGhostCanceling");
            }
        }

        /// <summary>
        /// 红色低灰度模式选择
        /// </summary>
        public byte RLowGrayMode
        {
            // Low-gray mode and compensation are kept per channel as bytes, and any value from 0
            // to 255 is accepted.
            get { return _rLowGrayMode; }
            set
            {
                _rLowGrayMode = value;

                NotifyPropertyChanged("RLowGrayMode");
            }
        }

        /// <summary>
        /// 绿色色低灰度模式选择
        /// </summary>
        public byte GLowGrayMode
        {
            get { return _gLowGrayMode; }
            set
            {
                _gLowGrayMode = value;

                NotifyPropertyChanged("GLowGrayMode");
            }
        }

        /// <summary>
        /// 蓝色低灰度模式选择
        /// </summary>
        public byte BLowGrayMode
        {
            get { return _bLowGrayMode; }
            set
            {
                _bLowGrayMode = value;

                NotifyPropertyChanged("BLowGrayMode");
            }
        }

        /// <summary>
        /// V_Red低灰度模式选择
        /// </summary>
        public byte VRLowGrayMode
        {
            get { return _vrLowGrayMode; }
            set
            {
                _vrLowGrayMode = value;

                NotifyPropertyChanged("VRLowGrayMode");
            }
        }

        /// <summary>
        /// 红色低灰补偿强度
        /// </summary>
        public byte RLowGrayCompensation
        {
            get { return _rLowGrayCompensation; }
            set
            {
                _rLowGrayCompensation = value;

                NotifyPropertyChanged("RLowGrayCompensation");
            }
        }

        /// <summary>
        /// 绿色低灰补偿强度
        /// </summary>
        public byte GLowGrayCompensation
        {
            get { return _gLowGrayCompensation; }
            set
            {
                _gLowGrayCompensation = value;

                NotifyPropertyChanged("GLowGrayCompensation");
            }
        }

        /// <summary>
        /// 蓝色低灰补偿强度
        /// </summary>
        public byte BLowGrayCompensation
        {
            get { return _bLowGrayCompensation; }
            set
            {
                _bLowGrayCompensation = value;

                NotifyPropertyChanged("BLowGrayCompensation");
            }
        }

        /// <summary>
        /// V_Red低灰补偿强度
        /// </summary>
        public byte VRLowGrayCompensation
        {
            get { return _vrLowGrayCompensation; }
            set
            {
                _vrLowGrayCompensation = value;

                NotifyPropertyChanged("VRLowGrayCompensation");
            }
        }


        /// <summary>
        /// A new instance starts with all four ghost-canceling response ranges at 0x38; Clone's
        /// fresh object holds these until CopyTo overwrites them.
        /// </summary>
        private byte _rColumnGhostCancelingMode = 0x38;
        private byte _gColumnGhostCancelingMode = 0x38;
        private byte _bColumnGhostCancelingMode = 0x38;
        private byte _vrColumnGhostCancelingMode = 0x38;

        /// <summary>
        /// Strength defaults differ by channel: red and V_Red start at 0x7, green at 0x5 and blue
        /// at 0x3.
        /// </summary>
        private byte _rColumnGhostCanceling = 0x7;
        private byte _gColumnGhostCanceling = 0x5;
        private byte _bColumnGhostCanceling = 0x3;
        private byte _vrColumnGhostCanceling = 0x7;


        /// <summary>
        /// Low-gray mode defaults pair red with V_Red (0x07) and green with blue (0x01).
        /// </summary>
        private byte _rLowGrayMode = 0x07;
        private byte _gLowGrayMode = 0x01;
        private byte _bLowGrayMode = 0x01;
        private byte _vrLowGrayMode = 0x07;

        /// <summary>
        /// Compensation defaults keep the same pairing but in the other direction: red and V_Red
        /// start at 0x01, green and blue at 0x04.
        /// </summary>
        private byte _rLowGrayCompensation = 0x01;
        private byte _gLowGrayCompensation = 0x04;
        private byte _bLowGrayCompensation = 0x04;
        private byte _vrLowGrayCompensation = 0x01;


        /// <summary>
        /// Overrides a protected hook of the base class and returns a new default instance of this
        /// concrete class rather than of ChipSUM2030ExtendProperty.
        /// </summary>
        protected override object GetRealTypeObj()
        {
            return new ChipSUM2032ExtendProperty();
        }

        /// <summary>
        /// Nothing is written when obj is null or is not a ChipSUM2032ExtendProperty; the method
        /// returns false. Otherwise it copies the sixteen values declared here and then returns the
        /// result of base.CopyTo(obj), so the inherited values are copied after these. If the base
        /// reports false, these sixteen values are already on the target.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if(null == obj)
            {
                return false;
            }

            // The is-check also accepts subclasses of ChipSUM2032ExtendProperty, and they receive
            // these values through the cast below.
            if(!(obj is ChipSUM2032ExtendProperty))
            {
                return false;
            }
            // This cast cannot throw, because the type check above has already passed.
            ChipSUM2032ExtendProperty chipSUM2032ExtendProperty = (ChipSUM2032ExtendProperty)obj;

            #region 新的属性

            // Each value goes through the target's setter, so the target raises one change
            // notification per copied value.
            chipSUM2032ExtendProperty.RColumnGhostCancelingMode = RColumnGhostCancelingMode;
            chipSUM2032ExtendProperty.GColumnGhostCancelingMode = GColumnGhostCancelingMode;
            chipSUM2032ExtendProperty.BColumnGhostCancelingMode = BColumnGhostCancelingMode;
            chipSUM2032ExtendProperty.VRColumnGhostCancelingMode = VRColumnGhostCancelingMode;
            chipSUM2032ExtendProperty.VRColumnGhostCanceling = VRColumnGhostCanceling;

            chipSUM2032ExtendProperty.RColumnGhostCanceling = RColumnGhostCanceling;
            chipSUM2032ExtendProperty.GColumnGhostCanceling = GColumnGhostCanceling;
            chipSUM2032ExtendProperty.BColumnGhostCanceling = BColumnGhostCanceling;

            chipSUM2032ExtendProperty.RLowGrayMode = RLowGrayMode;
            chipSUM2032ExtendProperty.GLowGrayMode = GLowGrayMode;
            chipSUM2032ExtendProperty.BLowGrayMode = BLowGrayMode;
            chipSUM2032ExtendProperty.VRLowGrayMode = VRLowGrayMode;


            chipSUM2032ExtendProperty.RLowGrayCompensation = RLowGrayCompensation;
            chipSUM2032ExtendProperty.GLowGrayCompensation = GLowGrayCompensation;
            chipSUM2032ExtendProperty.BLowGrayCompensation = BLowGrayCompensation;
            chipSUM2032ExtendProperty.VRLowGrayCompensation = VRLowGrayCompensation;


            #endregion 新的
            return base.CopyTo(obj);

        }

        /// <summary>
        /// Builds a default instance and fills it with CopyTo. It returns null instead of a partly
        /// filled object when CopyTo reports false, so callers must check for null and cast the
        /// object result.
        /// </summary>
        public override object Clone()
        {
            ChipSUM2032ExtendProperty chipSUM2032ExtendProperty = new ChipSUM2032ExtendProperty();

            if(CopyTo(chipSUM2032ExtendProperty))
            {
                return chipSUM2032ExtendProperty;
            }
            return null;
        }
    }

    /// <summary>
    /// RT5924芯片拓展信息
    /// </summary>
    public class ChipRT5924ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 红LOWASH区间调节
        /// </summary>
        public byte RLowAshRange
        {
            // These RT5924 setters only store the value and raise no notification, so listeners
            // are not told when any of the eight values changes.
            get { return _rLowAshRange; }
            set
            {
                _rLowAshRange = value;
            }
        }

        /// <summary>
        /// 绿LOWASH区间调节
        /// </summary>
        public byte GLowAshRange
        {
            get { return _gLowAshRange; }
            set
            {
                _gLowAshRange = value;
            }
        }

        /// <summary>
        /// 蓝LOWASH区间调节
        /// </summary>
        public byte BLowAshRange
        {
            get { return _bLowAshRange; }
            set
            {
                _bLowAshRange = value;
            }
        }

        /// <summary>
        /// V_RED LOWASH区间调节
        /// </summary>
        public byte VRLowAshRange
        {
            get { return _vRLowAshRange; }
            set
            {
                _vRLowAshRange = value;
            }
        }

        /// <summary>
        /// 红色预充启动
        /// </summary>
        public bool RPrechargeFun
        {
            get { return _rPrechargeFun; }
            set
            {
                _rPrechargeFun = value;
            }
        }

        /// <summary>
        /// 绿色预充启动
        /// </summary>
        public bool GPrechargeFun
        {
            get { return _gPrechargeFun; }
            set
            {
                _gPrechargeFun = value;
            }
        }

        /// <summary>
        /// 蓝色预充启动
        /// </summary>
        public bool BPrechargeFun
        {
            get { return _bPrechargeFun; }
            set
            {
                _bPrechargeFun = value;
            }
        }

        /// <summary>
        /// V_Red预充启动
        /// </summary>
        public bool VRPrechargeFun
        {
            get { return _vRPrechargeFun; }
            set
            {
                _vRPrechargeFun = value;
            }
        }

        /// <summary>
        /// Every channel starts with a LOWASH range of 4 and with precharge enabled.
        /// </summary>
        private byte _rLowAshRange = 4;
        private byte _gLowAshRange = 4;
        private byte _bLowAshRange = 4;
        private byte _vRLowAshRange = 4;

        private bool _rPrechargeFun = true;
        private bool _gPrechargeFun = true;
        private bool _bPrechargeFun = true;
        private bool _vRPrechargeFun = true;

        /// <summary>
        /// Copies the four range bytes and the four precharge flags, then returns true. It does not
        /// call base.CopyTo, so this method leaves any values held in ChipBaseExtendPropey
        /// unchanged on the target. A null target or one that is not an RT5924 object returns false
        /// with nothing written.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if(null == obj)
            {
                return false;
            }

            if(!(obj is ChipRT5924ExtendProperty))
            {
                return false;
            }

            ChipRT5924ExtendProperty extendProperty = (ChipRT5924ExtendProperty)obj;

            extendProperty.BLowAshRange = BLowAshRange;
            extendProperty.BPrechargeFun = BPrechargeFun;
            extendProperty.RLowAshRange = RLowAshRange;
            extendProperty.RPrechargeFun = RPrechargeFun;
            extendProperty.GLowAshRange = GLowAshRange;
            extendProperty.GPrechargeFun = GPrechargeFun;
            extendProperty.VRLowAshRange = VRLowAshRange;
            extendProperty.VRPrechargeFun = VRPrechargeFun;
            return true;
        }

        /// <summary>
        /// A new ChipRT5924ExtendProperty always passes the type check in CopyTo above, so this
        /// returns the filled copy rather than null.
        /// </summary>
        public override object Clone()
        {
            ChipRT5924ExtendProperty extendProperty = new ChipRT5924ExtendProperty();

            if(CopyTo(extendProperty))
            {
                return extendProperty;
            }
            return null;
        }
    }

    /// <summary>
    /// 16159芯片拓展信息
    /// </summary>
    public class Chip16159ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 先优化下一灰度
        /// </summary>
        public byte EliminateAfterLowGrade
        {
            // Each of the four 16159 values is stored as an unchecked byte and raises a
            // notification under its own name on every assignment.
            get { return _eliminateAfterLowGrade; }
            set
            {
                _eliminateAfterLowGrade = value;

                NotifyPropertyChanged("EliminateAfterLowGrade");
            }
        }

        /// <summary>
        /// dim补偿
        /// </summary>
        public byte DimCompensation
        {
            get { return _dimCompensation; }
            set
            {
                _dimCompensation = value;

                NotifyPropertyChanged("DimCompensation");
            }
        }

        /// <summary>
        /// 低灰改善强度1
        /// </summary>
        public byte LowAshImprovement1
        {
            get { return _lowAshImprovement1; }
            set
            {
                _lowAshImprovement1 = value;

                NotifyPropertyChanged("LowAshImprovement1");
            }
        }

        /// <summary>
        /// 低灰改善强度2
        /// </summary>
        public byte LowAshImprovement2
        {
            get { return _lowAshImprovement2; }
            set
            {
                _lowAshImprovement2 = value;

                NotifyPropertyChanged("LowAshImprovement2");
            }
        }

        /// <summary>
        /// A new instance starts from these defaults: EliminateAfterLowGrade 0x7, DimCompensation
        /// 0x1, LowAshImprovement1 0x0 and LowAshImprovement2 0x3. This includes each channel
        /// object that Chip16159RGBExtendProperty creates.
        /// </summary>
        private byte _eliminateAfterLowGrade = 0x7;
        private byte _dimCompensation = 0x1;
        private byte _lowAshImprovement1 = 0x0;
        private byte _lowAshImprovement2 = 0x3;

        /// <summary>
        /// Copies the four values and then returns base.CopyTo(obj). A per-channel copy made from
        /// Chip16159RGBExtendProperty therefore succeeds only if the base class also accepts the
        /// target.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if(null == obj)
            {
                return false;
            }

            if(!(obj is Chip16159ExtendProperty))
            {
                return false;
            }

            Chip16159ExtendProperty extendProperty = (Chip16159ExtendProperty)obj;

            extendProperty.EliminateAfterLowGrade = EliminateAfterLowGrade;
            extendProperty.DimCompensation = DimCompensation;
            extendProperty.LowAshImprovement1 = LowAshImprovement1;
            extendProperty.LowAshImprovement2 = LowAshImprovement2;

            return base.CopyTo(obj);
        }

        /// <summary>
        /// Returns null if CopyTo, including its base-class part, reports false.
        /// </summary>
        public override object Clone()
        {
            Chip16159ExtendProperty extendProperty = new Chip16159ExtendProperty();

            if(CopyTo(extendProperty))
            {
                return extendProperty;
            }
            return null;
        }
    }

    /// <summary>
    /// 16159拓展信息with RGB
    /// </summary>
    public class Chip16159RGBExtendProperty : CustomRegExtendPropertyBase
    {
        /// <summary>
        /// The open-test switch starts off, with a gray level of 0.
        /// </summary>
        private bool _isOpenTest = false;
        private byte _openTestGrade = 0;
        //减2026要求
        private ushort _redRegValueConfigFirst = 0x7F39;
        private ushort _greenRegValueConfigFirst = 0x7F39;
        private ushort _blueRegValueConfigFirst = 0x7F39;
        private ushort _vRedRegValueConfigFirst = 0x7F39;

        /// <summary>
        /// In this second register group, red and V_Red default to 0xF401 and green and blue to
        /// 0xE401. In the first group every channel defaults to 0x7F39, and in the third group to
        /// 0x7900.
        /// </summary>
        private ushort _redRegValueConfigSecond = 0xF401;
        private ushort _greenRegValueConfigSecond = 0xE401;
        private ushort _blueRegValueConfigSecond = 0xE401;
        private ushort _vRedRegValueConfigSecond = 0xF401;

        private ushort _redRegValueConfigThird = 0x7900;
        private ushort _greenRegValueConfigThird = 0x7900;
        private ushort _blueRegValueConfigThird = 0x7900;
        private ushort _vRedRegValueConfigThird = 0x7900;

        /// <summary>
        /// Public fields, each holding its own Chip16159ExtendProperty with that type's defaults.
        /// CopyTo writes into the target's existing channel objects instead of replacing them, so a
        /// target whose channel field was set to null makes that channel's CopyTo return false.
        /// </summary>
        public Chip16159ExtendProperty RedProperty = new Chip16159ExtendProperty();
        public Chip16159ExtendProperty GreenProperty = new Chip16159ExtendProperty();
        public Chip16159ExtendProperty BlueProperty = new Chip16159ExtendProperty();
        public Chip16159ExtendProperty VRedProperty = new Chip16159ExtendProperty();
        
        /// <summary>
        /// Sets IsAdvancedMode through the inherited setter. This class therefore starts in
        /// advanced mode, while the base default is false, and that setter's notification fires
        /// during construction.
        /// </summary>
        public Chip16159RGBExtendProperty()
        {
            IsAdvancedMode = true;
        }

        /// <summary>
        /// #新增针对16159配置开路的属性
        /// </summary>
        public bool IsOpenTest
        {
            get
            {
                return _isOpenTest;
            }

            set
            {
                // Stores the flag and notifies on every assignment, including repeated ones.
                _isOpenTest = value;
                NotifyPropertyChanged("IsOpenTest");
            }
        }
        /// <summary>
        /// #新增针对16159配置开路的属性 灰阶
        /// </summary>
        public byte OpenTestGrade
        {
            // The gray level is stored as a full byte with no range check.
            get
            {
                return _openTestGrade;
            }

            set
            {
                _openTestGrade = value;

                NotifyPropertyChanged("OpenTestGrade");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置1(0xAE)
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            // These twelve per-channel register values are kept separately from the inherited
            // single RegValueConfigFirst, Second and Third, and nothing in this class connects the
            // two sets.
            get
            {
                return _redRegValueConfigFirst;
            }

            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置1(0xAE)
        /// </summary>
        public ushort GreenRegValueConfigFirst
        {
            get
            {
                return _greenRegValueConfigFirst;
            }

            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置1(0xAE)
        /// </summary>
        public ushort BlueRegValueConfigFirst
        {
            get
            {
                return _blueRegValueConfigFirst;
            }

            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置1(0xAE)
        /// </summary>
        public ushort VRedRegValueConfigFirst
        {
            get
            {
                return _vRedRegValueConfigFirst;
            }

            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置2(0xD1)
        /// </summary>
        public ushort RedRegValueConfigSecond
        {
            get
            {
                return _redRegValueConfigSecond;
            }

            set
            {
                _redRegValueConfigSecond = value;
                NotifyPropertyChanged("RedRegValueConfigSecond");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置2(0xD1)
        /// </summary>
        public ushort GreenRegValueConfigSecond
        {
            get
            {
                return _greenRegValueConfigSecond;
            }

            set
            {
                _greenRegValueConfigSecond = value;
                NotifyPropertyChanged("GreenRegValueConfigSecond");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置2(0xD1)
        /// </summary>
        public ushort BlueRegValueConfigSecond
        {
            get
            {
                return _blueRegValueConfigSecond;
            }

            set
            {
                _blueRegValueConfigSecond = value;
                NotifyPropertyChanged("BlueRegValueConfigSecond");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置2(0xD1)
        /// </summary>
        public ushort VRedRegValueConfigSecond
        {
            get
            {
                return _vRedRegValueConfigSecond;
            }

            set
            {
                _vRedRegValueConfigSecond = value;
                NotifyPropertyChanged("VRedRegValueConfigSecond");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置3(0xy9)
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            get
            {
                return _redRegValueConfigThird;
            }

            set
            {
                _redRegValueConfigThird = value;
                NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置3(0xy9)
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get
            {
                return _greenRegValueConfigThird;
            }

            set
            {
                _greenRegValueConfigThird = value;
                NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置3(0xy9)
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get
            {
                return _blueRegValueConfigThird;
            }

            set
            {
                _blueRegValueConfigThird = value;
                NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置3(0xy9)
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get
            {
                return _vRedRegValueConfigThird;
            }

            set
            {
                _vRedRegValueConfigThird = value;
                NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }
        /// <summary>
        /// A null target or one of the wrong type returns false. Otherwise the four channel objects
        /// are copied in red, green, blue, V_Red order, and the method returns false at the first
        /// channel that fails. Channels copied before that point stay written, and none of the
        /// shared values are copied. Only when all four channels succeed does it copy the
        /// advanced-mode flag, the open-test settings and the twelve register values, and then
        /// return true. base.CopyTo is not called, so the inherited RegValueConfigFirst, Second and
        /// Third are not carried over by this method.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is Chip16159RGBExtendProperty))
            {
                return false;
            }

            // chipProperty_Red holds the whole target, not only its red channel. All four channels
            // and the shared values below are written through it.
            Chip16159RGBExtendProperty chipProperty_Red = (Chip16159RGBExtendProperty)obj;

            // Each channel copy runs Chip16159ExtendProperty.CopyTo, which also runs its base
            // CopyTo, so a false here can come from either level.
            if (!RedProperty.CopyTo(chipProperty_Red.RedProperty))
            {
                return false;
            }
            else if (!GreenProperty.CopyTo(chipProperty_Red.GreenProperty))
            {
                return false;
            }
            else if (!BlueProperty.CopyTo(chipProperty_Red.BlueProperty))
            {
                return false;
            }
            else if (!VRedProperty.CopyTo(chipProperty_Red.VRedProperty))
            {
                return false;
            }


            //#新增针对16119S配置的区域控制
            chipProperty_Red.IsAdvancedMode = this.IsAdvancedMode;

            //#新增针对16159配置开路的属性
            chipProperty_Red.IsOpenTest = this.IsOpenTest;
            //#新增针对16159测试 配置开路的灰阶
            chipProperty_Red.OpenTestGrade = this.OpenTestGrade;
            //#新增针对16119S配置的区域控制
            chipProperty_Red.RedRegValueConfigFirst = RedRegValueConfigFirst;
            // The register values are copied channel by channel, and each assignment raises its
            // own notification on the target.
            chipProperty_Red.GreenRegValueConfigFirst = GreenRegValueConfigFirst;
            chipProperty_Red.BlueRegValueConfigFirst = BlueRegValueConfigFirst;
            chipProperty_Red.VRedRegValueConfigFirst = VRedRegValueConfigFirst;

            chipProperty_Red.RedRegValueConfigSecond = RedRegValueConfigSecond;
            chipProperty_Red.GreenRegValueConfigSecond = GreenRegValueConfigSecond;
            chipProperty_Red.BlueRegValueConfigSecond = BlueRegValueConfigSecond;
            chipProperty_Red.VRedRegValueConfigSecond = VRedRegValueConfigSecond;

            chipProperty_Red.RedRegValueConfigThird = RedRegValueConfigThird;
            chipProperty_Red.GreenRegValueConfigThird = GreenRegValueConfigThird;
            chipProperty_Red.BlueRegValueConfigThird = BlueRegValueConfigThird;
            chipProperty_Red.VRedRegValueConfigThird = VRedRegValueConfigThird;



            return true;
        }

        /// <summary>
        /// The fresh instance starts with IsAdvancedMode true from the constructor, and CopyTo then
        /// overwrites that with this object's value. Null is returned if any channel copy fails.
        /// </summary>
        public override object Clone()
        {
            Chip16159RGBExtendProperty extendProperty = new Chip16159RGBExtendProperty();

            if (CopyTo(extendProperty))
            {
                return extendProperty;
            }
            return null;
        }
    }

    /// <summary>
    /// 自定义寄存器配置
    /// </summary>
    public class CustomRegExtendPropertyBase : ChipBaseExtendPropey
    {
        /// <summary>
        /// In this base class, advanced mode starts off.
        /// </summary>
        private bool _isAdvancedMode = false;

        /// <summary>
        /// #新增针对16119S配置的区域控制
        /// Advanced模式设置 true时下面3个哦爱苏生效
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }

            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// The first and second register values start at 0x0000, while the third starts at 0x7900,
        /// the same as the per-channel third-group default in Chip16159RGBExtendProperty.
        /// </summary>
        private ushort _regValueConfigFirst = 0x0000;
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置1(0xAE)
        /// </summary>
        public ushort RegValueConfigFirst
        {
            get
            {
                return _regValueConfigFirst;
            }

            set
            {
                _regValueConfigFirst = value;
                NotifyPropertyChanged("RegValueConfigFirst");
            }
        }

        private ushort _regValueConfigSecond = 0x0000;
        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置2(0xD1)
        /// </summary>
        public ushort RegValueConfigSecond
        {
            get
            {
                return _regValueConfigSecond;
            }

            set
            {
                _regValueConfigSecond = value;
                NotifyPropertyChanged("RegValueConfigSecond");
            }
        }

        private ushort _regValueConfigThird = 0x7900;

        /// <summary>
        /// #新增针对16119S配置的区域控制 正常模式下的软件寄存器配置3(0xy9)
        /// </summary>
        public ushort RegValueConfigThird
        {
            get
            {
                return _regValueConfigThird;
            }

            set
            {
                _regValueConfigThird = value;
                NotifyPropertyChanged("RegValueConfigThird");
            }
        }
        /// <summary>
        /// Copies the three register values and the advanced-mode flag onto any
        /// CustomRegExtendPropertyBase, including subclasses such as Chip16159RGBExtendProperty. It
        /// returns true without calling the ChipBaseExtendPropey version, so only null or a
        /// wrong-typed target gives false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is CustomRegExtendPropertyBase))
            {
                return false;
            }

            CustomRegExtendPropertyBase chipProperty = (CustomRegExtendPropertyBase)obj;

            // Each assignment fires its own notification on the target, so the order Second,
            // First, Third is the order listeners see.
            chipProperty.RegValueConfigSecond = this.RegValueConfigSecond;
            chipProperty.RegValueConfigFirst = this.RegValueConfigFirst;
            chipProperty.RegValueConfigThird = this.RegValueConfigThird;
            chipProperty.IsAdvancedMode = this.IsAdvancedMode;



            return true;
        }

        /// <summary>
        /// A fresh CustomRegExtendPropertyBase always passes the type check, so this returns the
        /// copy rather than null.
        /// </summary>
        public override object Clone()
        {
            CustomRegExtendPropertyBase extendProperty = new CustomRegExtendPropertyBase();

            if (CopyTo(extendProperty))
            {
                return extendProperty;
            }
            return null;
        }
    }

    /// <summary>
    /// SUM2033配置
    /// </summary>
    public class ChipSUM2033BaseExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Every SUM2033 per-channel setting starts at zero or false, so a channel object created
        /// by ChipSUM2033ExtendProperty holds no non-zero setting until one is assigned.
        /// </summary>
        private byte _compensationLevel = 0;

        /// <summary>
        /// 灰度比例
        /// </summary>
        public byte CompensationLevel
        {
            get { return _compensationLevel; }
            set
            {
                _compensationLevel = value;
                NotifyPropertyChanged("CompensationLevel");
            }
        }

        private byte _compensationMode = 0;

        /// <summary>
        /// 补偿模式
        /// </summary>
        public byte CompensationMode
        {
            get { return _compensationMode; }
            set
            {
                _compensationMode = value;
                NotifyPropertyChanged("CompensationMode");
            }
        }

        private bool _openCircuitProtection = false;

        /// <summary>
        /// 开路保护显示
        /// </summary>
        public bool OpenCircuitProtection
        {
            get { return _openCircuitProtection; }
            set
            {
                _openCircuitProtection = value;
                NotifyPropertyChanged("OpenCircuitProtection");
            }
        }

        private bool _currentWork = false;

        /// <summary>
        /// 相关工作
        /// </summary>
        public bool CurrentWork
        {
            get { return _currentWork; }
            set
            {
                _currentWork = value;
                NotifyPropertyChanged("CurrentWork");
            }
        }


        /// <summary>
        /// SystemRetainsSecond and SystemRetainsThird are int rather than byte, so they can hold
        /// negative values and values above 255, which the byte settings here cannot.
        /// </summary>
        private int _systemRetainsSecond = 0;

        /// <summary>
        /// 系统保留2 
        /// </summary>
        public int SystemRetainsSecond
        {
            get { return _systemRetainsSecond; }
            set
            {
                _systemRetainsSecond = value;
                NotifyPropertyChanged("SystemRetainsSecond");
            }
        }

        private byte _constantSettings = 0;

        /// <summary>
        /// 世上版本后才支持 恒流设置
        /// </summary>
        public byte ConstantSettings
        {
            get { return _constantSettings; }
            set
            {
                _constantSettings = value;
                NotifyPropertyChanged("ConstantSettings");
            }
        }

        private byte _currentSynchronou = 0;
        /// <summary>
        /// 世上版本后才支持 零电流同步
        /// </summary>
        public byte CurrentSynchronou
        {
            get { return _currentSynchronou; }
            set
            {
                _currentSynchronou = value;
                NotifyPropertyChanged("CurrentSynchronou");
            }
        }

        private byte _openCircuitCheck = 0;

        /// <summary>
        /// 世上版本后才支持 短路检查
        /// </summary>
        public byte OpenCircuitCheck
        {
            get { return _openCircuitCheck; }
            set
            {
                _openCircuitCheck = value;
                NotifyPropertyChanged("OpenCircuitCheck");
            }
        }

        private byte _vanishingMode = 0;

        /// <summary>
        /// 世上版本后才支持 消影模式
        /// </summary>
        public byte VanishingMode
        {
            get { return _vanishingMode; }
            set
            {
                _vanishingMode = value;
                NotifyPropertyChanged("VanishingMode");
            }
        }

        /// <summary>
        /// This backing field has no access modifier, which C# treats as private, like the others.
        /// </summary>
        byte _gclkFrequency = 0;
        public byte GCLKFrequency
        {
            get { return _gclkFrequency; }
            set
            {
                _gclkFrequency = value;
                NotifyPropertyChanged("GCLKFrequency");
            }
        }

        private int _systemRetainsThird = 0;

        /// <summary>
        /// 系统保留3 
        /// </summary>
        public int SystemRetainsThird
        {
            get { return _systemRetainsThird; }
            set
            {
                _systemRetainsThird = value;
                NotifyPropertyChanged("SystemRetainsThird");
            }
        }

        /// <summary>
        /// Copies all eleven settings and returns true. A null or wrong-typed target returns false
        /// with nothing written, and the base-class CopyTo is not called.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipSUM2033BaseExtendProperty))
            {
                return false;
            }

            ChipSUM2033BaseExtendProperty chipProperty = (ChipSUM2033BaseExtendProperty)obj;

            chipProperty.CompensationLevel = this.CompensationLevel;
            chipProperty.CompensationMode = this.CompensationMode;
            chipProperty.OpenCircuitProtection = this.OpenCircuitProtection;
            chipProperty.CurrentWork = this.CurrentWork;
            chipProperty.SystemRetainsSecond = this.SystemRetainsSecond;
            chipProperty.ConstantSettings = this.ConstantSettings;
            chipProperty.CurrentSynchronou = this.CurrentSynchronou;
            chipProperty.OpenCircuitCheck = this.OpenCircuitCheck;
            chipProperty.VanishingMode = this.VanishingMode;
            chipProperty.GCLKFrequency = this.GCLKFrequency;
            chipProperty.SystemRetainsThird = this.SystemRetainsThird;


            return true;
        }

        public override object Clone()
        {
            // Always returns the filled copy, because a fresh instance passes the type check in
            // CopyTo.
            ChipSUM2033BaseExtendProperty extendProperty = new ChipSUM2033BaseExtendProperty();

            if (CopyTo(extendProperty))
            {
                return extendProperty;
            }
            return null;
        }
    }

    /// <summary>
    /// SUM2033芯片拓展配置
    /// </summary>
    public class ChipSUM2033ExtendProperty : Chip5152ExtendProperty
    {
        /// <summary>
        /// Both flags start false. Their setters below raise no notification, unlike the other
        /// properties in this class.
        /// </summary>
        private bool _usingBright = false;
        private bool _usingSUM2033Gamma = false;

        /// <summary>
        /// 使能亮度补偿
        /// </summary>
        public bool UsingBright
        {
            get { return _usingBright; }
            set
            {
                _usingBright = value;
            }
        }

        /// <summary>
        /// 支持自动生成GAMMA
        /// </summary>
        public bool UsingSUM2033Gamma
        {
            get { return _usingSUM2033Gamma; }
            set
            {
                _usingSUM2033Gamma = value;
            }
        }

        /// <summary>
        /// Vanishing levels start at 15 for red and V_Red, 13 for green and 5 for blue.
        /// </summary>
        private byte _redvanishingRating = 15;
        private byte _greenVanishingRating = 13;
        private byte _blueVanishingRating = 5;
        private byte _vRedvanishingRating = 15;

        /// <summary>
        /// 红消影等级
        /// </summary>
        public byte RedVanishingRating
        {
            get { return _redvanishingRating; }
            set
            {
                _redvanishingRating = value;
                NotifyPropertyChanged("RedVanishingRating");
            }
        }

        /// <summary>
        /// 绿消影等级
        /// </summary>
        public byte GreenVanishingRating
        {
            get { return _greenVanishingRating; }
            set
            {
                _greenVanishingRating = value;
                NotifyPropertyChanged("GreenVanishingRating");
            }
        }

        /// <summary>
        /// 蓝消影等级
        /// </summary>
        public byte BlueVanishingRating
        {
            get { return _blueVanishingRating; }
            set
            {
                _blueVanishingRating = value;
                NotifyPropertyChanged("BlueVanishingRating");
            }
        }

        /// <summary>
        /// V_Red消影等级
        /// </summary>
        public byte VRedVanishingRating
        {
            get { return _vRedvanishingRating; }
            set
            {
                _vRedvanishingRating = value;
                NotifyPropertyChanged("VRedVanishingRating");
            }
        }

        /// <summary>
        /// Frequency doubling starts off and notifies on every assignment.
        /// </summary>
        private bool _isDoubleRate = false;

        /// <summary>
        /// 倍频
        /// </summary>
        public bool IsDoubleRate
        {
            get { return _isDoubleRate; }
            set
            {
                _isDoubleRate = value;
                NotifyPropertyChanged("IsDoubleRate");
            }
        }

        /// <summary>
        /// Every channel's third-group register value starts at 0x0000.
        /// </summary>
        private UInt16 _redRegValueConfigThird = 0x0000;
        /// <summary>
        /// #新增针对SUM2033配置的区域控制 寄存器配置3(0xy9)
        /// </summary>
        public UInt16 RedRegValueConfigThird
        {
            get
            {
                return _redRegValueConfigThird;
            }

            set
            {
                _redRegValueConfigThird = value;
                NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }

        private UInt16 _greenRegValueConfigThird = 0x0000;
        /// <summary>
        /// #新增针对SUM2033配置的区域控制 寄存器配置3(0xy9)
        /// </summary>
        public UInt16 GreenRegValueConfigThird
        {
            get
            {
                return _greenRegValueConfigThird;
            }

            set
            {
                _greenRegValueConfigThird = value;
                NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }

        private UInt16 _blueRegValueConfigThird = 0x0000;
        /// <summary>
        /// #新增针对SUM2033配置的区域控制 寄存器配置3(0xy9)
        /// </summary>
        public UInt16 BlueRegValueConfigThird
        {
            get
            {
                return _blueRegValueConfigThird;
            }

            set
            {
                _blueRegValueConfigThird = value;
                NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }

        private UInt16 _vRedRegValueConfigThird = 0x0000;

        /// <summary>
        /// #新增针对SUM2033配置的区域控制 寄存器配置3(0xy9)
        /// </summary>
        public UInt16 VRedRegValueConfigThird
        {
            get
            {
                return _vRedRegValueConfigThird;
            }

            set
            {
                _vRedRegValueConfigThird = value;
                NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }

        /// <summary>
        /// Every channel's fourth-group register value starts at 0x1C00.
        /// </summary>
        private UInt16 _redRegValueConfigFourth = 0x1C00;
        /// <summary>
        /// #新增针对SUM2033配置的区域控制 寄存器配置2(0xD1)
        /// </summary>
        public UInt16 RedRegValueConfigFourth
        {
            get
            {
                return _redRegValueConfigFourth;
            }

            set
            {
                _redRegValueConfigFourth = value;
                NotifyPropertyChanged("RedRegValueConfigFourth");
            }
        }

        private UInt16 _greenRegValueConfigFourth = 0x1C00;
        /// <summary>
        /// #新增针对SUM2033配置的区域控制 寄存器配置2(0xD1)
        /// </summary>
        public UInt16 GreenRegValueConfigFourth
        {
            get
            {
                return _greenRegValueConfigFourth;
            }

            set
            {
                _greenRegValueConfigFourth = value;
                NotifyPropertyChanged("GreenRegValueConfigFourth");
            }
        }

        private UInt16 _blueRegValueConfigFourth = 0x1C00;

        /// <summary>
        /// #新增针对SUM2033配置的区域控制 寄存器配置2(0xD1)
        /// </summary>
        public UInt16 BlueRegValueConfigFourth
        {
            get
            {
                return _blueRegValueConfigFourth;
            }

            set
            {
                _blueRegValueConfigFourth = value;
                NotifyPropertyChanged("BlueRegValueConfigFourth");
            }
        }

        private UInt16 _vRedRegValueConfigFourth = 0x1C00;
        /// <summary>
        /// #新增针对SUM2033配置的区域控制 寄存器配置2(0xD1)
        /// </summary>
        public UInt16 VRedRegValueConfigFourth
        {
            get
            {
                return _vRedRegValueConfigFourth;
            }

            set
            {
                _vRedRegValueConfigFourth = value;
                NotifyPropertyChanged("VRedRegValueConfigFourth");
            }
        }


        /// <summary>
        /// Four separate ChipSUM2033BaseExtendProperty objects, one per channel. CopyTo fills the
        /// target's existing ones, so a null channel field on the target makes that channel's copy
        /// return false.
        /// </summary>
        public ChipSUM2033BaseExtendProperty RedProperty = new ChipSUM2033BaseExtendProperty();
        public ChipSUM2033BaseExtendProperty GreenProperty = new ChipSUM2033BaseExtendProperty();
        public ChipSUM2033BaseExtendProperty BlueProperty = new ChipSUM2033BaseExtendProperty();
        public ChipSUM2033BaseExtendProperty VRedProperty = new ChipSUM2033BaseExtendProperty();

        /// <summary>
        /// A null or wrong-typed target returns false. Unlike Chip16159RGBExtendProperty.CopyTo,
        /// this tries all four channel copies even when one fails, and then always copies the
        /// vanishing levels, the eight register values and the three flags. It finishes with
        /// base.CopyTo, so the Chip5152ExtendProperty values are written last.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipSUM2033ExtendProperty))
            {
                return false;
            }
            bool copyRes = true;
            ChipSUM2033ExtendProperty chipProperty_Red = (ChipSUM2033ExtendProperty)obj;
            // Each channel copy uses ChipSUM2033BaseExtendProperty.CopyTo, which writes eleven
            // settings and only fails for a null target.
            if (!RedProperty.CopyTo(chipProperty_Red.RedProperty))
            {
                copyRes = false;
            }
            if (!GreenProperty.CopyTo(chipProperty_Red.GreenProperty))
            {
                copyRes = false;
            }
            if (!BlueProperty.CopyTo(chipProperty_Red.BlueProperty))
            {
                copyRes = false;
            }
            if (!VRedProperty.CopyTo(chipProperty_Red.VRedProperty))
            {
                copyRes = false;
            }

            chipProperty_Red.RedVanishingRating = this.RedVanishingRating;
            chipProperty_Red.GreenVanishingRating = this.GreenVanishingRating;
            chipProperty_Red.BlueVanishingRating = this.BlueVanishingRating;
            chipProperty_Red.VRedVanishingRating = this.VRedVanishingRating;

                      

            chipProperty_Red.RedRegValueConfigThird = RedRegValueConfigThird;
            chipProperty_Red.GreenRegValueConfigThird = GreenRegValueConfigThird;
            chipProperty_Red.BlueRegValueConfigThird = BlueRegValueConfigThird;
            chipProperty_Red.VRedRegValueConfigThird = VRedRegValueConfigThird;

            chipProperty_Red.RedRegValueConfigFourth = RedRegValueConfigFourth;
            chipProperty_Red.GreenRegValueConfigFourth = GreenRegValueConfigFourth;
            chipProperty_Red.BlueRegValueConfigFourth = BlueRegValueConfigFourth;
            chipProperty_Red.VRedRegValueConfigFourth = VRedRegValueConfigFourth;
            // IsDoubleRate raises a notification on the target. UsingSUM2033Gamma and UsingBright
            // are copied with no notification, because their setters raise none.
            chipProperty_Red.IsDoubleRate = this.IsDoubleRate;
            chipProperty_Red.UsingSUM2033Gamma = this.UsingSUM2033Gamma;
            chipProperty_Red.UsingBright = this.UsingBright;


            copyRes = base.CopyTo(obj);
            return copyRes;
        }

        /// <summary>
        /// Returns null instead of a partly filled object when CopyTo reports false.
        /// </summary>
        public override object Clone()
        {
            ChipSUM2033ExtendProperty extendProperty = new ChipSUM2033ExtendProperty();

            if (CopyTo(extendProperty))
            {
                return extendProperty;
            }
            return null;
        }
    }

}
