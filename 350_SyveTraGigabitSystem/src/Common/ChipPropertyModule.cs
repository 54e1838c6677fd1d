/*
 * Holds extended settings for several driver chip families as plain objects whose setters store a
 * value and then call NotifyPropertyChanged with the property's name. The single-channel classes
 * keep flat register values, compensation settings and flags. The RGBV classes hold four channel
 * objects (red, green, blue and VRed), and some also carry values of their own. Every class apart
 * from the empty 5252 subclass overrides CopyTo, which checks the target's type, writes values
 * through the target's setters and returns a bool. Each also overrides Clone, which builds a fresh
 * instance, fills it through CopyTo and returns null if that copy reports false. The RGBV copies
 * write into the target's existing channel objects instead of replacing them, so references
 * already taken to those channel objects stay valid.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5152芯片RGBV扩展属性
    /// </summary>
    public class Chip5152RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// Each channel field starts as its own new Chip5152ExtendProperty, so two instances never
        /// share a channel object unless a caller assigns one. The fields are public and writable,
        /// so a caller can replace a channel or set it to null.
        /// </summary>
        public Chip5152ExtendProperty RedProperty = new Chip5152ExtendProperty();

        public Chip5152ExtendProperty GreenProperty = new Chip5152ExtendProperty();

        public Chip5152ExtendProperty BlueProperty = new Chip5152ExtendProperty();

        /// <summary>
        /// VRedProperty is handled exactly like the other three channels in CopyTo, and it is the
        /// last one copied.
        /// </summary>
        public Chip5152ExtendProperty VRedProperty = new Chip5152ExtendProperty();

        /// <summary>
        /// Returns false at once for a null target or one that is not a Chip5152RGBVExtendPropey; a
        /// subclass passes the `is` test. Values go into o's own channel objects, so o.RedProperty
        /// and the others keep their identity.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5152RGBVExtendPropey))
            {
                return false;
            }
            Chip5152RGBVExtendPropey o = (Chip5152RGBVExtendPropey)obj;
            // The flag starts true and is only ever cleared, so all four channels are still
            // attempted after one fails. Example: if o.GreenProperty is null, Green returns false
            // while Red, Blue and VRed are still written, and the method returns false.
            bool isSuceess = true;
            // A null RedProperty on this object's side throws NullReferenceException here instead
            // of clearing the flag; only a null channel on the target is reported through the
            // return value.
            if (!RedProperty.CopyTo(o.RedProperty))
            {
                isSuceess = false;
            }
            if (!GreenProperty.CopyTo(o.GreenProperty))
            {
                isSuceess = false;
            }
            if (!BlueProperty.CopyTo(o.BlueProperty))
            {
                isSuceess = false;
            }
            if (!VRedProperty.CopyTo(o.VRedProperty))
            {
                isSuceess = false;
            }

            return isSuceess;
        }

        /// <summary>
        /// The fresh instance already has four non-null channel objects, so CopyTo only has to fill
        /// them. The null branch is taken only when some channel's CopyTo returns false.
        /// </summary>
        public override object Clone()
        {
            Chip5152RGBVExtendPropey o = new Chip5152RGBVExtendPropey();
            if (CopyTo(o))
            {
                return o;
            }
            return null;
        }
    }

    /// <summary>
    /// 5152芯片扩展属性
    /// </summary>
    public class Chip5152ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 是否高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            // The setter has no equality check, so NotifyPropertyChanged is called on every
            // assignment, even when the value is unchanged. Each CopyTo therefore produces one
            // call per copied property on the target.
            set
            {
                this._isAdvancedMode = value;
                // The compiler does not check this literal, so it must be kept in step with the
                // property name by hand whenever a property is renamed.
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// F2寄存器配置管理
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            get { return _redRegValueConfigFirst; }
            set
            {
                // Any ushort from 0 to 65535 is stored as given; neither this setter nor the other
                // register setters check the range.
                this._redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }

        /// <summary>
        /// F2寄存器配置管理
        /// </summary>
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set
            {
                this._greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }

        /// <summary>
        /// F2寄存器配置管理
        /// </summary>
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set
            {
                this._blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        /// <summary>
        /// F2寄存器配置管理
        /// </summary>
        public ushort VRedRegValueConfigFirst
        {
            get { return _vRedRegValueConfigFirst; }
            set
            {
                // The VRed register values follow the same pattern as red, green and blue, with a
                // First (F2) and a Second (F3) value for each channel.
                this._vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }

        /// <summary>
        /// F3寄存器配置管理
        /// </summary>
        public ushort RedRegValueConfigSecond
        {
            get { return _redRegValueConfigSecond; }
            set
            {
                this._redRegValueConfigSecond = value;
                NotifyPropertyChanged("RedRegValueConfigSecond");
            }
        }

        /// <summary>
        /// F3寄存器配置管理
        /// </summary>
        public ushort GreenRegValueConfigSecond
        {
            get { return _greenRegValueConfigSecond; }
            set
            {
                this._greenRegValueConfigSecond = value;
                NotifyPropertyChanged("GreenRegValueConfigSecond");
            }
        }

        /// <summary>
        /// F3寄存器配置管理
        /// </summary>
        public ushort BlueRegValueConfigSecond
        {
            get { return _blueRegValueConfigSecond; }
            set
            {
                this._blueRegValueConfigSecond = value;
                NotifyPropertyChanged("BlueRegValueConfigSecond");
            }
        }

        /// <summary>
        /// F3寄存器配置管理
        /// </summary>
        public ushort VRedRegValueConfigSecond
        {
            get { return _vRedRegValueConfigSecond; }
            set
            {
                this._vRedRegValueConfigSecond = value;
                NotifyPropertyChanged("VRedRegValueConfigSecond");
            }
        }

        /// <summary>
        /// 第一行补偿二与补偿三是否
        /// </summary>
        public bool LowGrayCompensate1En
        {
            get { return _lowGrayCompensate1En; }
            set
            {
                // Both low-gray flags are plain booleans with no dependency between them; either
                // can be set regardless of the other or of IsAdvancedMode.
                this._lowGrayCompensate1En = value;
                NotifyPropertyChanged("LowGrayCompensate1En");
            }
        }

        /// <summary>
        /// 行同步信号补偿
        /// </summary>
        public bool LowGrayCompensate2En
        {
            get { return _lowGrayCompensate2En; }
            set
            {
                this._lowGrayCompensate2En = value;
                NotifyPropertyChanged("LowGrayCompensate2En");
            }
        }

        /// <summary>
        /// 第一行补偿
        /// </summary>
        public FirstLineCompensationType FirstLineCompensation
        {
            get { return _firstLineCompensation; }
            set
            {
                // The value comes from FirstLineCompensationType and is stored without checking
                // that it is a defined member of that enum.
                this._firstLineCompensation = value;
                NotifyPropertyChanged("FirstLineCompensation");
            }
        }

        /// <summary>
        /// EliminationGhost is a byte that accepts 0 to 255 without a check; it starts at 0 and
        /// CopyTo copies it last.
        /// </summary>
        public byte EliminationGhost
        {
            get { return _eliminationGhost; }
            set
            {
                this._eliminationGhost = value;
                NotifyPropertyChanged("EliminationGhost");
            }
        }

        #region 私有变量
        /// <summary>
        /// Defaults for a new instance: advanced mode off, every register value 0, both
        /// compensation flags off, FirstLineCompensation Closed and EliminationGhost 0. Clone
        /// replaces all of these with the source's values.
        /// </summary>
        private bool _isAdvancedMode = false;

        private ushort _redRegValueConfigFirst = 0;

        private ushort _greenRegValueConfigFirst = 0;

        private ushort _blueRegValueConfigFirst = 0;

        private ushort _vRedRegValueConfigFirst = 0;

        private ushort _redRegValueConfigSecond = 0;

        private ushort _greenRegValueConfigSecond = 0;

        private ushort _blueRegValueConfigSecond = 0;

        private ushort _vRedRegValueConfigSecond = 0;

        private bool _lowGrayCompensate1En = false;

        private bool _lowGrayCompensate2En = false;

        private FirstLineCompensationType _firstLineCompensation = FirstLineCompensationType.Closed;

        private byte _eliminationGhost = 0;
        #endregion

        /// <summary>
        /// Copies all thirteen properties of this class through the target's setters. Any non-null
        /// Chip5152ExtendProperty is accepted, including a Chip5051BRGBVExtendPropey; that subclass
        /// relies on this when it calls base.CopyTo.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5152ExtendProperty))
            {
                return false;
            }
            Chip5152ExtendProperty o = (Chip5152ExtendProperty)obj;
            // The setters only store a field and notify, and none reads another property. The
            // assignment order therefore changes only the order of the NotifyPropertyChanged
            // calls, not the copied values.
            o.FirstLineCompensation = this.FirstLineCompensation;
            o.LowGrayCompensate1En = this.LowGrayCompensate1En;
            o.LowGrayCompensate2En = this.LowGrayCompensate2En;
            o.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
            o.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            o.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
            o.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            o.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
            o.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            o.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
            o.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            o.IsAdvancedMode = this.IsAdvancedMode;
            o.EliminationGhost = this.EliminationGhost;
            // Once the type check passes, the method returns true; nothing in the copy can report
            // failure.
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The target is non-null and of this exact type, so CopyTo returns true for an
            // instance of this class and the null branch is not reached.
            Chip5152ExtendProperty o = new Chip5152ExtendProperty();
            if (CopyTo(o))
            {
                return o;
            }
            return null;
        }
    }

    /// <summary>
    /// 9263芯片扩展属性
    /// </summary>
    public class Chip9263RGBVExtendPropey : ChipMY9263ExtendProperty
    {
        /// <summary>
        /// Each of the four channels is a separate new ChipMY9263ExtendProperty, and this class
        /// also derives from that same type.
        /// </summary>
        public ChipMY9263ExtendProperty RedProperty = new ChipMY9263ExtendProperty();

        public ChipMY9263ExtendProperty GreenProperty = new ChipMY9263ExtendProperty();

        public ChipMY9263ExtendProperty BlueProperty = new ChipMY9263ExtendProperty();

        public ChipMY9263ExtendProperty VRedProperty = new ChipMY9263ExtendProperty();

        /// <summary>
        /// Copies only the four channel objects by calling each channel's own CopyTo on the
        /// matching target channel. Null or wrongly typed targets return false before any channel
        /// is touched.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip9263RGBVExtendPropey))
            {
                return false;
            }
            Chip9263RGBVExtendPropey o = (Chip9263RGBVExtendPropey)obj;
            // As in the 5152 version, the flag collects failures without stopping, so the
            // remaining channels are still copied after one returns false.
            bool isSuceess = true;
            if (!RedProperty.CopyTo(o.RedProperty))
            {
                isSuceess = false;
            }
            if (!GreenProperty.CopyTo(o.GreenProperty))
            {
                isSuceess = false;
            }
            if (!BlueProperty.CopyTo(o.BlueProperty))
            {
                isSuceess = false;
            }
            if (!VRedProperty.CopyTo(o.VRedProperty))
            {
                isSuceess = false;
            }

            return isSuceess;
        }

        /// <summary>
        /// Returns null when any of the four channel copies reports false, and otherwise returns
        /// the filled fresh instance.
        /// </summary>
        public override object Clone()
        {
            Chip9263RGBVExtendPropey o = new Chip9263RGBVExtendPropey();
            if (CopyTo(o))
            {
                return o;
            }
            return null;
        }
    }

    /// <summary>
    /// 5051B芯片扩展属性
    /// </summary>
    public class Chip5051BRGBVExtendPropey : Chip5152ExtendProperty
    {
        /// <summary>
        /// 5051B芯片扩展属性
        /// </summary>
        public Chip5051BExtendPropey RedProperty = new Chip5051BExtendPropey();

        /// <summary>
        /// The channels here are Chip5051BExtendPropey objects. The register values, flags and
        /// compensation settings inherited from Chip5152ExtendProperty sit on the combined object
        /// itself, not on each channel.
        /// </summary>
        public Chip5051BExtendPropey GreenProperty = new Chip5051BExtendPropey();

        public Chip5051BExtendPropey BlueProperty = new Chip5051BExtendPropey();

        public Chip5051BExtendPropey VRedProperty = new Chip5051BExtendPropey();

        /// <summary>
        /// F4寄存器配置管理
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            get { return _redRegValueConfigThird; }
            set
            {
                // The Third (F4) register values exist only on this class; they are copied in
                // CopyTo before the channels and before the inherited values.
                this._redRegValueConfigThird = value;
                NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }

        /// <summary>
        /// F4寄存器配置管理
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get { return _greenRegValueConfigThird; }
            set
            {
                this._greenRegValueConfigThird = value;
                NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }

        /// <summary>
        /// F4寄存器配置管理
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get { return _blueRegValueConfigThird; }
            set
            {
                this._blueRegValueConfigThird = value;
                NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }

        /// <summary>
        /// F4寄存器配置管理
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get { return _vRedRegValueConfigThird; }
            set
            {
                this._vRedRegValueConfigThird = value;
                NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }

        /// <summary>
        /// 是否灯珠失效消除
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return _failureLEDElimination; }
            set
            {
                // FailureLEDElimination starts false and is a single value for the whole object,
                // not one per channel.
                this._failureLEDElimination = value;
                NotifyPropertyChanged("FailureLEDElimination");
            }
        }

        #region 私有变量

        /// <summary>
        /// Defaults: all four Third register values are 0 and FailureLEDElimination is off until
        /// set or copied.
        /// </summary>
        private ushort _redRegValueConfigThird = 0;

        private ushort _greenRegValueConfigThird = 0;

        private ushort _blueRegValueConfigThird = 0;

        private ushort _vRedRegValueConfigThird = 0;

        private bool _failureLEDElimination = false;
        #endregion

        /// <summary>
        /// The copy runs in three stages on the same target: first the five values declared here,
        /// then the four channel objects, then base.CopyTo for the inherited Chip5152ExtendProperty
        /// values.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The check here requires a Chip5051BRGBVExtendPropey, so a plain
            // Chip5152ExtendProperty target is rejected even though base.CopyTo alone would accept
            // it.
            if (!(obj is Chip5051BRGBVExtendPropey))
            {
                return false;
            }
            Chip5051BRGBVExtendPropey o = (Chip5051BRGBVExtendPropey)obj;
            o.RedRegValueConfigThird = this.RedRegValueConfigThird;
            o.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            o.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            o.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            o.FailureLEDElimination = this.FailureLEDElimination;
            bool isSuceess = true;
            if (!RedProperty.CopyTo(o.RedProperty))
            {
                isSuceess = false;
            }
            if (!GreenProperty.CopyTo(o.GreenProperty))
            {
                isSuceess = false;
            }
            if (!BlueProperty.CopyTo(o.BlueProperty))
            {
                isSuceess = false;
            }
            if (!VRedProperty.CopyTo(o.VRedProperty))
            {
                isSuceess = false;
            }

            // base.CopyTo checks o again and passes, because this class derives from
            // Chip5152ExtendProperty. It then writes IsAdvancedMode, the First and Second register
            // values, both low-gray flags, FirstLineCompensation and EliminationGhost. Its result
            // is what this method returns.
            return base.CopyTo(o);
        }

        public override object Clone()
        {
            // CopyTo ends with base.CopyTo, which returns true for this fresh target, so a copy
            // that completes without an exception fills and returns the new instance.
            Chip5051BRGBVExtendPropey o = new Chip5051BRGBVExtendPropey();
            if (CopyTo(o))
            {
                return o;
            }
            return null;
        }
    }


    /// <summary>
    /// 5051B芯片扩展属性
    /// </summary>
    public class Chip5051BExtendPropey : ChipBaseExtendPropey
    {

        /// <summary>
        /// 低灰后消影
        /// </summary>
        public byte EliminateAfterLow
        {
            get { return _eliminateAfterLow; }
            set
            {
                // EliminateAfterLow accepts any byte from 0 to 255 without a check and starts at
                // 0.
                this._eliminateAfterLow = value;
                NotifyPropertyChanged("EliminateAfterLow");
            }
        }

        /// <summary>
        /// 首行消影
        /// </summary>
        public byte FirstSweepElimination
        {
            get { return _firstSweepElimination; }
            set
            {
                // FirstSweepElimination is independent of EliminateAfterLow; the two are copied
                // together in CopyTo.
                this._firstSweepElimination = value;
                NotifyPropertyChanged("FirstSweepElimination");
            }
        }

        #region 私有变量
        /// <summary>
        /// Both values start at 0, so a fresh channel object differs from a configured one until
        /// CopyTo or the setters fill it.
        /// </summary>
        private byte _eliminateAfterLow = 0;

        private byte _firstSweepElimination = 0;
        #endregion

        /// <summary>
        /// Copies both byte values into any non-null Chip5051BExtendPropey and then returns true;
        /// null and other types return false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5051BExtendPropey))
            {
                return false;
            }
            Chip5051BExtendPropey o = (Chip5051BExtendPropey)obj;
            o.EliminateAfterLow = this.EliminateAfterLow;
            o.FirstSweepElimination = this.FirstSweepElimination;
            return true;
        }

        public override object Clone()
        {
            // For an instance of this class, CopyTo returns true for the fresh target, so the null
            // branch is not reached.
            Chip5051BExtendPropey o = new Chip5051BExtendPropey();
            if (CopyTo(o))
            {
                return o;
            }
            return null;
        }
    }

    /// <summary>
    /// 5153芯片扩展属性
    /// </summary>
    public class Chip5153RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// Each channel is a fresh Chip5153ExtendProperty. Chip5252RGBVExtendPropey inherits these
        /// fields and methods unchanged.
        /// </summary>
        public Chip5153ExtendProperty RedProperty = new Chip5153ExtendProperty();

        public Chip5153ExtendProperty GreenProperty = new Chip5153ExtendProperty();

        public Chip5153ExtendProperty BlueProperty = new Chip5153ExtendProperty();

        public Chip5153ExtendProperty VRedProperty = new Chip5153ExtendProperty();


        /// <summary>
        /// The `is` test also accepts a Chip5252RGBVExtendPropey as the target. The copy then goes
        /// into its four inherited channel objects.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5153RGBVExtendPropey))
            {
                return false;
            }
            Chip5153RGBVExtendPropey o = (Chip5153RGBVExtendPropey)obj;
            // All four channels are attempted; the result is false if any channel's CopyTo
            // returned false, while the other channels keep their copied values.
            bool isSuceess = true;
            if (!RedProperty.CopyTo(o.RedProperty))
            {
                isSuceess = false;
            }
            if (!GreenProperty.CopyTo(o.GreenProperty))
            {
                isSuceess = false;
            }
            if (!BlueProperty.CopyTo(o.BlueProperty))
            {
                isSuceess = false;
            }
            if (!VRedProperty.CopyTo(o.VRedProperty))
            {
                isSuceess = false;
            }
            return isSuceess;
        }

        public override object Clone()
        {
            // Returns null when a channel copy reports false, and otherwise returns the fresh
            // instance with every channel filled.
            Chip5153RGBVExtendPropey o = new Chip5153RGBVExtendPropey();
            if (CopyTo(o))
            {
                return o;
            }
            return null;
        }
    }

    /// <summary>
    /// 5252芯片扩展属性
    /// </summary>
    public class Chip5252RGBVExtendPropey : Chip5153RGBVExtendPropey
    {

    }

    /// <summary>
    /// 9373芯片扩展属性
    /// </summary>
    public class Chip9373ExtendPropety : ChipBaseExtendPropey
    {
        #region 属性
        /// <summary>
        /// 低灰补偿模式
        /// </summary>
        public byte BCompensationMode
        {
            get { return _bcompensationMode; }
            set
            {
                // BCompensationMode is a raw byte with no range check; it starts at 0, like the R
                // and G compensation modes.
                this._bcompensationMode = value;
                NotifyPropertyChanged("BCompensationMode");
            }
        }

        /// <summary>
        /// 第一行补偿0
        /// </summary>
        public byte BCurrentCompensationFirst
        {
            get { return _bCurrentCompensationFirst; }
            set
            {
                // Red, green and blue each have First, Sec, Third and Fo current-compensation
                // bytes. VR has First, Sec and Third only, with no Fo or compensation-mode
                // property.
                this._bCurrentCompensationFirst = value;
                NotifyPropertyChanged("BCurrentCompensationFirst");
            }
        }

        /// <summary>
        /// 第一行补偿1
        /// </summary>
        public byte BCurrentCompensationSec
        {
            get { return _bCurrentCompensationSec; }
            set
            {
                this._bCurrentCompensationSec = value;
                NotifyPropertyChanged("BCurrentCompensationSec");
            }
        }

        /// <summary>
        /// 第一行补偿2
        /// </summary>
        public byte BCurrentCompensationThird
        {
            get { return _bCurrentCompensationThird; }
            set
            {
                this._bCurrentCompensationThird = value;
                NotifyPropertyChanged("BCurrentCompensationThird");
            }
        }

        /// <summary>
        /// 无扫补偿
        /// </summary>
        public byte BFirstScancompensation
        {
            get { return _bFirstScancompensation; }
            set
            {
                // The FirstScancompensation values have different defaults per channel (B 2, G 1,
                // R 0, VR 0); Clone copies whatever the source holds.
                this._bFirstScancompensation = value;
                NotifyPropertyChanged("BFirstScancompensation");
            }
        }

        /// <summary>
        /// 低灰值
        /// </summary>
        public byte BLowGrayValue
        {
            get { return _bLowGrayValue; }
            set
            {
                this._bLowGrayValue = value;
                NotifyPropertyChanged("BLowGrayValue");
            }
        }

        /// <summary>
        /// 消隐调节
        /// </summary>
        public byte BlueVanishingRating
        {
            get { return _blueVanishingRating; }
            set
            {
                this._blueVanishingRating = value;
                NotifyPropertyChanged("BlueVanishingRating");
            }
        }


        /// <summary>
        /// 交叉开关
        /// </summary>
        public bool CrossEn
        {
            get { return _crossEn; }
            set
            {
                // CrossEn is one of the few values that defaults to true; a fresh instance
                // therefore does not start with every setting off.
                this._crossEn = value;
                NotifyPropertyChanged("CrossEn");
            }
        }


        /// <summary>
        /// 透率
        /// </summary>
        public bool GclkMutiRate
        {
            get { return _gclkMutiRate; }
            set
            {
                // GclkMutiRate is a single bool for the whole chip, not one per channel, and it
                // starts false.
                this._gclkMutiRate = value;
                NotifyPropertyChanged("GclkMutiRate");
            }
        }

        /// <summary>
        /// G点亮补偿模式
        /// </summary>
        public byte GCompensationMode
        {
            get { return _gcompensationMode; }
            set
            {
                this._gcompensationMode = value;
                NotifyPropertyChanged("GCompensationMode");
            }
        }

        /// <summary>
        /// 第一行补偿0
        /// </summary>
        public byte GCurrentCompensationFirst
        {
            get { return _gCurrentCompensationFirst; }
            set
            {
                this._gCurrentCompensationFirst = value;
                NotifyPropertyChanged("GCurrentCompensationFirst");
            }
        }

        /// <summary>
        /// 第一行补偿1
        /// </summary>
        public byte GCurrentCompensationSec
        {
            get { return _gCurrentCompensationSec; }
            set
            {
                this._gCurrentCompensationSec = value;
                NotifyPropertyChanged("GCurrentCompensationSec");
            }
        }

        /// <summary>
        /// 第一行补偿2
        /// </summary>
        public byte GCurrentCompensationThird
        {
            get { return _gCurrentCompensationThird; }
            set
            {
                this._gCurrentCompensationThird = value;
                NotifyPropertyChanged("GCurrentCompensationThird");
            }
        }

        /// <summary>
        /// 无扫补偿
        /// </summary>
        public byte GFirstScancompensation
        {
            get { return _gFirstScancompensation; }
            set
            {
                this._gFirstScancompensation = value;
                NotifyPropertyChanged("GFirstScancompensation");
            }
        }

        /// <summary>
        /// 低灰值
        /// </summary>
        public byte GLowGrayValue
        {
            get { return _gLowGrayValue; }
            set
            {
                this._gLowGrayValue = value;
                NotifyPropertyChanged("GLowGrayValue");
            }
        }

        /// <summary>
        /// 灰度级数
        /// </summary>
        public byte GrayDepth
        {
            get { return _grayDepth; }
            set
            {
                // GrayDepth is one value for all channels; it starts at 2 and is copied near the
                // end of CopyTo together with the Fo bytes.
                this._grayDepth = value;
                NotifyPropertyChanged("GrayDepth");
            }
        }

        /// <summary>
        /// 消隐调节
        /// </summary>
        public byte GreenVanishingRating
        {
            get { return _greenVanishingRating; }
            set
            {
                this._greenVanishingRating = value;
                NotifyPropertyChanged("GreenVanishingRating");
            }
        }

        /// <summary>
        /// R点亮补偿模式
        /// </summary>
        public byte RCompensationMode
        {
            get { return _rcompensationMode; }
            set
            {
                this._rcompensationMode = value;
                NotifyPropertyChanged("RCompensationMode");
            }
        }

        /// <summary>
        /// 第一行补偿0
        /// </summary>
        public byte RCurrentCompensationFirst
        {
            get { return _rCurrentCompensationFirst; }
            set
            {
                this._rCurrentCompensationFirst = value;
                NotifyPropertyChanged("RCurrentCompensationFirst");
            }
        }

        /// <summary>
        /// 第一行补偿1
        /// </summary>
        public byte RCurrentCompensationSec
        {
            get { return _rCurrentCompensationSec; }
            set
            {
                this._rCurrentCompensationSec = value;
                NotifyPropertyChanged("RCurrentCompensationSec");
            }
        }

        public byte RCurrentCompensationFo
        {
            get { return _rCurrentCompensationFo; }
            set
            {
                // The three Fo values start at 0 and are the last assignments in CopyTo.
                this._rCurrentCompensationFo = value;
                NotifyPropertyChanged("RCurrentCompensationFo");
            }
        }

        public byte GCurrentCompensationFo
        {
            get { return _gCurrentCompensationFo; }
            set
            {
                this._gCurrentCompensationFo = value;
                NotifyPropertyChanged("GCurrentCompensationFo");
            }
        }

        public byte BCurrentCompensationFo
        {
            get { return _bCurrentCompensationFo; }
            set
            {
                this._bCurrentCompensationFo = value;
                NotifyPropertyChanged("BCurrentCompensationFo");
            }
        }

        /// <summary>
        /// 第一行补偿2
        /// </summary>
        public byte RCurrentCompensationThird
        {
            get { return _rCurrentCompensationThird; }
            set
            {
                this._rCurrentCompensationThird = value;
                NotifyPropertyChanged("RCurrentCompensationThird");
            }
        }


        /// <summary>
        /// 消隐调节
        /// </summary>
        public byte RedVanishingRating
        {
            get { return _redvanishingRating; }
            set
            {
                // Each channel has its own vanishing-rating byte, with defaults R 3, G 2, B 1 and
                // VR 3.
                this._redvanishingRating = value;
                NotifyPropertyChanged("RedVanishingRating");
            }
        }

        /// <summary>
        /// 无扫补偿
        /// </summary>
        public byte RFirstScancompensation
        {
            get { return _rFirstScancompensation; }
            set
            {
                this._rFirstScancompensation = value;
                NotifyPropertyChanged("RFirstScancompensation");
            }
        }

        /// <summary>
        /// 灰度低值
        /// </summary>
        public byte RLowGrayValue
        {
            get { return _rLowGrayValue; }
            set
            {
                this._rLowGrayValue = value;
                NotifyPropertyChanged("RLowGrayValue");
            }
        }

        /// <summary>
        /// 第一行补偿0
        /// </summary>
        public byte VRCurrentCompensationFirst
        {
            get { return _vrCurrentCompensationFirst; }
            set
            {
                // The VR values mirror the R ones in name and type; they are separate fields, and
                // nothing in this class links a VR value to its R counterpart.
                this._vrCurrentCompensationFirst = value;
                NotifyPropertyChanged("VRCurrentCompensationFirst");
            }
        }

        /// <summary>
        /// 第一行补偿1
        /// </summary>
        public byte VRCurrentCompensationSec
        {
            get { return _vrCurrentCompensationSec; }
            set
            {
                this._vrCurrentCompensationSec = value;
                NotifyPropertyChanged("VRCurrentCompensationSec");
            }
        }

        /// <summary>
        /// 第一行补偿2
        /// </summary>
        public byte VRCurrentCompensationThird
        {
            get { return _vrCurrentCompensationThird; }
            set
            {
                this._vrCurrentCompensationThird = value;
                NotifyPropertyChanged("VRCurrentCompensationThird");
            }
        }


        /// <summary>
        /// 消隐调节
        /// </summary>
        public byte VRedVanishingRating
        {
            get { return _vRedvanishingRating; }
            set
            {
                this._vRedvanishingRating = value;
                NotifyPropertyChanged("VRedVanishingRating");
            }
        }

        /// <summary>
        /// 无扫补偿
        /// </summary>
        public byte VRFirstScancompensation
        {
            get { return _vrFirstScancompensation; }
            set
            {
                this._vrFirstScancompensation = value;
                NotifyPropertyChanged("VRFirstScancompensation");
            }
        }

        /// <summary>
        /// 灰度低值
        /// </summary>
        public byte VRLowGrayValue
        {
            get { return _vrLowGrayValue; }
            set
            {
                this._vrLowGrayValue = value;
                NotifyPropertyChanged("VRLowGrayValue");
            }
        }


        #endregion

        #region 私有变量
        /// <summary>
        /// Defaults are not all zero. Among others, _bFirstScancompensation is 2,
        /// _blueVanishingRating 1, _crossEn true, _gCurrentCompensationThird 1, _grayDepth 2 and
        /// _rCurrentCompensationThird 2, so a newly built object already carries these values.
        /// </summary>
        private byte _bcompensationMode = 0;

        private byte _bCurrentCompensationFirst = 0;

        private byte _bCurrentCompensationSec = 0;

        private byte _bCurrentCompensationThird = 0;

        private byte _bFirstScancompensation = 2;

        private byte _bLowGrayValue = 0;

        private byte _blueVanishingRating = 1;

        private bool _crossEn = true;

        private bool _gclkMutiRate = false;

        private byte _gcompensationMode = 0;

        private byte _gCurrentCompensationFirst = 0;

        private byte _gCurrentCompensationSec = 0;

        private byte _gCurrentCompensationThird = 1;

        private byte _gFirstScancompensation = 1;

        private byte _gLowGrayValue = 0;

        private byte _grayDepth = 2;

        private byte _greenVanishingRating = 2;

        private byte _rcompensationMode = 0;

        private byte _rCurrentCompensationFirst = 0;

        private byte _rCurrentCompensationSec = 0;

        /// <summary>
        /// The Third compensation bytes also differ per channel by default (R 2, G 1, B 0, VR 2),
        /// while every First and Sec byte starts at 0.
        /// </summary>
        private byte _rCurrentCompensationThird = 2;

        private byte _redvanishingRating = 3;

        private byte _rFirstScancompensation = 0;

        private byte _rLowGrayValue = 0;

        private byte _vrCurrentCompensationFirst = 0;

        private byte _vrCurrentCompensationSec = 0;

        private byte _vrCurrentCompensationThird = 2;

        private byte _vRedvanishingRating = 3;

        private byte _vrFirstScancompensation = 0;

        private byte _vrLowGrayValue = 0;

        private byte _rCurrentCompensationFo = 0;

        private byte _gCurrentCompensationFo = 0;

        private byte _bCurrentCompensationFo = 0;

        #endregion

        /// <summary>
        /// The fresh target passes the type check in CopyTo below, which then returns true, so for
        /// an instance of this class the null branch is not reached.
        /// </summary>
        public override object Clone()
        {
            Chip9373ExtendPropety o = new Chip9373ExtendPropety();
            if (CopyTo(o))
            {
                return o;
            }
            return null;
        }

        /// <summary>
        /// Every public property of this class is assigned here, grouped roughly by channel rather
        /// than in declaration order. A new property needs its own line here, or Clone and CopyTo
        /// leave it at the target's existing value.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip9373ExtendPropety))
            {
                return false;
            }
            Chip9373ExtendPropety o = (Chip9373ExtendPropety)obj;
            o.BCurrentCompensationFirst = this.BCurrentCompensationFirst;
            o.BCurrentCompensationSec = this.BCurrentCompensationSec;
            o.BCurrentCompensationThird = this.BCurrentCompensationThird;
            o.BFirstScancompensation = this.BFirstScancompensation;
            o.BLowGrayValue = this.BLowGrayValue;
            o.BlueVanishingRating = this.BlueVanishingRating;
            // The three compensation modes are copied together in the middle of the blue group.
            // Since each setter touches only its own field, this placement affects only the order
            // of the notifications.
            o.RCompensationMode = this.RCompensationMode;
            o.GCompensationMode = this.GCompensationMode;
            o.BCompensationMode = this.BCompensationMode;
            o.CrossEn = this.CrossEn;
            o.GclkMutiRate = this.GclkMutiRate;
            o.GCurrentCompensationFirst = this.GCurrentCompensationFirst;
            o.GCurrentCompensationSec = this.GCurrentCompensationSec;
            o.GCurrentCompensationThird = this.GCurrentCompensationThird;
            o.GFirstScancompensation = this.GFirstScancompensation;
            o.GLowGrayValue = this.GLowGrayValue;
            o.GreenVanishingRating = this.GreenVanishingRating;
            o.RCurrentCompensationFirst = this.RCurrentCompensationFirst;
            o.RCurrentCompensationSec = this.RCurrentCompensationSec;
            o.RCurrentCompensationThird = this.RCurrentCompensationThird;
            o.RedVanishingRating = this.RedVanishingRating;
            o.RFirstScancompensation = this.RFirstScancompensation;
            o.RLowGrayValue = this.RLowGrayValue;
            o.VRCurrentCompensationFirst = this.VRCurrentCompensationFirst;
            o.VRCurrentCompensationSec = this.VRCurrentCompensationSec;
            o.VRCurrentCompensationThird = this.VRCurrentCompensationThird;
            o.VRedVanishingRating = this.VRedVanishingRating;
            o.VRFirstScancompensation = this.VRFirstScancompensation;
            o.VRLowGrayValue = this.VRLowGrayValue;

            // GrayDepth and the three Fo bytes come last; each assignment still triggers its own
            // NotifyPropertyChanged on the target.
            o.GrayDepth = this.GrayDepth;
            o.RCurrentCompensationFo = this.RCurrentCompensationFo;
            o.GCurrentCompensationFo = this.GCurrentCompensationFo;
            o.BCurrentCompensationFo = this.BCurrentCompensationFo;
            // Once the type check passes, the method returns true; none of the assignments reports
            // a failure.
            return true;
        }
    }
}
