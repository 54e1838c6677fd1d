/*
 * Holds the SUM2017T chip type's settings: an advanced-mode flag, per-colour vanishing and
 * vanishing-compensation levels, per-colour constant settings, and four 16-bit register words for
 * red, green, blue and VRed. Fields and properties sit in separate regions, and every value starts
 * at 0 or false. Each setter stores the value and calls NotifyPropertyChanged with the property's
 * name. CopyTo carries all fourteen values to another instance, and Clone uses it to make a copy.
 */
using System;
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 此类描述SUM2017T类型的芯片的扩展属性。
    /// </summary>
    public class ChipSUM2017TExtendProperty : ChipBaseExtendPropey
    {
        #region 属性变量
        private bool _isAdvancedMode = false;

        /// <summary>
        /// These are bytes, so each level holds 0 to 255. The setters below accept any byte without
        /// a range check.
        /// </summary>
        private byte _rSetVanishingCompensation = 0;
        private byte _gSetVanishingCompensation = 0;
        private byte _bSetVanishingCompensation = 0;
        private byte _rSetVanishing = 0;
        private byte _gSetVanishing = 0;
        private byte _bSetVanishing = 0;


        /// <summary>
        /// These have no initializer, so they start at 0 like the explicitly zeroed fields above.
        /// </summary>
        private byte _rConstantSettings;
        private byte _gConstantSettings;
        private byte _bConstantSettings;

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
        /// Every setter in this class calls NotifyPropertyChanged without first comparing with the
        /// stored value, so a notice goes out even when the value is unchanged.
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
       

        public byte RConstantSettings
        {
            get
            {
                return _rConstantSettings;
            }
            set
            {
                _rConstantSettings = value;
                NotifyPropertyChanged("RConstantSettings");
            }
        }
        public byte GConstantSettings
        {
            get
            {
                return _gConstantSettings;
            }
            set
            {
                _gConstantSettings = value;
                NotifyPropertyChanged("GConstantSettings");
            }
        }
        public byte BConstantSettings
        {
            get
            {
                return _bConstantSettings;
            }
            set
            {
                _bConstantSettings = value;
                NotifyPropertyChanged("BConstantSettings");
            }
        }
        /// <summary>
        /// The four register words start at 0 here, whereas the IT1505 class starts its words and
        /// the SUM2017TD class starts three of its words at non-zero values.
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
        /// Returns false without touching obj when obj is null or not a ChipSUM2017TExtendProperty.
        /// Otherwise it copies all fourteen values through the target's setters and returns true.
        /// The base CopyTo is not called.
        /// </summary>
        public override bool CopyTo(object obj)
        {

            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipSUM2017TExtendProperty))
            {
                return false;
            }

            ChipSUM2017TExtendProperty chipExtendProperty = (ChipSUM2017TExtendProperty)obj;


            // Values are copied in this order: vanishing, compensation, constant settings,
            // advanced mode, then register words. Each set raises a notice on the target right
            // away, so a handler reacting to IsAdvancedMode still sees the target's old register
            // words.
            chipExtendProperty.RSetVanishing = this.RSetVanishing;
            chipExtendProperty.GSetVanishing = this.GSetVanishing;
            chipExtendProperty.BSetVanishing = this.BSetVanishing;

            chipExtendProperty.RSetVanishingCompensation = this.RSetVanishingCompensation;
            chipExtendProperty.GSetVanishingCompensation = this.GSetVanishingCompensation;
            chipExtendProperty.BSetVanishingCompensation = this.BSetVanishingCompensation;

            chipExtendProperty.RConstantSettings = this.RConstantSettings;
            chipExtendProperty.GConstantSettings = this.GConstantSettings;
            chipExtendProperty.BConstantSettings = this.BConstantSettings;


            chipExtendProperty.IsAdvancedMode = this.IsAdvancedMode;
            chipExtendProperty.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            chipExtendProperty.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            chipExtendProperty.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            chipExtendProperty.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            return true;
        }


        /// <summary>
        /// With the CopyTo above, a fresh instance always passes the null and type checks, so Clone
        /// returns the filled copy rather than null.
        /// </summary>
        public override object Clone()
        {
            ChipSUM2017TExtendProperty chipExtendProperty = new ChipSUM2017TExtendProperty();
            if (this.CopyTo(chipExtendProperty))
            {
                return chipExtendProperty;
            }
            return null;
        }
    }
}
