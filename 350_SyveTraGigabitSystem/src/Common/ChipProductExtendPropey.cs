/*
 * Models the extended register settings of several LED driver chip types as objects whose property
 * setters store a value and then call NotifyPropertyChanged with the property's name. Two shapes
 * recur. Single-channel types hold scalar settings. Aggregate types own four channel objects, Red,
 * Green, Blue and VRed, which are created when the aggregate is constructed. CopyTo is the core
 * operation: it returns false for a null or mismatched target, otherwise writes every setting into
 * the target through its setters, and the aggregates call each channel's CopyTo in turn. Clone
 * builds a fresh object, fills it with CopyTo and returns null if that copy reports failure, so
 * callers of Clone must be ready for null.
 */
using System;
using Nova.Xml.Serialization.XmlSerializableObject;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Aggregate of four Chip5155ExtendProperty channels with no settings of its own, so copying
    /// and cloning it means copying each channel.
    /// </summary>
    public class Chip5155RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// Each channel object is created with the aggregate and sits in a public, replaceable
        /// field. CopyTo writes into the target's existing channel objects rather than replacing
        /// them, so a target channel set to null makes that channel's CopyTo return false, while a
        /// null channel on this side throws NullReferenceException.
        /// </summary>
        public Chip5155ExtendProperty RedProperty = new Chip5155ExtendProperty();
        public Chip5155ExtendProperty GreenProperty = new Chip5155ExtendProperty();
        public Chip5155ExtendProperty BlueProperty = new Chip5155ExtendProperty();
        public Chip5155ExtendProperty VRedProperty = new Chip5155ExtendProperty();

        /// <summary>
        /// Returns false and leaves the target untouched when it is null or not a
        /// Chip5155RGBVExtendPropey; an instance of a derived class passes the is test and is
        /// accepted.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip5155RGBVExtendPropey))
            {
                return false;
            }

            Chip5155RGBVExtendPropey chipProperty = (Chip5155RGBVExtendPropey)obj;

            // ret starts true and can only change to false, and there is no early return, so a
            // failing channel does not stop the later ones. Example: if Green fails, Red, Blue and
            // VRed are still written and the method returns false.
            bool ret = true;

            if (!RedProperty.CopyTo(chipProperty.RedProperty))
            {
                ret = false;
            }

            if (!GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                ret = false;
            }

            if (!BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                ret = false;
            }
            if (!VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Fills a new, empty instance through CopyTo; whether a copy succeeds depends on the
        /// channels' CopyTo, which in turn depends on the Chip5153ExtendProperty base copy.
        /// </summary>
        public override object Clone()
        {
            Chip5155RGBVExtendPropey clone = new Chip5155RGBVExtendPropey();

            if(CopyTo(clone))
            {
                return clone;
            }

            // A partly filled clone is discarded here instead of being returned.
            return null;
        }
    }

    /// <summary>
    /// One colour channel of the 5155 aggregate: adds two settings to those inherited from
    /// Chip5153ExtendProperty and chains to that base class when copying.
    /// </summary>
    public class Chip5155ExtendProperty : Chip5153ExtendProperty
    {
        private bool _optimizationEnable = false;

        public bool OptimizationEnable
        {
            set
            {
                // Like every setter in this file, it stores the value unconditionally and then
                // notifies, so assigning the same value again still raises a notification. The
                // notification carries a string literal, so renaming the property means changing
                // this string too.
                _optimizationEnable = value;
                NotifyPropertyChanged("OptimizationEnable");
            }
            get { return _optimizationEnable; }
        }

        /// <summary>
        /// Byte setting with no range check; any value from 0 to 255 is stored as given.
        /// </summary>
        private byte _gammaPresetType = 0;

        public byte GammaPresetType
        {
            set
            {
                _gammaPresetType = value;
                NotifyPropertyChanged("GammaPresetType");
            }
            get { return _gammaPresetType; }
        }

        /// <summary>
        /// Runs only the base constructor; the two fields above keep their initial values, false
        /// and 0.
        /// </summary>
        public Chip5155ExtendProperty()
            : base()
        { 
        
        }

        /// <summary>
        /// Copies the two settings declared here, then passes the same target to the
        /// Chip5153ExtendProperty CopyTo so the inherited settings are copied as well; the overall
        /// result is whatever that base call returns.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip5155ExtendProperty))
            {
                return false;
            }

            Chip5155ExtendProperty chipProperty = (Chip5155ExtendProperty)obj;

            // These writes happen before the base copy, so even when the base call reports false
            // the target already holds the new OptimizationEnable and GammaPresetType values.
            chipProperty.OptimizationEnable = this.OptimizationEnable;
            chipProperty.GammaPresetType = this.GammaPresetType;

            return base.CopyTo(obj);
        }

        /// <summary>
        /// Creates a new channel object and copies into it; returns null only when the chained base
        /// copy reports failure.
        /// </summary>
        public override object Clone()
        {
            Chip5155ExtendProperty clone = new Chip5155ExtendProperty();

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
    }

    /// <summary>
    /// ChipMY9862RGBExtendProperty 更改对象的副本
    /// </summary>
    public class ChipMY9862RGBExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Channel objects of type ChipMY9862ExtendProperty. The CopyTo below calls their CopyTo,
        /// so the aggregate's result depends entirely on what that type reports.
        /// </summary>
        public ChipMY9862ExtendProperty RedProperty = new ChipMY9862ExtendProperty();
        public ChipMY9862ExtendProperty GreenProperty = new ChipMY9862ExtendProperty();
        public ChipMY9862ExtendProperty BlueProperty = new ChipMY9862ExtendProperty();
        public ChipMY9862ExtendProperty VRedProperty = new ChipMY9862ExtendProperty();
        /// <summary>
        /// Same pattern as the other aggregates: a null or wrongly typed target gives false,
        /// otherwise all four channels are copied and any single failure turns the result to false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMY9862RGBExtendProperty))
            {
                return false;
            }

            ChipMY9862RGBExtendProperty chipProperty = (ChipMY9862RGBExtendProperty)obj;

            bool ret = true;

            if (!RedProperty.CopyTo(chipProperty.RedProperty))
            {
                ret = false;
            }

            if (!GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                ret = false;
            }

            if (!BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                ret = false;
            }

            if (!VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                ret = false;
            }

            return ret;

        }
        /// <summary>
        /// Copies into a new ChipMY9862RGBExtendProperty and returns it, or returns null when any
        /// channel copy reported false.
        /// </summary>
        public override object Clone()
        {
            ChipMY9862RGBExtendProperty clone = new ChipMY9862RGBExtendProperty();

            if (this.CopyTo(clone))
            {
                return clone;
            }

            return null;
        }

    }

    /// <summary>
    /// Adds no members: the four channel fields, CopyTo and Clone all come from
    /// ChipMY9862RGBExtendProperty. Because that CopyTo tests its target with is, an instance of
    /// this type can be copied into, or from, a plain ChipMY9862RGBExtendProperty.
    /// </summary>
    public class ChipMY9862ARGBExtendProperty : ChipMY9862RGBExtendProperty
    {
    }

    /// <summary>
    /// Aggregate of four ChipMBI5038ExtendProperty channels with no settings of its own.
    /// </summary>
    public class ChipMBI5038RGBExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Channel objects created with the aggregate. Since ChipMBI5038ExtendProperty.CopyTo
        /// returns true for any non-null target of its type, the aggregate copy fails only when a
        /// target channel is null or of another type.
        /// </summary>
        public ChipMBI5038ExtendProperty RedProperty = new ChipMBI5038ExtendProperty();
        public ChipMBI5038ExtendProperty GreenProperty = new ChipMBI5038ExtendProperty();
        public ChipMBI5038ExtendProperty BlueProperty = new ChipMBI5038ExtendProperty();
        public ChipMBI5038ExtendProperty VRedProperty = new ChipMBI5038ExtendProperty();

        /// <summary>
        /// Copies Red, Green, Blue and VRed in that order without stopping early; the result is
        /// false if any of the four reported false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI5038RGBExtendProperty))
            {
                return false;
            }

            ChipMBI5038RGBExtendProperty chipProperty = (ChipMBI5038RGBExtendProperty)obj;

            bool ret = true;

            if (!RedProperty.CopyTo(chipProperty.RedProperty))
            {
                ret = false;
            }

            if (!GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                ret = false;
            }

            if (!BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                ret = false;
            }
            if (!VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// With the default channel objects every channel copy into a fresh instance succeeds, so
        /// this normally returns the filled clone.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5038RGBExtendProperty clone = new ChipMBI5038RGBExtendProperty();

            if(this.CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
    }

    /// <summary>
    /// Single channel of the MBI5038 chip with four settings. Its CopyTo does not call a base-class
    /// CopyTo, so only these four values travel to the target.
    /// </summary>
    public class ChipMBI5038ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// false maps to the 0 (400KHz, default) state in the summary below, true to the 1 state.
        /// </summary>
        private bool _switchSpeed = false;

        /// <summary>
        /// (SWITCH.SPEED)
        /// 0：400KHz下工作（默认值）
        /// 1：1.2MHz下工作（开机先设置，再发数据锁存）
        /// </summary>
        public bool SwitchSpeed
        {
            set
            {
                _switchSpeed = value;
                NotifyPropertyChanged("SwitchSpeed");
            }
            get { return _switchSpeed; }
        }

        /// <summary>
        /// Holds a two-bit current code in a byte. The setter accepts any byte, so only 0 to 3
        /// match the documented selections; for example 2, binary 10, selects 12 mA.
        /// </summary>
        private byte _currentSelection = 0;

        /// <summary>
        /// 输出电流选择位(SOURCEIREG=False)
        /// Value
        /// 00=8ma 
        /// 01=10ma 
        /// 10=12ma 
        /// 11=15ma
        /// </summary>
        public byte CurrentSelection
        {
            set
            {
                _currentSelection = value;
                NotifyPropertyChanged("CurrentSelection");
            }
            get { return _currentSelection; }
        }

        /// <summary>
        /// false is the working mode and true the automatic shutdown mode, so a new object starts
        /// in working mode.
        /// </summary>
        private bool _powerMode = false;

        /// <summary>
        /// (POWERMODE)
        /// 0	工作模式
        /// 1	自动关断模式
        /// </summary>
        public bool PowerMode
        {
            set
            {
                _powerMode = value;
                NotifyPropertyChanged("PowerMode");
            }
            get { return _powerMode; }
        }

        /// <summary>
        /// Defaults to true, unlike the other three settings of this class, so a new instance
        /// starts with thermal shutdown on.
        /// </summary>
        private bool _thermalShutdown = true;

        /// <summary>
        /// (THERMAL.SDN)
        /// 0 温度保护恢复
        /// 1 温度保护关断（默认）
        /// </summary>
        public bool ThermalShutdown
        {
            set
            {
                _thermalShutdown = value;
                NotifyPropertyChanged("ThermalShutdown");
            }
            get { return _thermalShutdown; }
        }

        /// <summary>
        /// Copies all four settings and returns true for any non-null ChipMBI5038ExtendProperty
        /// target, including instances of derived types.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI5038ExtendProperty))
            {
                return false;
            }

            ChipMBI5038ExtendProperty chipProperty = (ChipMBI5038ExtendProperty)obj;

            chipProperty.SwitchSpeed = this.SwitchSpeed;
            chipProperty.CurrentSelection = this.CurrentSelection;
            chipProperty.PowerMode = this.PowerMode;
            chipProperty.ThermalShutdown = this.ThermalShutdown;

            return true;
        }

        /// <summary>
        /// A fresh instance of this type always passes the checks in CopyTo, so this Clone never
        /// takes the null path.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5038ExtendProperty clone = new ChipMBI5038ExtendProperty();

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
    }

    /// <summary>
    /// Single channel of the MY9263 chip holding seven on/off switches and one byte-sized LED type
    /// code, all copied together by CopyTo.
    /// </summary>
    public class ChipMY9263ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Defaults to false; the meaning of each state is defined by the code that writes it to
        /// the chip.
        /// </summary>
        private bool _modeSelecte = false;

        public bool ModeSelecte    //Mode Selecte
        {
            set
            {
                _modeSelecte = value;
                NotifyPropertyChanged("ModeSelecte");
            }
            get
            {
                return _modeSelecte;
            }
        }

        private bool _powerSavingMode = false;

        public bool PowerSavingMode //MY9263省电模式
        {
            set
            {
                _powerSavingMode = value;
                NotifyPropertyChanged("PowerSavingMode");
            }
            get
            {
                return _powerSavingMode;
            }
        }

        private bool _gclkMonitor = false;

        public bool GclkMonitor //Gclk_Monitor
        {
            set
            {
                _gclkMonitor = value;
                NotifyPropertyChanged("GclkMonitor");
            }
            get
            {
                return _gclkMonitor;
            }
        }

        /// <summary>
        /// Defaults to true, so a new object selects the enable APDM/PWM side of bit rc[34] rather
        /// than soft reset.
        /// </summary>
        private bool _enResetAPDMOrPWM = true;
        /// <summary>
        /// MY9263 rc[34]
        /// 0:soft reset
        /// 1:enable APDM/PWM
        /// </summary>
        public bool EnResetAPDMOrPWM
        {
            set
            {
                _enResetAPDMOrPWM = value;
                NotifyPropertyChanged("EnResetAPDMOrPWM");
            }
            get
            {
                return _enResetAPDMOrPWM;
            }
        }

        /// <summary>
        /// One of two switches in this class that default to true, together with EnResetAPDMOrPWM;
        /// all other switches start false.
        /// </summary>
        private bool _enManualSyc = true;

        public bool EnManualSyc     //Manual Synchronou
        {
            set
            {
                _enManualSyc = value;
                NotifyPropertyChanged("EnManualSyc");
            }
            get
            {
                return _enManualSyc;
            }
        }


        /// <summary>
        /// Defaults to false and is stored with no further checks.
        /// </summary>
        private bool _gclkPrivider = false;

        public bool GclkPrivider        //GCLK Prrivider
        {
            set
            {
                _gclkPrivider = value;
                NotifyPropertyChanged("GclkPrivider");
            }
            get
            {
                return _gclkPrivider;
            }
        }

        private bool _enAutoCloseChannel = false;   //chip的好多属性是应该在chip中定义，chip头文件是给芯片厂商用的

        public bool EnAutoCloseChannel
        {
            set
            {
                _enAutoCloseChannel = value;
                NotifyPropertyChanged("EnAutoCloseChannel");
            }
            get
            {
                return _enAutoCloseChannel;
            }
        }

        /// <summary>
        /// Byte code with no range check; 0 is the starting value.
        /// </summary>
        private byte _ledThreadType = 0;

        public byte LedThreadType       //LeD灯类型
        {
            set
            {
                _ledThreadType = value;
                NotifyPropertyChanged("LedThreadType");
            }
            get
            {
                return _ledThreadType;
            }
        }

        /// <summary>
        /// Copies all eight settings in an order different from their declaration. Each assignment
        /// is independent, so the order affects only the sequence of change notifications raised by
        /// the target.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMY9263ExtendProperty))
            {
                return false;
            }

            ChipMY9263ExtendProperty chipProperty = (ChipMY9263ExtendProperty)obj;

            chipProperty.ModeSelecte = this.ModeSelecte;

            chipProperty.PowerSavingMode = this.PowerSavingMode;

            chipProperty.GclkPrivider = this.GclkPrivider;

            chipProperty.GclkMonitor = this.GclkMonitor;

            chipProperty.EnResetAPDMOrPWM = this.EnResetAPDMOrPWM;

            chipProperty.EnManualSyc = this.EnManualSyc;

            chipProperty.EnAutoCloseChannel = this.EnAutoCloseChannel;

            chipProperty.LedThreadType = this.LedThreadType;

            return true;
        }

        /// <summary>
        /// CopyTo succeeds for any fresh instance of this type, so the returned clone is never
        /// null.
        /// </summary>
        public override object Clone()
        {
            ChipMY9263ExtendProperty clone = new ChipMY9263ExtendProperty();

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
    }

    /// <summary>
    /// 公版新添的IC
    /// 包括芯片MBI5043扩展属性
    /// 芯片栏显示包括
    /// 通用参数芯片选择
    /// 芯片MBI5043
    /// 芯片MBI5043A
    /// 若后续需要特殊化添加参数
    /// </summary>
    public class Chip5043RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// Channel objects of type ChipMBI5043ExtendProperty, created with the aggregate. A null
        /// target channel makes that channel's copy return false, while a null channel here throws
        /// NullReferenceException.
        /// </summary>
        public ChipMBI5043ExtendProperty RedProperty = new ChipMBI5043ExtendProperty();
        public ChipMBI5043ExtendProperty GreenProperty = new ChipMBI5043ExtendProperty();
        public ChipMBI5043ExtendProperty BlueProperty = new ChipMBI5043ExtendProperty();
        public ChipMBI5043ExtendProperty VRedProperty = new ChipMBI5043ExtendProperty();

        /// <summary>
        /// Rejects a null or non-Chip5043RGBVExtendPropey target, then copies each of the four
        /// channels, keeping the loop-free pattern where one failure does not stop the rest.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip5043RGBVExtendPropey))
            {
                return false;
            }

            Chip5043RGBVExtendPropey chipProperty = (Chip5043RGBVExtendPropey)obj;

            bool ret = true;

            if (!RedProperty.CopyTo(chipProperty.RedProperty))
            {
                ret = false;
            }

            if (!GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                ret = false;
            }

            if (!BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                ret = false;
            }
            if (!VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// With default channel objects every channel copy succeeds, so null comes back only if a
        /// channel field has been replaced by an object whose copy fails.
        /// </summary>
        public override object Clone()
        {
            Chip5043RGBVExtendPropey clone = new Chip5043RGBVExtendPropey();

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
    }

    /// <summary>
    /// Single channel of the MBI5043 chip with three byte settings and two switches. Its Clone
    /// builds the new object through the virtual GetRealTypeObj so that derived classes can produce
    /// their own type.
    /// </summary>
    public class ChipMBI5043ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Byte setting with no range check; starts at 0 like the other byte settings of this
        /// class.
        /// </summary>
        private byte _gclkShift = 0;
        public byte GCLKShift
        {
            set
            {
                _gclkShift = value;
                NotifyPropertyChanged("GCLKShift");
            }
            get
            {
                return _gclkShift;
            }
        }

        private byte _selectChargeMode = 0;
        public byte SelectChargeMode
        {
            set
            {
                _selectChargeMode = value;
                NotifyPropertyChanged("SelectChargeMode");
            }
            get
            {
                return _selectChargeMode;
            }
        }

        private byte _colorShiftCompensation = 0;
        public byte ColorShiftCompensation
        {
            set
            {
                _colorShiftCompensation = value;
                NotifyPropertyChanged("ColorShiftCompensation");
            }
            get
            {
                return _colorShiftCompensation;
            }
        }

        private bool _gclkRising = false;
        public bool GCLKRising
        {
            set
            {
                _gclkRising = value;
                NotifyPropertyChanged("GCLKRising");
            }
            get
            {
                return _gclkRising;
            }
        }

        private bool _enableCharge = false;
        public bool EnableCharge
        {
            set
            {
                _enableCharge = value;
                NotifyPropertyChanged("EnableCharge");
            }
            get
            {
                return _enableCharge;
            }
        }

        /// <summary>
        /// Copies all five settings and returns true for any non-null ChipMBI5043ExtendProperty
        /// target. A derived class that adds settings has to override CopyTo to carry them over.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            if(!(obj is ChipMBI5043ExtendProperty))
            {
                return false;
            }

            ChipMBI5043ExtendProperty chipProperty = (ChipMBI5043ExtendProperty)obj;

            chipProperty.ColorShiftCompensation = this.ColorShiftCompensation;
            chipProperty.EnableCharge = this.EnableCharge;
            chipProperty.GCLKRising = this.GCLKRising;
            chipProperty.GCLKShift = this.GCLKShift;
            chipProperty.SelectChargeMode = this.SelectChargeMode;

            return true;
        }

        /// <summary>
        /// Creates the target through GetRealTypeObj instead of new, then copies the five settings
        /// into it.
        /// </summary>
        public override object Clone()
        {
            // The cast throws InvalidCastException if an override of GetRealTypeObj returns
            // something that is not a ChipMBI5043ExtendProperty.
            ChipMBI5043ExtendProperty clone = (ChipMBI5043ExtendProperty)GetRealTypeObj();

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }

        /// <summary>
        /// Factory hook for Clone; derived classes override it to return an instance of their own
        /// type so that a clone keeps the derived type.
        /// </summary>
        protected virtual object GetRealTypeObj()
        {
            return new ChipMBI5043ExtendProperty();
        }
    }

    /// <summary>
    /// Single channel of the MBI524 chip. Besides three general settings and an advanced-mode
    /// switch, it holds one ushort register word per colour, Red, Green, Blue and VRed, inside the
    /// same object.
    /// </summary>
    public class ChipMBI524ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Starts at 3, not 0, so a new object already carries a non-zero compensation setting.
        /// </summary>
        private byte _colorCompensate = 3;
        public byte ColorCompensate
        {
            set
            {
                _colorCompensate = value;
                NotifyPropertyChanged("ColorCompensate");
            }
            get
            {
                return _colorCompensate;
            }
        }

        private byte _setBlanking = 0;

        public byte SetBlanking
        {
            set
            {
                _setBlanking = value;
                NotifyPropertyChanged("SetBlanking");
            }
            get
            {
                return _setBlanking;
            }
        }

        /// <summary>
        /// Defaults to true; like every setter here it accepts any value without checks.
        /// </summary>
        private bool _lowAshImproveEnable = true;

        public bool LowAshImproveEnable
        {
            set
            {
                _lowAshImproveEnable = value;
                NotifyPropertyChanged("LowAshImproveEnable");
            }
            get
            {
                return _lowAshImproveEnable;
            }
        }

        /// <summary>
        /// Advanced-mode flag kept per channel object; Chip5124RGBVExtendPropey has no flag of its
        /// own, so each of its channels carries one.
        /// </summary>
        private bool _isAdvancedMode = false;

        public bool IsAdvancedMode
        {
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
            get
            {
                return _isAdvancedMode;
            }
        }

        /// <summary>
        /// Per-colour register words stored as ushort, 0 to 65535, all starting at 0 and stored
        /// without validation.
        /// </summary>
        private ushort _redRegValueConfigFirst = 0;

        public ushort RedRegValueConfigFirst
        {
            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
            get
            {
                return _redRegValueConfigFirst;
            }
        }

        private ushort _greenRegValueConfigFirst = 0;

        public ushort GreenRegValueConfigFirst
        {
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
            get
            {
                return _greenRegValueConfigFirst;
            }
        }

        private ushort _blueRegValueConfigFirst = 0;

        public ushort BlueRegValueConfigFirst
        {
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
            get
            {
                return _blueRegValueConfigFirst;
            }
        }

        private ushort _vRedRegValueConfigFirst = 0;

        public ushort VRedRegValueConfigFirst
        {
            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
            get
            {
                return _vRedRegValueConfigFirst;
            }
        }

        /// <summary>
        /// Copies all eight settings, including the four per-colour words, and returns true for any
        /// non-null ChipMBI524ExtendProperty target.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI524ExtendProperty))
            {
                return false;
            }

            ChipMBI524ExtendProperty chipProperty = (ChipMBI524ExtendProperty)obj;

            chipProperty.ColorCompensate = this.ColorCompensate;

            chipProperty.SetBlanking = this.SetBlanking;

            chipProperty.LowAshImproveEnable = this.LowAshImproveEnable;

            // 红色（全灰度）主POST光栅化控制 （1.2us）  
            chipProperty.RedRegValueConfigFirst = this.RedRegValueConfigFirst;

            chipProperty.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;

            chipProperty.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;

            chipProperty.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;

            // Copied last; as with the other assignments, the order only changes when the target's
            // notification for it fires.
            chipProperty.IsAdvancedMode = this.IsAdvancedMode;

            return true;
        }

        /// <summary>
        /// CopyTo cannot fail for a fresh instance of this type, so this always returns the filled
        /// clone.
        /// </summary>
        public override object Clone()
        {
            ChipMBI524ExtendProperty clone = new ChipMBI524ExtendProperty();

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }

    }

    /// <summary>
    /// Single channel of the MBI525 chip: one ushort register word and five further settings, all
    /// copied together by CopyTo.
    /// </summary>
    public class ChipMBI525ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Starts at the fixed word 0xEDFF rather than 0, so a new object already holds that
        /// register value.
        /// </summary>
        private ushort _regValueConfigFirst = 0xEDFF;

        public ushort RegValueConfigFirst
        {
            set
            {
                _regValueConfigFirst = value;
                NotifyPropertyChanged("RegValueConfigFirst");
            }
            get
            {
                return _regValueConfigFirst;
            }
        }

        private bool _lowCompsention = true;//低灰（低伽马）补偿开关

        public bool LowCompsention
        {
            set
            {
                _lowCompsention = value;
                NotifyPropertyChanged("LowCompsention");
            }
            get
            {
                return _lowCompsention;
            }
        }

        /// <summary>
        /// Defaults to true, as does LowCompsention above; the three int settings below start at
        /// 11, 1 and 0.
        /// </summary>
        private bool _refreshUp = true; // 刷新增强

        public bool RefreshUp
        {
            set
            {
                _refreshUp = value;
                NotifyPropertyChanged("RefreshUp");
            }
            get
            {
                return _refreshUp;
            }
        }

        /// <summary>
        /// Stored as a plain int with no range check; the starting value is 11.
        /// </summary>
        private int _ghostStall = 11; // 鬼影电压条纹去除强度选择

        public int GhostStall
        {
            set
            {
                _ghostStall = value;
                NotifyPropertyChanged("GhostStall");
            }
            get
            {
                return _ghostStall;
            }
        }

        /// <summary>
        /// Plain int with a starting value of 1; any int is accepted.
        /// </summary>
        private int _ghostModle = 1; // 鬼影电压条纹去除控制模式

        public int GhostModle
        {
            set
            {
                _ghostModle = value;
                NotifyPropertyChanged("GhostModle");
            }
            get
            {
                return _ghostModle;
            }
        }

        private int _settingNoise = 0; // 去噪等级

        public int SettingNoise
        {
            set
            {
                _settingNoise = value;
                NotifyPropertyChanged("SettingNoise");
            }
            get
            {
                return _settingNoise;
            }
        }

        /// <summary>
        /// Copies the ushort register word and the five settings, then returns true for any
        /// non-null ChipMBI525ExtendProperty target.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI525ExtendProperty))
            {
                return false;
            }

            ChipMBI525ExtendProperty chipProperty = (ChipMBI525ExtendProperty)obj;

            chipProperty.LowCompsention = this.LowCompsention;     // 低灰（低伽马）补偿开关

            chipProperty.GhostStall = this.GhostStall;             // 鬼影电压条纹去除强度选择

            chipProperty.RefreshUp = this.RefreshUp;               // 刷新增强

            chipProperty.GhostModle = this.GhostModle;             // 鬼影电压条纹去除控制模式

            chipProperty.SettingNoise = this.SettingNoise;         // 去噪等级             

            chipProperty.RegValueConfigFirst = this.RegValueConfigFirst;    // 红色（全灰度）主POST光栅化控制 （1.2us）

            return true;
        }

        /// <summary>
        /// CopyTo always succeeds for a fresh instance of this type, so the null path is not
        /// reached.
        /// </summary>
        public override object Clone()
        {      
            ChipMBI525ExtendProperty clone = new ChipMBI525ExtendProperty();    //若没有实例化将会出现异常

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }

    }

    /// <summary>
    /// Single channel of the FM6182 chip: two ushort register words and eleven int settings, all
    /// thirteen carried over by CopyTo.
    /// </summary>
    public class ChipFM6182ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Both register words, this one and RegValueConfigSecond, start at the same fixed value
        /// 0x003F.
        /// </summary>
        private ushort _regValueConfigFirst = 0x003F;

        public ushort RegValueConfigFirst
        {
            set
            {
                _regValueConfigFirst = value;
                NotifyPropertyChanged("RegValueConfigFirst");
            }
            get
            {
                return _regValueConfigFirst;
            }
        }

        private ushort _regValueConfigSecond = 0x003F;

        public ushort RegValueConfigSecond
        {
            set
            {
                _regValueConfigSecond = value;
                NotifyPropertyChanged("RegValueConfigSecond");
            }
            get
            {
                return _regValueConfigSecond;
            }
        }

        /// <summary>
        /// Although described as a switch, it is stored as an int and any int value is accepted;
        /// the same applies to the other int settings of this class.
        /// </summary>
        private int _currentLowCompsention = 0;//当前电流低灰（低伽马）补偿开关

        public int CurrentLowCompsention
        {
            set
            {
                _currentLowCompsention = value;
                NotifyPropertyChanged("CurrentLowCompsention");
            }
            get
            {
                return _currentLowCompsention;
            }
        }

        private int _lowCompsention = 0;//低灰（低伽马）补偿开关

        public int LowCompsention
        {
            set
            {
                _lowCompsention = value;
                NotifyPropertyChanged("LowCompsention");
            }
            get
            {
                return _lowCompsention;
            }
        }

        private int _firstCompsentionOne = 0;//一阶补偿设置1

        public int FirstCompsentionOne
        {
            set
            {
                _firstCompsentionOne = value;
                NotifyPropertyChanged("FirstCompsentionOne");
            }
            get
            {
                return _firstCompsentionOne;
            }
        }

        private int _errorDetection = 0;// 错误检测设置

        public int ErrorDetection
        {
            set
            {
                _errorDetection = value;
                NotifyPropertyChanged("ErrorDetection");
            }
            get
            {
                return _errorDetection;
            }
        }

        private int _ghostElimination = 0; // 鬼影电压条纹去除控制

        public int GhostElimination
        {
            set
            {
                _ghostElimination = value;
                NotifyPropertyChanged("GhostElimination");
            }
            get
            {
                return _ghostElimination;
            }
        }

        private int _detectionEable = 0; // 检测开启

        public int DetectionEable
        {
            set
            {
                _detectionEable = value;
                NotifyPropertyChanged("DetectionEable");
            }
            get
            {
                return _detectionEable;
            }
        }

        private int _firstCompsentionTwo = 0; // 一阶补偿设置二

        public int FirstCompsentionTwo
        {
            set
            {
                _firstCompsentionTwo = value;
                NotifyPropertyChanged("FirstCompsentionTwo");
            }
            get
            {
                return _firstCompsentionTwo;
            }
        }

        private int _currentPoint = 0;//当前点补偿位数调整

        public int CurrentPoint
        {
            set
            {
                _currentPoint = value;
                NotifyPropertyChanged("CurrentPoint");
            }
            get
            {
                return _currentPoint;
            }
        }

        private int _openUpTime = 0; // 开启增强级数

        public int OpenUpTime
        {
            set
            {
                _openUpTime = value;
                NotifyPropertyChanged("OpenUpTime");
            }
            get
            {
                return _openUpTime;
            }
        }

        private int _PDMOpenTime = 0; // PDM开启级数控制

        public int PDMOpenTime
        {
            set
            {
                _PDMOpenTime = value;
                NotifyPropertyChanged("PDMOpenTime");
            }
            get
            {
                return _PDMOpenTime;
            }
        }

        private int _parityTimeSet = 0; // 奇偶控制时间区分

        public int ParityTimeSet
        {
            set
            {
                _parityTimeSet = value;
                NotifyPropertyChanged("ParityTimeSet");
            }
            get
            {
                return _parityTimeSet;
            }
        }

        /// <summary>
        /// Copies all thirteen settings one by one and returns true for any non-null
        /// ChipFM6182ExtendProperty target. A new setting added to the class must also be added
        /// here or clones will lose it.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipFM6182ExtendProperty))
            {
                return false;
            }

            ChipFM6182ExtendProperty chipProperty = (ChipFM6182ExtendProperty)obj;

            chipProperty.RegValueConfigFirst = this.RegValueConfigFirst;
                                                                        
            chipProperty.RegValueConfigSecond = this.RegValueConfigSecond;

            chipProperty.CurrentLowCompsention = this.CurrentLowCompsention;     // 当前电流低灰（低伽马）补偿开关

            chipProperty.LowCompsention = this.LowCompsention;     // 低灰（低伽马）补偿开关

            chipProperty.FirstCompsentionOne = this.FirstCompsentionOne;             // 一阶补偿设置1

            chipProperty.ErrorDetection = this.ErrorDetection;    // 错误检测设置

            chipProperty.GhostElimination = this.GhostElimination;         // 鬼影电压条纹去除控制       

            chipProperty.DetectionEable = this.DetectionEable;   // 检测开启

            chipProperty.FirstCompsentionTwo = this.FirstCompsentionTwo; // 一阶补偿设置二

            chipProperty.CurrentPoint = this.CurrentPoint; // 当前点补偿位数调整

            chipProperty.OpenUpTime = this.OpenUpTime; // 开启增强级数

            chipProperty.PDMOpenTime = this.PDMOpenTime; // PDM开启级数控制

            chipProperty.ParityTimeSet = this.ParityTimeSet; // 奇偶控制时间区分

            return true;
        }

        /// <summary>
        /// Every copy into a fresh instance succeeds, so this returns the filled clone.
        /// </summary>
        public override object Clone()
        {
            ChipFM6182ExtendProperty clone = new ChipFM6182ExtendProperty();    //若没有实例化将会出现异常

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }

    }

    /// <summary>
    /// Aggregate of four ChipFM6182ExtendProperty channels plus one group-level advanced-mode flag.
    /// </summary>
    public class ChipFM6182RGBVExtendPropey : ChipBaseExtendPropey
    {
        public ChipFM6182ExtendProperty RedProperty = new ChipFM6182ExtendProperty();
        public ChipFM6182ExtendProperty GreenProperty = new ChipFM6182ExtendProperty();
        public ChipFM6182ExtendProperty BlueProperty = new ChipFM6182ExtendProperty();
        public ChipFM6182ExtendProperty VRedProperty = new ChipFM6182ExtendProperty();

        /// <summary>
        /// Stored on the aggregate, not on the channels, and copied separately from them in CopyTo.
        /// </summary>
        private bool _isAdvancedMode = false;

        public bool IsAdvancedMode
        {
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
            get
            {
                return _isAdvancedMode;
            }
        }

        /// <summary>
        /// Rejects a null or mismatched target, copies the group flag, then copies the four
        /// channels, turning the result to false if any channel copy failed.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipFM6182RGBVExtendPropey))
            {
                return false;
            }

            ChipFM6182RGBVExtendPropey chipProperty = (ChipFM6182RGBVExtendPropey)obj;

            // Written before the channel copies, so the target gets the new flag even when a later
            // channel copy reports false.
            chipProperty.IsAdvancedMode = this.IsAdvancedMode;

            bool ret = true;

            if (!RedProperty.CopyTo(chipProperty.RedProperty))
            {
                ret = false;
            }

            if (!GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                ret = false;
            }

            if (!BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                ret = false;
            }
            if (!VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns the filled clone, or null if any channel copy reported false.
        /// </summary>
        public override object Clone()
        {
            ChipFM6182RGBVExtendPropey clone = new ChipFM6182RGBVExtendPropey();

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
    }

    /// <summary>
    /// Aggregate of four ChipMBI525ExtendProperty channels plus five group-level settings: the
    /// advanced-mode flag, OEPlusWidth and three reset settings.
    /// </summary>
    public class Chip5125RGBVExtendPropey : ChipBaseExtendPropey
    {
        public ChipMBI525ExtendProperty RedProperty = new ChipMBI525ExtendProperty();
        public ChipMBI525ExtendProperty GreenProperty = new ChipMBI525ExtendProperty();
        public ChipMBI525ExtendProperty BlueProperty = new ChipMBI525ExtendProperty();
        public ChipMBI525ExtendProperty VRedProperty = new ChipMBI525ExtendProperty();

        private bool _isAdvancedMode = false;

        public bool IsAdvancedMode
        {
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
            get
            {
                return _isAdvancedMode;
            }
        }

        /// <summary>
        /// Int setting starting at 1 and accepted without range checks.
        /// </summary>
        private int _OEPlusWidth = 1;

        public int OEPlusWidth
        {
            set
            {
                _OEPlusWidth = value;
                NotifyPropertyChanged("OEPlusWidth");
            }
            get
            {
                return _OEPlusWidth;
            }
        }

        /// <summary>
        /// A bool that starts true, while HardwareResetTwo and SoftwareReset below are ints
        /// starting at 0.
        /// </summary>
        private bool _hardwareResetOne = true;

        public bool HardwareResetOne
        {
            set
            {
                _hardwareResetOne = value;
                NotifyPropertyChanged("HardwareResetOne");
            }
            get
            {
                return _hardwareResetOne;
            }
        }

        private int _hardwareResetTwo = 0;

        public int HardwareResetTwo
        {
            set
            {
                _hardwareResetTwo = value;
                NotifyPropertyChanged("HardwareResetTwo");
            }
            get
            {
                return _hardwareResetTwo;
            }
        }

        private int _softwareReset = 0;

        public int SoftwareReset
        {
            set
            {
                _softwareReset = value;
                NotifyPropertyChanged("SoftwareReset");
            }
            get
            {
                return _softwareReset;
            }
        }

        /// <summary>
        /// Copies the four channels first and then the five group-level settings, returning false
        /// if any channel copy failed.
        /// </summary>
        public override bool CopyTo(object obj)  
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip5125RGBVExtendPropey))
            {
                return false;
            }

            Chip5125RGBVExtendPropey chipProperty = (Chip5125RGBVExtendPropey)obj;

            bool ret = true;

            if (!RedProperty.CopyTo(chipProperty.RedProperty))
            {
                ret = false;
            }

            if (!GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                ret = false;
            }

            if (!BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                ret = false;
            }
            if (!VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                ret = false;
            }

            // These assignments run whatever ret holds, so after a failed channel copy the target
            // still receives all group-level settings.
            chipProperty.OEPlusWidth = this.OEPlusWidth;

            chipProperty.HardwareResetOne = this.HardwareResetOne;

            chipProperty.HardwareResetTwo = this.HardwareResetTwo;

            chipProperty.SoftwareReset = this.SoftwareReset;

            chipProperty.IsAdvancedMode = this.IsAdvancedMode;

            return ret;
        }

        /// <summary>
        /// Creates a new aggregate and copies into it; with default channel objects the copy
        /// succeeds and the clone is returned.
        /// </summary>
        public override object Clone()
        {
            Chip5125RGBVExtendPropey clone = new Chip5125RGBVExtendPropey();

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
    }

    /// <summary>
    /// Aggregate of four ChipMBI524ExtendProperty channels with no group-level settings; the
    /// advanced-mode flag lives on each channel instead.
    /// </summary>
    public class Chip5124RGBVExtendPropey : ChipBaseExtendPropey
    {
        public ChipMBI524ExtendProperty RedProperty = new ChipMBI524ExtendProperty();
        public ChipMBI524ExtendProperty GreenProperty = new ChipMBI524ExtendProperty();
        public ChipMBI524ExtendProperty BlueProperty = new ChipMBI524ExtendProperty();
        public ChipMBI524ExtendProperty VRedProperty = new ChipMBI524ExtendProperty();

        /// <summary>
        /// Same copy pattern as the other aggregates: false for a null or mismatched target,
        /// otherwise all four channels are copied and any failure makes the result false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip5124RGBVExtendPropey))
            {
                return false;
            }

            Chip5124RGBVExtendPropey chipProperty = (Chip5124RGBVExtendPropey)obj;

            bool ret = true;

            if (!RedProperty.CopyTo(chipProperty.RedProperty))
            {
                ret = false;
            }

            if (!GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                ret = false;
            }

            if (!BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                ret = false;
            }
            if (!VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns null only if a channel copy failed; with default channel objects every channel
        /// copy succeeds.
        /// </summary>
        public override object Clone()
        {
            Chip5124RGBVExtendPropey clone = new Chip5124RGBVExtendPropey();

            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
    }
}
