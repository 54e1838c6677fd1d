/*
 * Holds one chip's extended settings as bindable properties: the IsAdvancedMode switch, an
 * OpenDetection switch with per-channel EnableOpenInspection flags, several byte R/G/B triples,
 * and a First and a Second 16-bit register value for each of four pins. Every setter stores its
 * field and then calls NotifyPropertyChanged with the property name, with no range check and no
 * equality test. CopyTo transfers all twenty-five values onto another instance of this type
 * through those setters, and Clone creates a new instance and fills it with CopyTo. Any property
 * added here must also be added to CopyTo to survive cloning.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16158ExtendProperty : ChipBaseExtendPropey
    {

        /// <summary>
        /// Assigned first in CopyTo, so on the target its NotifyPropertyChanged call comes before
        /// those of the channel values that follow it.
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
        /// Every byte triple in this class starts at 0, so a fresh instance has all channel values
        /// at 0 until a setter or CopyTo assigns them.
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
        /// A single switch kept apart from the three per-channel flags below; nothing in this class
        /// links them, so setting it leaves REnableOpenInspection and the others unchanged.
        /// </summary>
        private bool _openDetection = false;

        public bool OpenDetection
        {
            get { return _openDetection; }
            set
            {
                _openDetection = value;
                NotifyPropertyChanged("OpenDetection");
            }
        }

        /// <summary>
        /// Defaults to false, like its green and blue counterparts, so a new instance starts with
        /// all three flags false.
        /// </summary>
        private bool _rEnableOpenInspection = false;

        public bool REnableOpenInspection
        {
            get { return _rEnableOpenInspection; }
            set
            {
                _rEnableOpenInspection = value;
                NotifyPropertyChanged("REnableOpenInspection");
            }
        }

        private bool _gEnableOpenInspection = false;

        public bool GEnableOpenInspection
        {
            get { return _gEnableOpenInspection; }
            set
            {
                _gEnableOpenInspection = value;
                NotifyPropertyChanged("GEnableOpenInspection");
            }
        }

        private bool _bEnableOpenInspection = false;

        public bool BEnableOpenInspection
        {
            get { return _bEnableOpenInspection; }
            set
            {
                _bEnableOpenInspection = value;
                NotifyPropertyChanged("BEnableOpenInspection");
            }
        }


        /// <summary>
        /// Byte triple starting at 0; the type limits each value to 0 to 255, and the setter adds
        /// no tighter bound.
        /// </summary>
        private byte _rLowAshPitsImprove = 0;

        public byte RLowAshPitsImprove
        {
            get { return _rLowAshPitsImprove; }
            set
            {
                _rLowAshPitsImprove = value;
                NotifyPropertyChanged("RLowAshPitsImprove");
            }
        }

        private byte _gLowAshPitsImprove = 0;

        public byte GLowAshPitsImprove
        {
            get { return _gLowAshPitsImprove; }
            set
            {
                _gLowAshPitsImprove = value;
                NotifyPropertyChanged("GLowAshPitsImprove");
            }
        }

        private byte _bLowAshPitsImprove = 0;

        public byte BLowAshPitsImprove
        {
            get { return _bLowAshPitsImprove; }
            set
            {
                _bLowAshPitsImprove = value;
                NotifyPropertyChanged("BLowAshPitsImprove");
            }
        }

        /// <summary>
        /// R, G and B are stored in independent fields, so changing one never changes the others.
        /// </summary>
        private byte _rDimInterval = 0;

        public byte RDimInterval
        {
            get { return _rDimInterval; }
            set
            {
                _rDimInterval = value;
                NotifyPropertyChanged("RDimInterval");
            }
        }

        private byte _gDimInterval = 0;

        public byte GDimInterval
        {
            get { return _gDimInterval; }
            set
            {
                _gDimInterval = value;
                NotifyPropertyChanged("GDimInterval");
            }
        }

        private byte _bDimInterval = 0;

        public byte BDimInterval
        {
            get { return _bDimInterval; }
            set
            {
                _bDimInterval = value;
                NotifyPropertyChanged("BDimInterval");
            }
        }

        /// <summary>
        /// Starts at 0 here, whereas the same-named triple in ChipSM16207SExtendProperty starts at
        /// 3, so defaults are not shared between chip classes.
        /// </summary>
        private byte _rDimCompensation = 0;

        public byte RDimCompensation
        {
            get { return _rDimCompensation; }
            set
            {
                _rDimCompensation = value;
                NotifyPropertyChanged("RDimCompensation");
            }
        }

        private byte _gDimCompensation = 0;

        public byte GDimCompensation
        {
            get { return _gDimCompensation; }
            set
            {
                _gDimCompensation = value;
                NotifyPropertyChanged("GDimCompensation");
            }
        }

        private byte _bDimCompensation = 0;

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
        /// Each pin has an independent First and Second ushort value, 0 to 65535, with no masking;
        /// CopyTo carries both.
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

        /// <summary>
        /// Handled exactly like the red, green and blue pin values: stored as assigned and copied
        /// by CopyTo.
        /// </summary>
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
        /// Unlike ChipSM16027ExtendProperty and ChipSM16207SExtendProperty, this class has a second
        /// value per pin. Values cannot move between those types through CopyTo, which rejects any
        /// object that is not this type.
        /// </summary>
        private ushort _redRegValueConfigSecond = 0;//8脚第二配置寄存器的值
        public ushort RedRegValueConfigSecond
        {
            get { return _redRegValueConfigSecond; }
            set
            {
                _redRegValueConfigSecond = value;
                NotifyPropertyChanged("RedRegValueConfigSecond");
            }
        }

        private ushort _greenRegValueConfigSecond = 0;//2脚第二配置寄存器的值
        public ushort GreenRegValueConfigSecond
        {
            get { return _greenRegValueConfigSecond; }
            set
            {
                _greenRegValueConfigSecond = value;
                NotifyPropertyChanged("GreenRegValueConfigSecond");
            }
        }

        private ushort _blueRegValueConfigSecond = 0;//11脚第二配置寄存器的值
        public ushort BlueRegValueConfigSecond
        {
            get { return _blueRegValueConfigSecond; }
            set
            {
                _blueRegValueConfigSecond = value;
                NotifyPropertyChanged("BlueRegValueConfigSecond");
            }
        }

        private ushort _vRedRegValueConfigSecond = 0;//5脚第二配置寄存器的值
        public ushort VRedRegValueConfigSecond
        {
            get { return _vRedRegValueConfigSecond; }
            set
            {
                _vRedRegValueConfigSecond = value;
                NotifyPropertyChanged("VRedRegValueConfigSecond");
            }
        }

        /// <summary>
        /// Returns false without change when obj is null or not this type; a subclass instance
        /// passes the check and receives only the values declared here. On success each of the
        /// twenty-five assignments makes its own NotifyPropertyChanged call on the target before
        /// true is returned.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipSM16158ExtendProperty)) return false;
            ChipSM16158ExtendProperty realobj = obj as ChipSM16158ExtendProperty;
            realobj.IsAdvancedMode = this.IsAdvancedMode;
            realobj.RLowAshImprovement = this.RLowAshImprovement;
            realobj.GLowAshImprovement = this.GLowAshImprovement;
            realobj.BLowAshImprovement = this.BLowAshImprovement;

            // For each pin the Second value is assigned before the First; because each setter
            // writes only its own field, the order affects only the sequence of notifications.
            realobj.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
            realobj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            realobj.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
            realobj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            realobj.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
            realobj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            realobj.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
            realobj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            realobj.RDimCompensation = this.RDimCompensation;
            realobj.GDimCompensation = this.GDimCompensation;
            realobj.BDimCompensation = this.BDimCompensation;
            realobj.RDimInterval = this.RDimInterval;
            realobj.GDimInterval = this.GDimInterval;
            realobj.BDimInterval = this.BDimInterval;
            realobj.REnableOpenInspection = this.REnableOpenInspection;
            realobj.GEnableOpenInspection = this.GEnableOpenInspection;
            realobj.BEnableOpenInspection = this.BEnableOpenInspection;
            realobj.RLowAshPitsImprove = this.RLowAshPitsImprove;
            realobj.GLowAshPitsImprove = this.GLowAshPitsImprove;
            realobj.BLowAshPitsImprove = this.BLowAshPitsImprove;
            realobj.OpenDetection = this.OpenDetection;

            return true;
        }

        /// <summary>
        /// Builds the copy as ChipSM16158ExtendProperty even when called on a subclass. Every
        /// property is a bool, byte or ushort, so the clone shares no state with the source
        /// afterwards.
        /// </summary>
        public override object Clone()
        {
            ChipSM16158ExtendProperty realtype = new ChipSM16158ExtendProperty();
            if (CopyTo(realtype)) return realtype;
            return null;
        }
    }
}
