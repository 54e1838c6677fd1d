/*
 * Holds one chip's extended settings as bindable properties: int R/G/B triples for
 * UnderEliminateGhostOne, UnderEliminateGhostTwo, OffsetCompsation and FirstCompsation, and a
 * SwapErrorPoint byte plus one byte per channel. It also holds the IsAdvancedMode switch and a
 * First and Second 16-bit value for each of four pins. Every setter stores its field and then
 * calls NotifyPropertyChanged with the property name, without checking range or equality. For the
 * two Compsation triples red starts below green and blue, so a new instance is not uniform across
 * channels. CopyTo copies all twenty-five values onto another instance of this type, and Clone
 * fills a fresh instance through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    public  class ChipSM16237ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// int rather than the byte used for channel triples in the other chip classes, so the
        /// setter accepts negative values and anything above 255; nothing here limits it.
        /// </summary>
        private int _rUnderEliminateGhostOne = 5;

        public int RUnderEliminateGhostOne
        {
            get { return _rUnderEliminateGhostOne; }
            set
            {
                _rUnderEliminateGhostOne = value;
                NotifyPropertyChanged("RUnderEliminateGhostOne");
            }
        }
        private int _gUnderEliminateGhostOne = 5;

        public int GUnderEliminateGhostOne
        {
            get { return _gUnderEliminateGhostOne; }
            set
            {
                _gUnderEliminateGhostOne = value;
                NotifyPropertyChanged("GUnderEliminateGhostOne");
            }
        }
        private int _bUnderEliminateGhostOne = 5;

        public int BUnderEliminateGhostOne
        {
            get { return _bUnderEliminateGhostOne; }
            set
            {
                _bUnderEliminateGhostOne = value;
                NotifyPropertyChanged("BUnderEliminateGhostOne");
            }
        }

        /// <summary>
        /// The second triple defaults to 4 on every channel, one below the first triple's 5.
        /// </summary>
        private int _rUnderEliminateGhostTwo = 4;

        public int RUnderEliminateGhostTwo
        {
            get { return _rUnderEliminateGhostTwo; }
            set
            {
                _rUnderEliminateGhostTwo = value;
                NotifyPropertyChanged("RUnderEliminateGhostTwo");
            }
        }
        private int _gUnderEliminateGhostTwo = 4;

        public int GUnderEliminateGhostTwo
        {
            get { return _gUnderEliminateGhostTwo; }
            set
            {
                _gUnderEliminateGhostTwo = value;
                NotifyPropertyChanged("GUnderEliminateGhostTwo");
            }
        }
        private int _bUnderEliminateGhostTwo = 4;

        public int BUnderEliminateGhostTwo
        {
            get { return _bUnderEliminateGhostTwo; }
            set
            {
                _bUnderEliminateGhostTwo = value;
                NotifyPropertyChanged("BUnderEliminateGhostTwo");
            }
        }

        /// <summary>
        /// Red defaults to 0 while green and blue default to 1; each channel is set and copied on
        /// its own.
        /// </summary>
        private int _rOffsetCompsation = 0;
        public int ROffsetCompsation
        {
            get { return _rOffsetCompsation; }
            set
            {
                _rOffsetCompsation = value;
                NotifyPropertyChanged("ROffsetCompsation");
            }
        }

        /// <summary>
        /// A clone copies the current value, not this default of 1.
        /// </summary>
        private int _gOffsetCompsation = 1;
        public int GOffsetCompsation
        {
            get { return _gOffsetCompsation; }
            set
            {
                _gOffsetCompsation = value;
                NotifyPropertyChanged("GOffsetCompsation");
            }
        }

        private int _bOffsetCompsation = 1;
        public int BOffsetCompsation
        {
            get { return _bOffsetCompsation; }
            set
            {
                _bOffsetCompsation = value;
                NotifyPropertyChanged("BOffsetCompsation");
            }
        }

        /// <summary>
        /// Same pattern as the offset triple: red starts at 0, green and blue at 6.
        /// </summary>
        private int _rFirstCompsation = 0;
        public int RFirstCompsation
        {
            get { return _rFirstCompsation; }
            set
            {
                _rFirstCompsation = value;
                NotifyPropertyChanged("RFirstCompsation");
            }
        }

        private int _gFirstCompsation = 6;
        public int GFirstCompsation
        {
            get { return _gFirstCompsation; }
            set
            {
                _gFirstCompsation = value;
                NotifyPropertyChanged("GFirstCompsation");
            }
        }

        private int _bFirstCompsation = 6;
        public int BFirstCompsation
        {
            get { return _bFirstCompsation; }
            set
            {
                _bFirstCompsation = value;
                NotifyPropertyChanged("BFirstCompsation");
            }
        }

        /// <summary>
        /// A single byte not tied to a channel, defaulting to 16. It is separate from the three
        /// per-channel values below, which default to 31, and setting one never updates the others.
        /// </summary>
        private byte _swapErrorPoint = 16;

        public byte SwapErrorPoint
        {
            get { return _swapErrorPoint; }
            set 
            { 
                _swapErrorPoint = value;
                NotifyPropertyChanged("SwapErrorPoint");
            }
        }

        /// <summary>
        /// byte field, 0 to 255 by type; the default of 31 is what a new instance reports until a
        /// setter or CopyTo assigns another value.
        /// </summary>
        private byte _rSwapErrorPoint = 31;

        public byte RSwapErrorPoint
        {
            get { return _rSwapErrorPoint; }
            set
            {
                _rSwapErrorPoint = value;
                NotifyPropertyChanged("RSwapErrorPoint");
            }
        }

        private byte _gSwapErrorPoint = 31;

        public byte GSwapErrorPoint
        {
            get { return _gSwapErrorPoint; }
            set
            {
                _gSwapErrorPoint = value;
                NotifyPropertyChanged("GSwapErrorPoint");
            }
        }

        private byte _bSwapErrorPoint = 31;

        public byte BSwapErrorPoint
        {
            get { return _bSwapErrorPoint; }
            set
            {
                _bSwapErrorPoint = value;
                NotifyPropertyChanged("BSwapErrorPoint");
            }
        }

        /// <summary>
        /// Assigned late in CopyTo, after the register values, so its notification on the target
        /// follows those of the channel and register values.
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
        /// Each pin has a First and a Second ushort value, 0 to 65535, stored as assigned with no
        /// masking.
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
        /// A second register set, independent of the first; both sets are carried by CopyTo and so
        /// by Clone.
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
        /// Returns false without effect when obj is null or not this type; a subclass passes the
        /// check and receives only the values declared here. Otherwise each assignment goes through
        /// the target's setter, one NotifyPropertyChanged call per property, and true is returned.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipSM16237ExtendProperty)) return false;
            ChipSM16237ExtendProperty realobj = obj as ChipSM16237ExtendProperty;
            realobj.RUnderEliminateGhostOne = this.RUnderEliminateGhostOne;
            realobj.GUnderEliminateGhostOne = this.GUnderEliminateGhostOne;
            realobj.BUnderEliminateGhostOne = this.BUnderEliminateGhostOne;
            realobj.RUnderEliminateGhostTwo = this.RUnderEliminateGhostTwo;
            realobj.GUnderEliminateGhostTwo = this.GUnderEliminateGhostTwo;
            realobj.BUnderEliminateGhostTwo = this.BUnderEliminateGhostTwo;
            realobj.ROffsetCompsation = this.ROffsetCompsation;
            realobj.GOffsetCompsation = this.GOffsetCompsation;
            realobj.BOffsetCompsation = this.BOffsetCompsation;
            realobj.RFirstCompsation = this.RFirstCompsation;
            realobj.GFirstCompsation = this.GFirstCompsation;
            realobj.BFirstCompsation = this.BFirstCompsation;
            // For each pin the Second value is assigned before the First, after all int triples.
            // Because the setters touch only their own field, the order matters only for the
            // sequence of notifications.
            realobj.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
            realobj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            realobj.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
            realobj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            realobj.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
            realobj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            realobj.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
            realobj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            realobj.IsAdvancedMode = this.IsAdvancedMode;
            // The channel-independent swap point is copied along with its three per-channel
            // values, so a clone keeps all four.
            realobj.SwapErrorPoint = this.SwapErrorPoint;
            realobj.RSwapErrorPoint = this.RSwapErrorPoint;
            realobj.GSwapErrorPoint = this.GSwapErrorPoint;
            realobj.BSwapErrorPoint = this.BSwapErrorPoint;
            return true;
        }

        /// <summary>
        /// Always constructs ChipSM16237ExtendProperty, even on a subclass. Every value is an int,
        /// byte, bool or ushort, so the copy shares no state with its source afterwards.
        /// </summary>
        public override object Clone()
        {
            ChipSM16237ExtendProperty realtype = new  ChipSM16237ExtendProperty();
            if (CopyTo(realtype)) return realtype;
            return null;
        }
    }
}
