/*
 * Holds MY9866 driver settings. These are per-channel R, G and B action-speed, blanking and
 * quick-open values stored as ints, four 16-bit frequency register values, and an advanced-mode
 * flag. Each property writes its private field and then raises the inherited NotifyPropertyChanged
 * under its own name, with no range checks on any value. CopyTo transfers every property declared
 * here to another ChipMY9866ExtendProperty through its setters, and Clone creates a new instance
 * and fills it through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9866扩展属性
    /// </summary>
    public class ChipMY9866ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// IsAdvancedMode starts as false and is the last property CopyTo assigns.
        /// </summary>
        private bool _isAdvancedMode = false;
        /// <summary>
        /// 获取或设置是否是高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // The getter and setter are written in block form but behave like the others: one
            // reads the field, the other stores it and notifies.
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
        /// The action-speed, blanking-function and quick-open fields are explicitly set to 0, the
        /// same value an int field gets without an initializer. All of them accept any int,
        /// negatives included.
        /// </summary>
        private int _rActionSpeed = 0;
        /// <summary>
        ///  获取或设置R行动速度
        /// </summary>
        public int RActionSpeed
        {
            get { return _rActionSpeed; }
            set
            {
                _rActionSpeed = value;
                NotifyPropertyChanged("RActionSpeed");
            }
        }
        private int _gActionSpeed = 0;
        /// <summary>
        /// 获取或设置G行动速度
        /// </summary>
        public int GActionSpeed
        {
            get { return _gActionSpeed; }
            set
            {
                _gActionSpeed = value;
                NotifyPropertyChanged("GActionSpeed");
            }
        }
        private int _bActionSpeed = 0;
        /// <summary>
        /// 获取或设置B行动速度
        /// </summary>
        public int BActionSpeed
        {
            get { return _bActionSpeed; }
            set
            {
                _bActionSpeed = value;
                NotifyPropertyChanged("BActionSpeed");
            }
        }
        /// <summary>
        /// Each blanking-function value belongs to one channel; setting R leaves G and B as they
        /// were.
        /// </summary>
        private int _rBlankingFunction = 0;
        /// <summary>
        /// 获取或设置R销隐功能
        /// </summary>
        public int RBlankingFunction
        {
            get { return _rBlankingFunction; }
            set
            {
                _rBlankingFunction = value;
                NotifyPropertyChanged("RBlankingFunction");
            }
        }
        private int _gBlankingFunction = 0;
        /// <summary>
        /// 获取或设置G销隐功能
        /// </summary>
        public int GBlankingFunction
        {
            get { return _gBlankingFunction; }
            set
            {
                _gBlankingFunction = value;
                NotifyPropertyChanged("GBlankingFunction");
            }
        }
        private int _bBlankingFunction = 0;
        /// <summary>
        /// 获取或设置B销隐功能
        /// </summary>
        public int BBlankingFunction
        {
            get { return _bBlankingFunction; }
            set
            {
                _bBlankingFunction = value;
                NotifyPropertyChanged("BBlankingFunction");
            }
        }
        /// <summary>
        /// Quick-open values are ints like the speed and blanking groups, not bools, so they can
        /// hold more than an on/off state.
        /// </summary>
        private int _rQuicklyOpenFunction = 0;
        /// <summary>
        /// 获取或设置R速开功能
        /// </summary>
        public int RQuicklyOpenFunction
        {
            get { return _rQuicklyOpenFunction; }
            set
            {
                _rQuicklyOpenFunction = value;
                NotifyPropertyChanged("RQuicklyOpenFunction");
            }
        }
        private int _gQuicklyOpenFunction = 0;
        /// <summary>
        /// 获取或设置G速开功能
        /// </summary>
        public int GQuicklyOpenFunction
        {
            get { return _gQuicklyOpenFunction; }
            set
            {
                _gQuicklyOpenFunction = value;
                NotifyPropertyChanged("GQuicklyOpenFunction");
            }
        }
        private int _bQuicklyOpenFunction = 0;
        /// <summary>
        /// 获取或设置B速开功能
        /// </summary>
        public int BQuicklyOpenFunction
        {
            get { return _bQuicklyOpenFunction; }
            set
            {
                _bQuicklyOpenFunction = value;
                NotifyPropertyChanged("BQuicklyOpenFunction");
            }
        }

        /// <summary>
        /// Unlike in ChipFM6126ExtendProperty, these register-1 values have no non-zero defaults.
        /// All four start at 0 and accept any ushort from 0 to 65535.
        /// </summary>
        private ushort _redRegValueConfigFirst;
        /// <summary>
        /// 获取或设置红色变频配置寄存器1值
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
        private ushort _greenRegValueConfigFirst;
        /// <summary>
        /// 获取或设置绿色变频配置寄存器1值
        /// </summary>
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }
        private ushort _blueRegValueConfigFirst;
        /// <summary>
        /// 获取或设置蓝色变频配置寄存器1值
        /// </summary>
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }
        private ushort _vRedRegValueConfigFirst;
        /// <summary>
        /// 获取或设置V红色变频配置寄存器1值
        /// </summary>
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
        /// Returns false for null or for an object that is not a ChipMY9866ExtendProperty, and true
        /// otherwise; subclasses pass the is test. No base CopyTo call is made, so only the members
        /// declared here are copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMY9866ExtendProperty))
            {
                return false;
            }

            // The is test guarantees the as cast is non-null. Each of the 14 assignments goes
            // through the target's setter and raises its own notification there.
            ChipMY9866ExtendProperty _newObj = obj as ChipMY9866ExtendProperty;
            _newObj.RActionSpeed = this.RActionSpeed;
            _newObj.GActionSpeed = this.GActionSpeed;
            _newObj.BActionSpeed = this.BActionSpeed;
            _newObj.RBlankingFunction = this.RBlankingFunction;
            _newObj.GBlankingFunction = this.GBlankingFunction;
            _newObj.BBlankingFunction = this.BBlankingFunction;
            _newObj.RQuicklyOpenFunction = this.RQuicklyOpenFunction;
            _newObj.GQuicklyOpenFunction = this.GQuicklyOpenFunction;
            _newObj.BQuicklyOpenFunction = this.BQuicklyOpenFunction;
            _newObj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            _newObj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            _newObj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            _newObj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            _newObj.IsAdvancedMode = this.IsAdvancedMode;

            // This is reached only after all the assignments, so a true result means the target
            // holds every value listed above.
            return true;
        }

        /// <summary>
        /// Returns a new instance filled through CopyTo, or null if CopyTo returns false, so
        /// callers casting the result should allow for null.
        /// </summary>
        public override object Clone()
        {
            ChipMY9866ExtendProperty _newObj = new ChipMY9866ExtendProperty();
            if (CopyTo(_newObj))
            {
                return _newObj;
            }
            return null;
        }
    }
}
