/*
 * Adds settings on top of another chip's settings class: per-colour byte tuning values, an
 * advanced-mode switch and four 16-bit register values, each setter raising a change notification.
 * CopyTo writes this class's fourteen properties onto the target, then passes the same target to
 * the base class's CopyTo, whose return becomes the result, so one copy carries both layers. Clone
 * relies on that chain: it creates a default instance and returns it only if the whole chain
 * reports success.
 */
using System;

using System.Collections.Generic;


using System.Xml.Serialization;



namespace SyveTra.GigabitSystem.Common

{
    public class ChipSM16017SExtendProperty : Chip5152ExtendProperty

    {
        /// <summary>
        /// The defaults differ by colour. Red uses 0 dim compensation and 6 low-ash improvement,
        /// while green and blue use 3 and 7; eliminate-after-low is 5 for all three.
        /// </summary>
        private byte _rEliminateAfterLow = 5;
        private byte _gEliminateAfterLow = 5;
        private byte _bEliminateAfterLow = 5;

        private byte _rDimCompensation = 0;
        private byte _gDimCompensation = 3;
        private byte _bDimCompensation = 3;
        private byte _rLowAshImprovement = 6;
        private byte _gLowAshImprovement = 7;
        private byte _bLowAshImprovement = 7;

        private bool _isAdvancedMode = false;

        /// <summary>
        /// Fields with no access modifier are private. Red and VRed share one default and green and
        /// blue share another. These numbers are taken as given and reach another instance only
        /// through CopyTo.
        /// </summary>
        ushort _redRegValueConfigFirst = 41728;
        ushort _greenRegValueConfigFirst = 44932;
        ushort _blueRegValueConfigFirst = 44932;
        ushort _vRedRegValueConfigFirst = 41728;

        /// <summary>
        /// The byte properties accept 0–255 with no clamping. Each setter stores and then notifies,
        /// and it notifies even when the value is unchanged.
        /// </summary>
        public byte REliminateAfterLow
        {
            get { return _rEliminateAfterLow; }
            set
            {
                _rEliminateAfterLow = value;
                NotifyPropertyChanged("REliminateAfterLow");
            }
        }
        public byte GEliminateAfterLow
        {
            get { return _gEliminateAfterLow; }
            set
            {
                _gEliminateAfterLow = value;
                NotifyPropertyChanged("GEliminateAfterLow");
            }
        }
        public byte BEliminateAfterLow
        {
            get { return _bEliminateAfterLow; }
            set
            {
                _bEliminateAfterLow = value;
                NotifyPropertyChanged("BEliminateAfterLow");
            }
        }

        public byte RDimCompensation
        {
            get { return _rDimCompensation; }
            set
            {
                _rDimCompensation = value;
                NotifyPropertyChanged("RDimCompensation");
            }
        }
        public byte GDimCompensation
        {
            get { return _gDimCompensation; }
            set
            {
                _gDimCompensation = value;
                NotifyPropertyChanged("GDimCompensation");
            }
        }
        public byte BDimCompensation
        {
            get { return _bDimCompensation; }
            set
            {
                _bDimCompensation = value;
                NotifyPropertyChanged("BDimCompensation");
            }
        }
        public byte RLowAshImprovement
        {
            get { return _rLowAshImprovement; }
            set
            {
                _rLowAshImprovement = value;
                NotifyPropertyChanged("RLowAshImprovement");
            }
        }
        public byte GLowAshImprovement
        {
            get { return _gLowAshImprovement; }
            set
            {
                _gLowAshImprovement = value;
                NotifyPropertyChanged("GLowAshImprovement");
            }
        }
        public byte BLowAshImprovement
        {
            get { return _bLowAshImprovement; }
            set
            {
                _bLowAshImprovement = value;
                NotifyPropertyChanged("BLowAshImprovement");
            }
        }


        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// A ushort holds 0–65535. A caller holding an int must cast it, and outside a checked
        /// context that cast wraps any value above the range.
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            get { return _redRegValueConfigFirst; }
            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        public ushort VRedRegValueConfigFirst
        {
            get { return _vRedRegValueConfigFirst; }
            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }

        /// <summary>
        /// The type test admits this class and its subclasses; null or any other type returns false
        /// before anything is written. This class's values are written first and base.CopyTo runs
        /// last. If the base copy reports false, the target already holds this class's values and
        /// is left partly updated, not unchanged.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16017SExtendProperty))
            {
                return false;
            }

            ChipSM16017SExtendProperty extendObj = obj as ChipSM16017SExtendProperty;
            extendObj.RDimCompensation = this.RDimCompensation;
            extendObj.GDimCompensation = this.GDimCompensation;
            extendObj.BDimCompensation = this.BDimCompensation;
            extendObj.REliminateAfterLow = this.REliminateAfterLow;
            extendObj.GEliminateAfterLow = this.GEliminateAfterLow;
            extendObj.BEliminateAfterLow = this.BEliminateAfterLow;
            extendObj.RLowAshImprovement = this.RLowAshImprovement;
            extendObj.GLowAshImprovement = this.GLowAshImprovement;
            extendObj.BLowAshImprovement = this.BLowAshImprovement;

            extendObj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            extendObj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            extendObj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            extendObj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            extendObj.IsAdvancedMode = this.IsAdvancedMode;
            
            // The result comes from the base class's copy, so true here means both layers were
            // copied.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// This returns null only when base.CopyTo reports failure for a fresh instance of this
        /// type; otherwise it returns the populated copy.
        /// </summary>
        public override object Clone()
        {
            ChipSM16017SExtendProperty extendObj = new ChipSM16017SExtendProperty();
            if (this.CopyTo(extendObj))
            {
                return extendObj;
            }
            else
            {
                return null;
            }
        }
    }
}
