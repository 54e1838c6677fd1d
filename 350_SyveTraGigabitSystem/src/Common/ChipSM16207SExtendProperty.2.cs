/*
 * Holds one chip's extended settings as bindable properties: four byte R/G/B triples, the
 * IsAdvancedMode switch and one 16-bit register value for each of four pins. Each setter stores
 * its field and then calls NotifyPropertyChanged with the property name. Several triples start
 * non-zero: 5 for both EliminateAfterLow triples and 3 for DimCompensation, and these are what a
 * new instance reports before anything is set. CopyTo copies all seventeen values onto another
 * instance of this type, and Clone fills a fresh instance through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16207SExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// The default of 5 applies only to new instances; CopyTo overwrites it with the source's
        /// value, so a clone reflects the current setting rather than the default.
        /// </summary>
        private byte _rEliminateAfterLow1 = 5;

        public byte REliminateAfterLow1
        {
            get { return _rEliminateAfterLow1; }
            set
            {
                _rEliminateAfterLow1 = value;
                NotifyPropertyChanged("REliminateAfterLow1");
            }
        }
        /// <summary>
        /// Each channel has its own field, so setting the green value leaves red and blue
        /// unchanged.
        /// </summary>
        private byte _gEliminateAfterLow1 = 5;

        public byte GEliminateAfterLow1
        {
            get { return _gEliminateAfterLow1; }
            set
            {
                _gEliminateAfterLow1 = value;
                NotifyPropertyChanged("GEliminateAfterLow1");
            }
        }
        private byte _bEliminateAfterLow1 = 5;

        public byte BEliminateAfterLow1
        {
            get { return _bEliminateAfterLow1; }
            set
            {
                _bEliminateAfterLow1 = value;
                NotifyPropertyChanged("BEliminateAfterLow1");
            }
        }

        /// <summary>
        /// Starts at 3 for every channel; the byte type limits the range to 0 to 255, and the
        /// setter adds no check.
        /// </summary>
        private byte _rDimCompensation = 3;

        public byte RDimCompensation
        {
            get { return _rDimCompensation; }
            set
            {
                _rDimCompensation = value;
                NotifyPropertyChanged("RDimCompensation");
            }
        }
        private byte _gDimCompensation = 3;


        public byte GDimCompensation
        {
            get { return _gDimCompensation; }
            set
            {
                _gDimCompensation = value;
                NotifyPropertyChanged("GDimCompensation");
            }
        }
        private byte _bDimCompensation = 3;


        public byte BDimCompensation
        {
            get { return _bDimCompensation; }
            set
            {
                _bDimCompensation = value;
                NotifyPropertyChanged("BDimCompensation");
            }
        }



        /// <summary>
        /// The one triple in this class that starts at 0.
        /// </summary>
        private byte _rLowAshImprovement = 0;

        public byte RLowAshImprovement
        {
            get { return _rLowAshImprovement; }
            set
            {
                _rLowAshImprovement = value;
                NotifyPropertyChanged("RLowAshImprovement");
            }
        }
        private byte _gLowAshImprovement = 0;


        public byte GLowAshImprovement
        {
            get { return _gLowAshImprovement; }
            set
            {
                _gLowAshImprovement = value;
                NotifyPropertyChanged("GLowAshImprovement");
            }
        }
        private byte _bLowAshImprovement = 0;


        public byte BLowAshImprovement
        {
            get { return _bLowAshImprovement; }
            set
            {
                _bLowAshImprovement = value;
                NotifyPropertyChanged("BLowAshImprovement");
            }
        }

        /// <summary>
        /// A second triple of the same shape as the Low1 set, also defaulting to 5; the two sets
        /// are stored and copied independently.
        /// </summary>
        private byte _rEliminateAfterLow2 = 5;

        public byte REliminateAfterLow2
        {
            get { return _rEliminateAfterLow2; }
            set
            {
                _rEliminateAfterLow2 = value;
                NotifyPropertyChanged("REliminateAfterLow2");
            }
        }
        private byte _gEliminateAfterLow2 = 5;

        public byte GEliminateAfterLow2
        {
            get { return _gEliminateAfterLow2; }
            set
            {
                _gEliminateAfterLow2 = value;
                NotifyPropertyChanged("GEliminateAfterLow2");
            }
        }
        private byte _bEliminateAfterLow2 = 5;

        public byte BEliminateAfterLow2
        {
            get { return _bEliminateAfterLow2; }
            set
            {
                _bEliminateAfterLow2 = value;
                NotifyPropertyChanged("BEliminateAfterLow2");
            }
        }

        /// <summary>
        /// Copied like the channel values, so a clone keeps the same mode.
        /// </summary>
        private bool _isAdvancedMode = false;//表示，高级模式：默认是简单模式。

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
        /// Only a first value per pin exists in this class, 0 to 65535 and stored with no masking.
        /// </summary>
        private ushort _redRegValueConfigFirst = 0;//8脚第一配置寄存器的值
        public ushort RedRegValueConfigFirst
        {
            get { return _redRegValueConfigFirst; }
            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }

        private ushort _greenRegValueConfigFirst = 0;//2脚第一配置寄存器的值
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }

        private ushort _blueRegValueConfigFirst = 0;//11脚第一配置寄存器的值
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        private ushort _vRedRegValueConfigFirst = 0;//5脚第一配置寄存器的值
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
        /// Returns false without effect when obj is null or not this type; subclass instances pass
        /// the check. Otherwise it assigns all seventeen values through the target's setters, one
        /// NotifyPropertyChanged call each, and returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipSM16207SExtendProperty)) return false;
            ChipSM16207SExtendProperty realobj = obj as ChipSM16207SExtendProperty;
            // The mode flag is assigned first, so on the target its notification comes before that
            // of any channel value.
            realobj.IsAdvancedMode = this.IsAdvancedMode;
 
            realobj.REliminateAfterLow1 = this.REliminateAfterLow1;
            realobj.GEliminateAfterLow1 = this.GEliminateAfterLow1;
            realobj.BEliminateAfterLow1 = this.BEliminateAfterLow1;
            realobj.RDimCompensation = this.RDimCompensation;
            realobj.GDimCompensation = this.GDimCompensation;
            realobj.BDimCompensation = this.BDimCompensation;
            realobj.RLowAshImprovement = this.RLowAshImprovement;
            realobj.GLowAshImprovement = this.GLowAshImprovement;
            realobj.BLowAshImprovement = this.BLowAshImprovement;
            realobj.REliminateAfterLow2 = this.REliminateAfterLow2;
            realobj.GEliminateAfterLow2 = this.GEliminateAfterLow2;
            realobj.BEliminateAfterLow2 = this.BEliminateAfterLow2;
            
            realobj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            realobj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            realobj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            realobj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            return true;
        }

        /// <summary>
        /// Always returns a ChipSM16207SExtendProperty, even when called on a subclass. Every value
        /// is a bool, byte or ushort, so the copy shares no state with the source.
        /// </summary>
        public override object Clone()
        {
            ChipSM16207SExtendProperty realtype = new ChipSM16207SExtendProperty();
            if (CopyTo(realtype)) return realtype;
            return null;
        }
    }
}
