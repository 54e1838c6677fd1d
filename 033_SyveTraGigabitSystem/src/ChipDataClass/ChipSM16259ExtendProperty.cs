/*
 * Holds the extended settings for the SM16259 chip as bindable properties, and each setter stores
 * its value and then raises a change notification through the base class's NotifyPropertyChanged.
 * Most properties are independent fields. Gain, however, is a view onto the low six bits of
 * RegValueConfigFirst, so the two share state and a change to either alters what the other
 * reports. CopyTo pushes every property onto another instance of this type and then lets the base
 * class copy its own part. Clone builds a fresh instance through CopyTo.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Marked serializable, so the private backing fields, including the raw register words, are
    /// kept when the object is serialized.
    /// </summary>
    [Serializable]
    public class ChipSM16259ExtendProperty : ChipBaseExtendPropey
    {
        private bool _isShadowsEnable = true;
        /// <summary>
        /// Neither this setter nor the ones below check ranges or equality, so assigning the
        /// current value again still raises a notification.
        /// </summary>
        public bool IsShadowsEnable
        {
            get { return _isShadowsEnable; }
            set
            {
                _isShadowsEnable = value;
                NotifyPropertyChanged("IsShadowsEnable");
            }
        }

        private MultiplierGrade _multiplierGrade = MultiplierGrade.EightGrade;
        public MultiplierGrade MultiplierGrade
        {
            get { return _multiplierGrade; }
            set
            {
                _multiplierGrade = value;
                NotifyPropertyChanged("MultiplierGrade");
            }
        }

        private byte _scanTypeUshort = 32;
        public byte ScanTypeUshort
        {
            get { return _scanTypeUshort; }
            set
            {
                _scanTypeUshort = value;
                NotifyPropertyChanged("ScanTypeUshort");
            }
        } 

        private byte _lowAshCompensationTwo = 0x00;
        public byte LowAshCompensationTwo
        {
            get { return _lowAshCompensationTwo; }
            set
            {
                _lowAshCompensationTwo = value;
                NotifyPropertyChanged("LowAshCompensationTwo");
            }
        } 

        /// <summary>
        /// This is only the starting value: the getter overwrites it from the register before
        /// returning, so the register word is what counts.
        /// </summary>
        private byte _gain = 0x39;
        public byte Gain
        {
            get
            {
                // Takes bits 0–5 of the first register word. With the default 0xFF39, 0xFF39 &
                // 0x3F gives 0x39. The field is refreshed as a side effect, which keeps it in step
                // after RegValueConfigFirst has been set directly.
                _gain = (byte)(_regValueConfigFirst & 0x3F);
                return _gain;
            }
            set
            {
                _gain = value;
                // Clears bits 0–5 with 0xFFC0, then ORs in the new gain and keeps bits 6–15. For
                // example, setting 0x20 on 0xFF39 gives 0xFF00 | 0x20 = 0xFF20. The value is ORed
                // in without a mask, so only values 0–63 leave the upper bits as they were.
                _regValueConfigFirst = (UInt16)((_regValueConfigFirst & 0xFFC0) | value);
                // Only Gain is announced here, so bindings to RegValueConfigFirst get no
                // notification for this change.
                NotifyPropertyChanged("Gain");
            }
        } 

        /// <summary>
        /// Default register word whose low six bits (0x39) equal the default gain.
        /// </summary>
        private UInt16 _regValueConfigFirst = 0XFF39;
        public UInt16 RegValueConfigFirst
        {
            get { return _regValueConfigFirst; }
            set
            {
                // Replaces all sixteen bits, including the six that Gain reads, but raises no Gain
                // notification.
                _regValueConfigFirst = value;
                NotifyPropertyChanged("RegValueConfigFirst");
            }
        } 

        private byte _lowAshCompensationOne = 0x00;
        public byte LowAshCompensationOne
        {
            get { return _lowAshCompensationOne; }
            set
            {
                _lowAshCompensationOne = value;
                NotifyPropertyChanged("LowAshCompensationOne");
            }
        } 

        private bool _isOpenTest = false;
        public bool IsOpenTest
        {
            get { return _isOpenTest; }
            set
            {
                _isOpenTest = value;
                NotifyPropertyChanged("IsOpenTest");
            }
        } 

        private OpenTestVoltageGrade _openTestVoltageGrade = OpenTestVoltageGrade.OneVoltageGrade;
        public OpenTestVoltageGrade OpenTestVoltageGrade
        {
            get { return _openTestVoltageGrade; }
            set
            {
                _openTestVoltageGrade = value;
                NotifyPropertyChanged("OpenTestVoltageGrade");
            }
        } 

        private byte _blankingMode = 0x02;
        public byte BlankingMode
        {
            get { return _blankingMode; }
            set
            {
                _blankingMode = value;
                NotifyPropertyChanged("BlankingMode");
            }
        }  

        private UInt16 _regValueConfigSecond = 0x000B;
        public UInt16 RegValueConfigSecond
        {
            get { return _regValueConfigSecond; }
            set
            {
                _regValueConfigSecond = value;
                NotifyPropertyChanged("RegValueConfigSecond");
            }
        }  

        private bool _isEnergySaving = false;
        public bool IsEnergySaving
        {
            get { return _isEnergySaving; }
            set
            {
                _isEnergySaving = value;
                NotifyPropertyChanged("IsEnergySaving");
            }
        }  

        private byte _shadowVoltageOne = 0x00;
        public byte ShadowVoltageOne
        {
            get { return _shadowVoltageOne; }
            set
            {
                _shadowVoltageOne = value;
                NotifyPropertyChanged("ShadowVoltageOne");
            }
        } 

        private byte _shadowVoltageTwo = 0x00;
        public byte ShadowVoltageTwo
        {
            get { return _shadowVoltageTwo; }
            set
            {
                _shadowVoltageTwo = value;
                NotifyPropertyChanged("ShadowVoltageTwo");
            }
        }  

        private PWMModel _pWMModel = PWMModel.OneModel;
        public PWMModel PWMModel
        {
            get { return _pWMModel; }
            set
            {
                _pWMModel = value;
                NotifyPropertyChanged("PWMModel");
            }
        }  

        private UInt16 _regValueConfigThird = 0x0C00;
        public UInt16 RegValueConfigThird
        {
            get { return _regValueConfigThird; }
            set
            {
                _regValueConfigThird = value;
                NotifyPropertyChanged("RegValueConfigThird");
            }
        }  

            /// <summary>
            /// Unlike the other backing fields, this one is public, so writing it directly skips
            /// the LowAshGrade notification.
            /// </summary>
            public LowAshGrade _lowAshGrade = LowAshGrade.NotEffective;
        public LowAshGrade LowAshGrade
        {
            get { return _lowAshGrade; }
            set
            {
                _lowAshGrade = value;
                NotifyPropertyChanged("LowAshGrade");
            }
        } 

        private UInt16 _regValueConfigForth = 0x0000;
        public UInt16 RegValueConfigForth
        {
            get { return _regValueConfigForth; }
            set
            {
                _regValueConfigForth = value;
                NotifyPropertyChanged("RegValueConfigForth");
            }
        }  
 

        /// <summary>
        /// Returns false for null or for an object that is neither this type nor a subclass of it;
        /// otherwise the base class copy decides the result. Every assignment goes through the
        /// target's setter, so the target raises one notification per property.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16259ExtendProperty))
            {
                return false;
            }
            ChipSM16259ExtendProperty o = (ChipSM16259ExtendProperty)obj;
            o.IsShadowsEnable = IsShadowsEnable;
            o.MultiplierGrade = this.MultiplierGrade;
            o.ScanTypeUshort = ScanTypeUshort;
            o.LowAshCompensationTwo = LowAshCompensationTwo;
            o.Gain = Gain;
            // Copied after Gain, so the target's whole first register, Gain bits included, ends up
            // equal to the source's. The earlier Gain assignment only contributes the Gain
            // notification.
            o.RegValueConfigFirst = RegValueConfigFirst;
            o.LowAshCompensationOne = LowAshCompensationOne;
            o.IsOpenTest = IsOpenTest;
            o.OpenTestVoltageGrade = this.OpenTestVoltageGrade;
            o.BlankingMode = BlankingMode;
            o.RegValueConfigSecond = RegValueConfigSecond;
            o.IsEnergySaving = IsEnergySaving;
            o.ShadowVoltageOne = ShadowVoltageOne;
            o.ShadowVoltageTwo = ShadowVoltageTwo;
            o.PWMModel = this.PWMModel;
            o.RegValueConfigThird = RegValueConfigThird;
            o.LowAshGrade = this.LowAshGrade;
            o.RegValueConfigForth = RegValueConfigForth;
            // The base class fields are copied last, and the base result becomes the return value.
            return base.CopyTo(obj);
        }

        public override object Clone()
        {
            ChipSM16259ExtendProperty o = new ChipSM16259ExtendProperty();
            // A fresh instance of the exact type passes both type checks, so a null result comes
            // only from the base copy returning false.
            if (CopyTo(o))
            {
                return o;
            }
            return null;
        }
    }
}
