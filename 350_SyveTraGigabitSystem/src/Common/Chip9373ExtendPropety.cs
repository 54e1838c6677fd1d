/*
 * Holds the 9373 chip's per-channel settings. For red, green, blue and virtual red it keeps
 * current compensation values in three or four groups, a first-scan compensation, a low-gray value
 * and a vanishing rating. It also keeps compensation modes for red, green and blue, plus a shared
 * gray depth, a cross switch and a clock multiplier switch. Every property setter stores its field
 * and then calls the inherited NotifyPropertyChanged with the property name. CopyTo writes all
 * thirty-three values onto another Chip9373ExtendPropety through those setters. Clone creates a
 * fresh instance with the field defaults and then overwrites every value through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 9373专属属性类，只用于9373
    /// </summary>
    public class Chip9373ExtendPropety : ChipBaseExtendPropey
    {
        #region _field

        /// <summary>
        /// Red, green and blue each have a compensation mode; the virtual red channel has no such
        /// field.
        /// </summary>
        private byte _bcompensationMode;
        /// <summary>
        /// The First, Sec and Third current compensation groups exist for all four channels.
        /// </summary>
        byte _bCurrentCompensationFirst;
        byte _bCurrentCompensationSec;
        byte _bCurrentCompensationThird;
        /// <summary>
        /// Several fields start from non-zero defaults: this one starts at 2, the gray depth at 2
        /// and the red vanishing rating at 3. A new instance carries these until they are assigned,
        /// and Clone replaces them with the source's values.
        /// </summary>
        byte _bFirstScancompensation = 2;
        byte _bLowGrayValue;
        byte _blueVanishingRating = 1;
        /// <summary>
        /// This is the only flag that starts as true, so a freshly constructed instance begins in
        /// the state that the trailing note gives for 1.
        /// </summary>
        bool _crossEn = true; //Gclk/CR/RI线状态输出控制（1为处在相位检测状态	0为正常工作状态）
        bool _gclkMutiRate;
        private byte _gcompensationMode;
        byte _gCurrentCompensationFirst;
        byte _gCurrentCompensationSec;
        /// <summary>
        /// The third-group defaults differ by channel: green starts at 1, red and virtual red at 2,
        /// and blue at 0.
        /// </summary>
        byte _gCurrentCompensationThird = 1;
        byte _gFirstScancompensation = 1;
        byte _gLowGrayValue;
        byte _grayDepth = 2;
        /// <summary>
        /// Vanishing ratings default to 1 for blue, 2 for green and 3 for red and virtual red.
        /// </summary>
        byte _greenVanishingRating = 2;
        private byte _rcompensationMode;
        byte _rCurrentCompensationFirst;
        byte _rCurrentCompensationSec;
        byte _rCurrentCompensationThird = 2;
        private byte _redvanishingRating = 3;
        byte _rFirstScancompensation;
        byte _rLowGrayValue;
        byte _vrCurrentCompensationFirst;
        byte _vrCurrentCompensationSec;
        byte _vrCurrentCompensationThird = 2;
        private byte _vRedvanishingRating = 3;
        byte _vrFirstScancompensation;
        byte _vrLowGrayValue;

        //四组
        private byte _rCurrentCompensationFo;
        /// <summary>
        /// These fourth-group fields, together with the red one just above, start at zero and exist
        /// only for red, green and blue.
        /// </summary>
        private byte _gCurrentCompensationFo;
        private byte _bCurrentCompensationFo;
        #endregion

        #region Public Function

        /// <summary>
        /// Ret starts with the field defaults, but CopyTo assigns all thirty-three values, so none
        /// of those defaults survive in the returned clone. The null branch is not reached because
        /// Ret passes CopyTo's type check.
        /// </summary>
        public override object Clone()
        {
            Chip9373ExtendPropety Ret = new Chip9373ExtendPropety();
            if (this.CopyTo(Ret))
            {
                return Ret;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 拷贝函数,成功返回ture，失败返回false
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Null or any other type returns false and leaves the target untouched; subclasses of
            // this type are accepted.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip9373ExtendPropety))
            {
                return false;
            }

            Chip9373ExtendPropety IstObj = (Chip9373ExtendPropety)obj;

            // Each assignment goes through the target's setter, so the target raises one change
            // notification per value, thirty-three in all, in the order listed here.
            IstObj.BCurrentCompensationFirst = BCurrentCompensationFirst;
            IstObj.BCurrentCompensationSec = BCurrentCompensationSec;
            IstObj.BCurrentCompensationThird = BCurrentCompensationThird;
            IstObj.BFirstScancompensation = BFirstScancompensation;
            IstObj.BLowGrayValue = BLowGrayValue;
            IstObj.BlueVanishingRating = BlueVanishingRating;
            // The compensation modes are copied in the middle of the blue and green values; this
            // order only affects the sequence of notifications.
            IstObj.RCompensationMode = RCompensationMode;
            IstObj.GCompensationMode = GCompensationMode;
            IstObj.BCompensationMode = BCompensationMode;
            IstObj.CrossEn = CrossEn;
            IstObj.GclkMutiRate = GclkMutiRate;
            IstObj.GCurrentCompensationFirst = GCurrentCompensationFirst;
            IstObj.GCurrentCompensationSec = GCurrentCompensationSec;
            IstObj.GCurrentCompensationThird = GCurrentCompensationThird;
            IstObj.GFirstScancompensation = GFirstScancompensation;
            IstObj.GLowGrayValue = GLowGrayValue;
            IstObj.GreenVanishingRating = GreenVanishingRating;
            IstObj.RCurrentCompensationFirst = RCurrentCompensationFirst;
            IstObj.RCurrentCompensationSec = RCurrentCompensationSec;
            IstObj.RCurrentCompensationThird = RCurrentCompensationThird;
            IstObj.RedVanishingRating = RedVanishingRating;
            IstObj.RFirstScancompensation = RFirstScancompensation;
            IstObj.RLowGrayValue = RLowGrayValue;
            IstObj.VRCurrentCompensationFirst = VRCurrentCompensationFirst;
            IstObj.VRCurrentCompensationSec = VRCurrentCompensationSec;
            IstObj.VRCurrentCompensationThird = VRCurrentCompensationThird;
            IstObj.VRedVanishingRating = VRedVanishingRating;
            IstObj.VRFirstScancompensation = VRFirstScancompensation;
            IstObj.VRLowGrayValue = VRLowGrayValue;
            // The gray depth is copied after all channel values; it is a single value for the chip
            // rather than one per colour.
            IstObj.GrayDepth = GrayDepth;
            // The fourth group is copied last. A new field added to this class needs its own line
            // here, or clones will keep the constructor default for it instead of the source's
            // value.
            IstObj.RCurrentCompensationFo = RCurrentCompensationFo;
            IstObj.GCurrentCompensationFo = GCurrentCompensationFo;
            IstObj.BCurrentCompensationFo = BCurrentCompensationFo;
            return true;
        }

        #endregion

        #region Propety

        /// <summary>
        /// Raw byte with no range check, so any value from 0 to 255 is stored and reported.
        /// </summary>
        public byte BCompensationMode
        {
            get
            {
                return this._bcompensationMode;
            }
            set
            {
                this._bcompensationMode = value;
                // The literal must stay identical to the property name when renaming, because it
                // is passed as text rather than derived from the member.
                this.NotifyPropertyChanged("BCompensationMode");
            }
        }

        public byte BCurrentCompensationFirst
        {
            get
            {
                return this._bCurrentCompensationFirst;
            }
            set
            {
                this._bCurrentCompensationFirst = value;
                this.NotifyPropertyChanged("BCurrentCompensationFirst");
            }
        }

        public byte BCurrentCompensationSec
        {
            get
            {
                return this._bCurrentCompensationSec;
            }
            set
            {
                this._bCurrentCompensationSec = value;
                this.NotifyPropertyChanged("BCurrentCompensationSec");
            }
        }

        public byte BCurrentCompensationThird
        {
            get
            {
                return this._bCurrentCompensationThird;
            }
            set
            {
                this._bCurrentCompensationThird = value;
                this.NotifyPropertyChanged("BCurrentCompensationThird");
            }
        }

        public byte BFirstScancompensation
        {
            get
            {
                return this._bFirstScancompensation;
            }
            set
            {
                this._bFirstScancompensation = value;
                this.NotifyPropertyChanged("BFirstScancompensation");
            }
        }

        public byte BLowGrayValue
        {
            get
            {
                return this._bLowGrayValue;
            }
            set
            {
                this._bLowGrayValue = value;
                this.NotifyPropertyChanged("BLowGrayValue");
            }
        }

        public byte BlueVanishingRating
        {
            get
            {
                return this._blueVanishingRating;
            }
            set
            {
                this._blueVanishingRating = value;
                this.NotifyPropertyChanged("BlueVanishingRating");
            }
        }

        /// <summary>
        /// A plain flag whose meaning is given by the note on its field; the getter returns the
        /// stored value without conversion.
        /// </summary>
        public bool CrossEn
        {
            get
            {
                return this._crossEn;
            }
            set
            {
                this._crossEn = value;
                this.NotifyPropertyChanged("CrossEn");
            }
        }

        /// <summary>
        /// 倍频（GCLK分割模式开关）
        /// </summary>
        public bool GclkMutiRate
        {
            get
            {
                return this._gclkMutiRate;
            }
            set
            {
                this._gclkMutiRate = value;
                this.NotifyPropertyChanged("GclkMutiRate");
            }
        }

        public byte GCompensationMode
        {
            get
            {
                return this._gcompensationMode;
            }
            set
            {
                this._gcompensationMode = value;
                this.NotifyPropertyChanged("GCompensationMode");
            }
        }

        public byte GCurrentCompensationFirst
        {
            get
            {
                return this._gCurrentCompensationFirst;
            }
            set
            {
                this._gCurrentCompensationFirst = value;
                this.NotifyPropertyChanged("GCurrentCompensationFirst");
            }
        }

        public byte GCurrentCompensationSec
        {
            get
            {
                return this._gCurrentCompensationSec;
            }
            set
            {
                this._gCurrentCompensationSec = value;
                this.NotifyPropertyChanged("GCurrentCompensationSec");
            }
        }

        public byte GCurrentCompensationThird
        {
            get
            {
                return this._gCurrentCompensationThird;
            }
            set
            {
                this._gCurrentCompensationThird = value;
                this.NotifyPropertyChanged("GCurrentCompensationThird");
            }
        }

        public byte GFirstScancompensation
        {
            get
            {
                return this._gFirstScancompensation;
            }
            set
            {
                this._gFirstScancompensation = value;
                this.NotifyPropertyChanged("GFirstScancompensation");
            }
        }

        public byte GLowGrayValue
        {
            get
            {
                return this._gLowGrayValue;
            }
            set
            {
                this._gLowGrayValue = value;
                this.NotifyPropertyChanged("GLowGrayValue");
            }
        }

        /// <summary>
        /// One value for the whole chip rather than per channel; it starts at 2.
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                return this._grayDepth;
            }
            set
            {
                this._grayDepth = value;
                this.NotifyPropertyChanged("GrayDepth");
            }
        }

        public byte GreenVanishingRating
        {
            get
            {
                return this._greenVanishingRating;
            }
            set
            {
                this._greenVanishingRating = value;
                this.NotifyPropertyChanged("GreenVanishingRating");
            }
        }

        public byte RCompensationMode
        {
            get
            {
                return this._rcompensationMode;
            }
            set
            {
                this._rcompensationMode = value;
                this.NotifyPropertyChanged("RCompensationMode");
            }
        }

        public byte RCurrentCompensationFirst
        {
            get
            {
                return this._rCurrentCompensationFirst;
            }
            set
            {
                this._rCurrentCompensationFirst = value;
                this.NotifyPropertyChanged("RCurrentCompensationFirst");
            }
        }

        public byte RCurrentCompensationSec
        {
            get
            {
                return this._rCurrentCompensationSec;
            }
            set
            {
                this._rCurrentCompensationSec = value;
                this.NotifyPropertyChanged("RCurrentCompensationSec");
            }
        }

        /// <summary>
        /// The fourth-group properties are declared between the red second and third groups, but
        /// they behave the same as the other byte properties.
        /// </summary>
        public byte RCurrentCompensationFo
        {
            get
            {
                return this._rCurrentCompensationFo;
            }
            set
            {
                this._rCurrentCompensationFo = value;
                this.NotifyPropertyChanged("RCurrentCompensationFo");
            }
        }
        public byte GCurrentCompensationFo
        {
            get
            {
                return this._gCurrentCompensationFo;
            }
            set
            {
                this._gCurrentCompensationFo = value;
                this.NotifyPropertyChanged("GCurrentCompensationFo");
            }
        }
        public byte BCurrentCompensationFo
        {
            get
            {
                return this._bCurrentCompensationFo;
            }
            set
            {
                this._bCurrentCompensationFo = value;
                this.NotifyPropertyChanged("BCurrentCompensationFo");
            }
        }
        public byte RCurrentCompensationThird
        {
            get
            {
                return this._rCurrentCompensationThird;
            }
            set
            {
                this._rCurrentCompensationThird = value;
                this.NotifyPropertyChanged("RCurrentCompensationThird");
            }
        }

        public byte RedVanishingRating
        {
            get
            {
                return this._redvanishingRating;
            }
            set
            {
                this._redvanishingRating = value;
                this.NotifyPropertyChanged("RedVanishingRating");
            }
        }

        public byte RFirstScancompensation
        {
            get
            {
                return this._rFirstScancompensation;
            }
            set
            {
                this._rFirstScancompensation = value;
                this.NotifyPropertyChanged("RFirstScancompensation");
            }
        }

        public byte RLowGrayValue
        {
            get
            {
                return this._rLowGrayValue;
            }
            set
            {
                this._rLowGrayValue = value;
                this.NotifyPropertyChanged("RLowGrayValue");
            }
        }

        /// <summary>
        /// Virtual red has First, Sec and Third groups only; there is no fourth-group property or
        /// compensation mode property for it.
        /// </summary>
        public byte VRCurrentCompensationFirst
        {
            get
            {
                return this._vrCurrentCompensationFirst;
            }
            set
            {
                this._vrCurrentCompensationFirst = value;
                this.NotifyPropertyChanged("VRCurrentCompensationFirst");
            }
        }

        public byte VRCurrentCompensationSec
        {
            get
            {
                return this._vrCurrentCompensationSec;
            }
            set
            {
                this._vrCurrentCompensationSec = value;
                this.NotifyPropertyChanged("VRCurrentCompensationSec");
            }
        }

        public byte VRCurrentCompensationThird
        {
            get
            {
                return this._vrCurrentCompensationThird;
            }
            set
            {
                this._vrCurrentCompensationThird = value;
                this.NotifyPropertyChanged("VRCurrentCompensationThird");
            }
        }

        /// <summary>
        /// Starts at 3, the same as the red rating.
        /// </summary>
        public byte VRedVanishingRating
        {
            get
            {
                return this._vRedvanishingRating;
            }
            set
            {
                this._vRedvanishingRating = value;
                this.NotifyPropertyChanged("VRedVanishingRating");
            }
        }

        public byte VRFirstScancompensation
        {
            get
            {
                return this._vrFirstScancompensation;
            }
            set
            {
                this._vrFirstScancompensation = value;
                this.NotifyPropertyChanged("VRFirstScancompensation");
            }
        }

        /// <summary>
        /// Like the other low-gray values, this one starts at zero and is copied by CopyTo with the
        /// rest of the virtual red values.
        /// </summary>
        public byte VRLowGrayValue
        {
            get
            {
                return this._vrLowGrayValue;
            }
            set
            {
                this._vrLowGrayValue = value;
                this.NotifyPropertyChanged("VRLowGrayValue");
            }
        }
        #endregion
    }
}
