/*
 * Holds the MY9866 driver chip settings on top of ChipBaseExtendPropey. It has an advanced-mode
 * flag, per-channel action speed, blanking and quick-open values, and one 16-bit register command
 * word each for red, green, blue and red 2.5V. Every setter stores its value and raises
 * NotifyPropertyChanged with the property name, with no range checks. CopyTo writes all of these
 * into another ChipMY9866ExtendProperty through its setters, and Clone builds a new instance
 * filled that way.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9866芯片专用配置信息
    /// </summary>
    public class ChipMY9866ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 是否开启高级模式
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
        /// R动作速度
        /// </summary>
        public int RActionSpeed
        {
            // Speed values are plain ints with no bounds. Any value assigned is stored, and later
            // copied, unchanged.
            get
            {
                return _rActionSpeed;
            }
            set
            {
                _rActionSpeed = value;
                NotifyPropertyChanged("RActionSpeed");
            }
        }

        /// <summary>
        /// G动作速度
        /// </summary>
        public int GActionSpeed
        {
            get
            {
                return _gActionSpeed;
            }
            set
            {
                _gActionSpeed = value;
                NotifyPropertyChanged("GActionSpeed");
            }
        }

        /// <summary>
        /// B动作速度
        /// </summary>
        public int BActionSpeed
        {
            get
            {
                return _bActionSpeed;
            }
            set
            {
                _bActionSpeed = value;
                NotifyPropertyChanged("BActionSpeed");
            }
        }
        /// <summary>
        /// R消隐功能
        /// </summary>
        public int RBlankingFunction
        {
            // The expression-bodied getter behaves the same as the block getters above. The setter
            // still raises the notification on every assignment, including when the value is
            // unchanged.
            get => _rBlankingFunction;
            set
            {
                _rBlankingFunction = value;
                NotifyPropertyChanged("RBlankingFunction");

            }
        }
        /// <summary>
        /// G消隐功能
        /// </summary>
        public int GBlankingFunction
        {
            get => _gBlankingFunction;
            set
            {
                _gBlankingFunction = value;
                NotifyPropertyChanged("GBlankingFunction");
            }
        }
        /// <summary>
        /// B消隐功能
        /// </summary>
        public int BBlankingFunction
        {
            get => _bBlankingFunction;
            set
            {
                _bBlankingFunction = value;
                NotifyPropertyChanged("BBlankingFunction");
            }
        }
        /// <summary>
        /// R快速开启功能
        /// </summary>
        public int RQuicklyOpenFunction
        {
            // Quick-open values are stored independently of the blanking values, and setting one
            // channel leaves the other channels untouched.
            get => _rQuicklyOpenFunction;
            set
            {
                _rQuicklyOpenFunction = value;
                NotifyPropertyChanged("RQuicklyOpenFunction");
            }
        }
        /// <summary>
        /// G快速开启功能
        /// </summary>
        public int GQuicklyOpenFunction
        {
            get => _gQuicklyOpenFunction;
            set
            {
                _gQuicklyOpenFunction = value;
                NotifyPropertyChanged("GQuicklyOpenFunction");

            }
        }
        /// <summary>
        /// B快速开启功能
        /// </summary>
        public int BQuicklyOpenFunction
        {
            get => _bQuicklyOpenFunction;
            set
            {
                _bQuicklyOpenFunction = value;
                NotifyPropertyChanged("BQuicklyOpenFunction");
            }
        }

        #region 寄存器配置字符2020年9月9日更新
        /// <summary>
        /// 红色配置寄存器第一个命令
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            // The register words accept any ushort and all default to zero. A new instance starts
            // with zero command words until they are set or copied.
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

        /// <summary>
        /// 绿色配置寄存器第一个命令
        /// </summary>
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

        /// <summary>
        /// 蓝色配置寄存器第一个命令
        /// </summary>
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
        /// <summary>
        /// 红色2.5V配置寄存器第一个命令
        /// </summary>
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

        #region 字段定义
        //基本设置参数
        private bool _isAdvancedMode = false;

        //特殊设置参数
        private int _rActionSpeed = 0;
        /// <summary>
        /// Every field in this class starts at 0 or false.
        /// </summary>
        private int _gActionSpeed = 0;
        private int _bActionSpeed = 0;
        private int _rBlankingFunction = 0;
        private int _gBlankingFunction = 0;
        private int _bBlankingFunction = 0;
        private int _rQuicklyOpenFunction = 0;
        private int _gQuicklyOpenFunction = 0;
        private int _bQuicklyOpenFunction = 0;
        private ushort _redRegValueConfigFirst = 0x0000;
        private ushort _greenRegValueConfigFirst = 0x0000;
        private ushort _blueRegValueConfigFirst = 0x0000;
        private ushort _vRedRegValueConfigFirst = 0x0000;
        #endregion
        /// <summary>
        /// Returns false and copies nothing when obj is null or not a ChipMY9866ExtendProperty.
        /// Subclass instances pass the type test.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            else if (!(obj is ChipMY9866ExtendProperty))
            {
                return false;
            }
            else
            {
                ChipMY9866ExtendProperty copyToObj = (ChipMY9866ExtendProperty)obj;

                // Each line goes through the target's setter, so the target raises one
                // notification per member. IsAdvancedMode is written last.
                copyToObj.RActionSpeed = this.RActionSpeed;
                copyToObj.GActionSpeed = this.GActionSpeed;
                copyToObj.BActionSpeed = this.BActionSpeed;
                copyToObj.RBlankingFunction = this.RBlankingFunction;
                copyToObj.GBlankingFunction = this.GBlankingFunction;
                copyToObj.BBlankingFunction = this.BBlankingFunction;
                copyToObj.RQuicklyOpenFunction = this.RQuicklyOpenFunction;
                copyToObj.GQuicklyOpenFunction = this.GQuicklyOpenFunction;
                copyToObj.BQuicklyOpenFunction = this.BQuicklyOpenFunction;
                copyToObj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
                copyToObj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
                copyToObj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
                copyToObj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
                copyToObj.IsAdvancedMode = this.IsAdvancedMode;
                // Returns true without calling the base CopyTo, so only the members declared in
                // this class are transferred by this method.
                return true;
            }
        }

        /// <summary>
        /// Clone returns null only if CopyTo reports failure. With this class's own CopyTo, a fresh
        /// instance always passes both checks, so the filled copy is returned.
        /// </summary>
        public override object Clone()
        {
            ChipMY9866ExtendProperty obj = new ChipMY9866ExtendProperty();
            if (CopyTo(obj))
            {
                return obj;
            }
            else
            {
                return null;
            }
        }
    }
}
