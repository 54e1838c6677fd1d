/*
 * Holds one chip type's settings as bindable properties, some with non-zero initial values, and
 * copies them between instances. Setters store the value and call NotifyPropertyChanged with the
 * property's name. The settings are two red, green and blue EliminateAfterLow triples, a
 * DimCompensation triple and a LowAshImprovement triple, plus IsAdvancedMode and four first-group
 * ushort register values. CopyTo writes all seventeen into another instance through its setters,
 * and Clone builds a fresh instance and fills it with CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Overrides CopyTo and Clone from ChipBaseExtendPropey. Members inherited from the base are
    /// not copied here.
    /// </summary>
    public class ChipSM16207SExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Both EliminateAfterLow sets start at 5 for every channel, and DimCompensation starts at
        /// 3. LowAshImprovement, IsAdvancedMode and the register values start at 0 or false. These
        /// are the values a new instance holds before anything sets it.
        /// </summary>
        private byte _rEliminateAfterLow1 = 5;

        public byte REliminateAfterLow1
        {
            get
            {
                return _rEliminateAfterLow1;
            }

            set
            {
                _rEliminateAfterLow1 = value;
                // The setter does not compare with the old value, so every assignment notifies,
                // even an unchanged one.
                NotifyPropertyChanged("REliminateAfterLow1");
            }
        }


        private byte _gEliminateAfterLow1 = 5;

        public byte GEliminateAfterLow1
        {
            get
            {
                return _gEliminateAfterLow1;
            }

            set
            {
                _gEliminateAfterLow1 = value;
                NotifyPropertyChanged("GEliminateAfterLow1");
            }
        }


        private byte _bEliminateAfterLow1 = 5;

        public byte BEliminateAfterLow1
        {
            get
            {
                return _bEliminateAfterLow1;
            }

            set
            {
                _bEliminateAfterLow1 = value;
                NotifyPropertyChanged("BEliminateAfterLow1");
            }
        }


        /// <summary>
        /// Starts at 3. As a byte it holds 0 to 255, and the setter performs no clamping.
        /// </summary>
        private byte _rDimCompensation = 3;

        public byte RDimCompensation
        {
            get
            {
                return _rDimCompensation;
            }

            set
            {
                _rDimCompensation = value;
                NotifyPropertyChanged("RDimCompensation");
            }
        }


        private byte _gDimCompensation = 3;

        public byte GDimCompensation
        {
            get
            {
                return _gDimCompensation;
            }

            set
            {
                _gDimCompensation = value;
                NotifyPropertyChanged("GDimCompensation");
            }
        }


        private byte _bDimCompensation = 3;

        public byte BDimCompensation
        {
            get
            {
                return _bDimCompensation;
            }

            set
            {
                _bDimCompensation = value;
                NotifyPropertyChanged("BDimCompensation");
            }
        }

        /// <summary>
        /// Starts at 0, unlike the neighbouring triples, which start at 3 or 5.
        /// </summary>
        private byte _rLowAshImprovement = 0;

        public byte RLowAshImprovement
        {
            get
            {
                return _rLowAshImprovement;
            }

            set
            {
                _rLowAshImprovement = value;
                NotifyPropertyChanged("RLowAshImprovement");
            }
        }

        private byte _gLowAshImprovement = 0;

        public byte GLowAshImprovement
        {
            get
            {
                return _gLowAshImprovement;
            }

            set
            {
                _gLowAshImprovement = value;
                NotifyPropertyChanged("GLowAshImprovement");
            }
        }

        private byte _bLowAshImprovement = 0;

        public byte BLowAshImprovement
        {
            get
            {
                return _bLowAshImprovement;
            }

            set
            {
                _bLowAshImprovement = value;
                NotifyPropertyChanged("BLowAshImprovement");
            }
        }

        /// <summary>
        /// The second set has its own fields, starting at the same 5. CopyTo copies both sets
        /// separately, so a source's Low1 and Low2 values never mix.
        /// </summary>
        private byte _rEliminateAfterLow2 = 5;

        public byte REliminateAfterLow2
        {
            get
            {
                return _rEliminateAfterLow2;
            }

            set
            {
                _rEliminateAfterLow2 = value;
                NotifyPropertyChanged("REliminateAfterLow2");
            }
        }


        private byte _gEliminateAfterLow2 = 5;

        public byte GEliminateAfterLow2
        {
            get
            {
                return _gEliminateAfterLow2;
            }

            set
            {
                _gEliminateAfterLow2 = value;
                NotifyPropertyChanged("GEliminateAfterLow2");
            }
        }


        private byte _bEliminateAfterLow2 = 5;

        public byte BEliminateAfterLow2
        {
            get
            {
                return _bEliminateAfterLow2;
            }

            set
            {
                _bEliminateAfterLow2 = value;
                NotifyPropertyChanged("BEliminateAfterLow2");
            }
        }

        /// <summary>
        /// Starts false. It is declared after the byte settings, but CopyTo copies it first, so
        /// target listeners see it change before anything else.
        /// </summary>
        private bool _isAdvancedMode = false;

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
        /// The register values are ushort (0 to 65535) and start at 0. Their notified names come
        /// from nameof. The byte properties above pass string literals, which a rename would leave
        /// stale.
        /// </summary>
        private ushort _redRegValueConfigFirst = 0;

        public ushort RedRegValueConfigFirst
        {
            get
            {
                return _redRegValueConfigFirst;
            }

            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged(nameof(RedRegValueConfigFirst));
            }
        }

        private ushort _greenRegValueConfigFirst = 0;

        public ushort GreenRegValueConfigFirst
        {
            get
            {
                return _greenRegValueConfigFirst;
            }

            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged(nameof(GreenRegValueConfigFirst));
            }
        }

        private ushort _blueRegValueConfigFirst = 0;

        public ushort BlueRegValueConfigFirst
        {
            get
            {
                return _blueRegValueConfigFirst;
            }

            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged(nameof(BlueRegValueConfigFirst));
            }
        }

        private ushort _vRedRegValueConfigFirst = 0;

        public ushort VRedRegValueConfigFirst
        {
            get
            {
                return _vRedRegValueConfigFirst;
            }

            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged(nameof(VRedRegValueConfigFirst));
            }
        }

        #region IClone<IChipExtendPropey> 成员
        /// <summary>
        /// Returns false for null or any other type and leaves the target unchanged; a subclass
        /// instance passes the is test. Otherwise it sets all seventeen values through the target's
        /// setters, raising one notification each in the order below, and returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16207SExtendProperty))
            {
                return false;
            }
            ChipSM16207SExtendProperty tempExtendProperty = (ChipSM16207SExtendProperty)obj;
            tempExtendProperty.IsAdvancedMode = this.IsAdvancedMode;
            tempExtendProperty.REliminateAfterLow1 = this.REliminateAfterLow1;
            tempExtendProperty.GEliminateAfterLow1 = this.GEliminateAfterLow1;
            tempExtendProperty.BEliminateAfterLow1 = this.BEliminateAfterLow1;
            tempExtendProperty.RDimCompensation = this.RDimCompensation;
            tempExtendProperty.GDimCompensation = this.GDimCompensation;
            tempExtendProperty.BDimCompensation = this.BDimCompensation;
            tempExtendProperty.RLowAshImprovement = this.RLowAshImprovement;
            tempExtendProperty.GLowAshImprovement = this.GLowAshImprovement;
            tempExtendProperty.BLowAshImprovement = this.BLowAshImprovement;
            tempExtendProperty.REliminateAfterLow2 = this.REliminateAfterLow2;
            tempExtendProperty.GEliminateAfterLow2 = this.GEliminateAfterLow2;
            tempExtendProperty.BEliminateAfterLow2 = this.BEliminateAfterLow2;
            tempExtendProperty.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            tempExtendProperty.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            tempExtendProperty.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            tempExtendProperty.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            return true;
        }

        /// <summary>
        /// CopyTo overwrites every property, so the 5 and 3 initial values of the new instance do
        /// not survive into the clone. For example, a source with REliminateAfterLow1 set to 9
        /// yields a clone holding 9, not 5. The clone is always exactly this type.
        /// </summary>
        public override object Clone()
        {
            ChipSM16207SExtendProperty tempExtendProperty = new ChipSM16207SExtendProperty();
            if (CopyTo(tempExtendProperty))
            {
                return tempExtendProperty;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
