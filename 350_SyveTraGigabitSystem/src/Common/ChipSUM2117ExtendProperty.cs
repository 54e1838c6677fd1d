/*
 * Holds the SUM2117 chip type's settings: an advanced-mode flag, per-colour vanishing and
 * vanishing-compensation levels, three int values (InflectionCurrent, SetCurrentPosition,
 * SetDataInput), and four 16-bit register words for red, green, blue and VRed. Each setter stores
 * the value and calls NotifyPropertyChanged with the property's own name. CopyTo carries all
 * fourteen values to another instance of this type, and Clone relies on it to make a copy.
 */
using System;
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 此类描述SUM2117类型的芯片的扩展属性。
    /// </summary>
    public class ChipSUM2117ExtendProperty : ChipBaseExtendPropey
    {
        #region 属性变量
        private bool _isAdvancedMode = false;

        private byte _rSetVanishingCompensation = 0;
        private byte _gSetVanishingCompensation = 0;
        private byte _bSetVanishingCompensation = 0;
        /// <summary>
        /// Unlike the compensation fields above, these have no initializer, but as byte fields they
        /// still start at 0.
        /// </summary>
        private byte _rSetVanishing;
        private byte _gSetVanishing;
        private byte _bSetVanishing;
        
     
        #endregion

        #region 属性

        /// <summary>
        /// 是否打开高级设置模式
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
        /// Like every setter in this class, it stores the byte and raises the notice without
        /// comparing against the old value or checking a range.
        /// </summary>
        public byte RSetVanishingCompensation
        {
            get
            {
                return _rSetVanishingCompensation;
            }
            set
            {
                _rSetVanishingCompensation = value;
                NotifyPropertyChanged("RSetVanishingCompensation");
            }
        }
        public byte GSetVanishingCompensation
        {
            get
            {
                return _gSetVanishingCompensation;
            }
            set
            {
                _gSetVanishingCompensation = value;
                NotifyPropertyChanged("GSetVanishingCompensation");
            }
        }
        public byte BSetVanishingCompensation
        {
            get
            {
                return _bSetVanishingCompensation;
            }
            set
            {
                _bSetVanishingCompensation = value;
                NotifyPropertyChanged("BSetVanishingCompensation");
            }
        }
        public byte RSetVanishing
        {
            get
            {
                return _rSetVanishing;
            }
            set
            {
                _rSetVanishing = value;
                NotifyPropertyChanged("RSetVanishing");
            }
        }
        public byte GSetVanishing
        {
            get
            {
                return _gSetVanishing;
            }
            set
            {
                _gSetVanishing = value;
                NotifyPropertyChanged("GSetVanishing");
            }
        }
        public byte BSetVanishing
        {
            get
            {
                return _bSetVanishing;
            }
            set
            {
                _bSetVanishing = value;
                NotifyPropertyChanged("BSetVanishing");
            }
        }

        /// <summary>
        /// A plain int that starts at 0. The setter accepts any int, negative values included.
        /// </summary>
        private int _inflectionCurrent;
        public int InflectionCurrent
        {
            get { return _inflectionCurrent; }
            set { _inflectionCurrent = value;
            NotifyPropertyChanged("InflectionCurrent");
            }
        }

        private int _setCurrentPosition = 0;
        /// <summary>
        /// 设置电流位置
        /// </summary>
        public int SetCurrentPosition
        {
            get { return _setCurrentPosition; }
            set { _setCurrentPosition = value;
            NotifyPropertyChanged("SetCurrentPosition");
            }
        }

        /// <summary>
        /// SetDataInput starts at 1. It is the only value in this class that does not start at 0 or
        /// false.
        /// </summary>
        private int _setDataInput = 1;

        public int SetDataInput
        {
            get { return _setDataInput; }
            set { _setDataInput = value;
            NotifyPropertyChanged("SetDataInput");
            }
        }
        /// <summary>
        /// The four register words start at 0, as in the SUM2017T class.
        /// </summary>
        private ushort _redRegValueConfigFirst;
        public ushort RedRegValueConfigFirst
        {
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
        private ushort _greenRegValueConfigFirst;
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
        private ushort _blueRegValueConfigFirst;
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

        private ushort _vRedRegValueConfigFirst;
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
        #endregion


        /// <summary>
        /// Returns false for a null obj or one that is not a ChipSUM2117ExtendProperty. Otherwise
        /// it copies every value declared in this class through the target's setters and returns
        /// true without calling the base CopyTo.
        /// </summary>
        public override bool CopyTo(object obj)
        {

            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipSUM2117ExtendProperty))
            {
                return false;
            }

            ChipSUM2117ExtendProperty chipExtendProperty = (ChipSUM2117ExtendProperty)obj;


            chipExtendProperty.RSetVanishing = this.RSetVanishing;
            chipExtendProperty.GSetVanishing = this.GSetVanishing;
            chipExtendProperty.BSetVanishing = this.BSetVanishing;

            chipExtendProperty.RSetVanishingCompensation = this.RSetVanishingCompensation;
            chipExtendProperty.GSetVanishingCompensation = this.GSetVanishingCompensation;
            chipExtendProperty.BSetVanishingCompensation = this.BSetVanishingCompensation;

            // The three int values are copied after the vanishing levels and before the
            // advanced-mode flag and register words. Each set raises its notice on the target at
            // once, so handlers may see the target only partly updated.
            chipExtendProperty.SetCurrentPosition = this.SetCurrentPosition;

            chipExtendProperty.InflectionCurrent = this.InflectionCurrent;

            chipExtendProperty.SetDataInput = this.SetDataInput;

            chipExtendProperty.IsAdvancedMode = this.IsAdvancedMode;
            chipExtendProperty.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            chipExtendProperty.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            chipExtendProperty.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            chipExtendProperty.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            return true;
        }


        /// <summary>
        /// With this CopyTo, a new instance always passes the null and type checks, so the filled
        /// copy is returned. Callers still cast the object result.
        /// </summary>
        public override object Clone()
        {
            ChipSUM2117ExtendProperty chipExtendProperty = new ChipSUM2117ExtendProperty();
            if (this.CopyTo(chipExtendProperty))
            {
                return chipExtendProperty;
            }
            return null;
        }
    }
}
