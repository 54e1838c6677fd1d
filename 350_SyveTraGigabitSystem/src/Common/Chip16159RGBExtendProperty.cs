/*
 * Groups the settings for a chip with red, green, blue and virtual-red channels. Each channel gets
 * its own Chip16159ExtendProperty object. The class adds an open/short test switch, a threshold,
 * and three register configuration values per channel, and every setter stores the value and
 * raises a change notification. CopyTo copies the four channel objects first and stops with false
 * as soon as one of them fails; only then does it write the flat values. Clone creates a new
 * instance and fills it through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片16159RGB的扩展属性类
    /// </summary>
    public class Chip16159RGBExtendProperty : CustomRegExtendPropertyBase
    {
        #region 属性字段
        /// <summary>
        /// The four channel objects are public fields created with each instance. CopyTo copies
        /// into the target's existing channel objects instead of handing over references, so source
        /// and copy keep separate channel objects.
        /// </summary>
        public Chip16159ExtendProperty RedProperty = new Chip16159ExtendProperty();
        public Chip16159ExtendProperty GreenProperty = new Chip16159ExtendProperty();
        public Chip16159ExtendProperty BlueProperty = new Chip16159ExtendProperty();
        public Chip16159ExtendProperty VRedProperty = new Chip16159ExtendProperty();
        /// <summary>
        /// Both open-test values have no initializer, so they default to false and 0.
        /// </summary>
        private bool _isOpenTest;
        private byte _openTestGrade;
        private ushort _redRegValueConfigFirst = 0x7F39;
        private ushort _greenRegValueConfigFirst = 0x7F39;
        private ushort _blueRegValueConfigFirst = 0x7F39;
        private ushort _vRedRegValueConfigFirst = 0x7F39;

        /// <summary>
        /// Second-row defaults differ by channel: red and virtual red start at 0xF401, while green
        /// and blue start at 0xE401. The first-row and third-row defaults are the same for all four
        /// channels.
        /// </summary>
        private ushort _redRegValueConfigSecond = 0xF401;
        private ushort _greenRegValueConfigSecond = 0xe401;
        private ushort _blueRegValueConfigSecond = 0xe401;
        private ushort _vRedRegValueConfigSecond = 0xF401;

        private ushort _redRegValueConfigThird = 0x7900;
        private ushort _greenRegValueConfigThird = 0x7900;
        private ushort _blueRegValueConfigThird = 0x7900;
        private ushort _vRedRegValueConfigThird = 0x7900;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数,默认启用高级模式
        /// </summary>
        public Chip16159RGBExtendProperty()
        {
            // This overrides the base class default of false. Every new object, including each
            // copy made by Clone, therefore starts in advanced mode until CopyTo overwrites the
            // flag with the source's value.
            IsAdvancedMode = true;
        }

        #endregion

        #region 属性访问器

        /// <summary>
        /// 开短路点测
        /// </summary>
        public bool IsOpenTest
        {
            // The setter only stores the flag and notifies listeners; nothing in this class acts
            // on the value.
            get { return _isOpenTest; }
            set { _isOpenTest = value; NotifyPropertyChanged("IsOpenTest"); }
        }

        /// <summary>
        /// 点测开路短路阈值
        /// </summary>
        public byte OpenTestGrade
        {
            get { return _openTestGrade; }
            set { _openTestGrade = value; NotifyPropertyChanged("OpenTestGrade"); }
        }

        /// <summary>
        /// 红配置寄存器值第一行
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            get { return _redRegValueConfigFirst; }
            set { _redRegValueConfigFirst = value; NotifyPropertyChanged("RedRegValueConfigFirst"); }
        }

        /// <summary>
        /// 绿配置寄存器值第一行
        /// </summary>
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set { _greenRegValueConfigFirst = value; NotifyPropertyChanged("GreenRegValueConfigFirst"); }
        }

        /// <summary>
        /// 蓝配置寄存器值第一行
        /// </summary>
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set { _blueRegValueConfigFirst = value; NotifyPropertyChanged("BlueRegValueConfigFirst"); }
        }

        /// <summary>
        /// 虚拟红配置寄存器值第一行
        /// </summary>
        public ushort VRedRegValueConfigFirst
        {
            get { return _vRedRegValueConfigFirst; }
            set { _vRedRegValueConfigFirst = value; NotifyPropertyChanged("VRedRegValueConfigFirst"); }
        }

        /// <summary>
        /// 红配置寄存器值第二行
        /// </summary>
        public ushort RedRegValueConfigSecond
        {
            get { return _redRegValueConfigSecond; }
            set { _redRegValueConfigSecond = value; NotifyPropertyChanged("RedRegValueConfigSecond"); }
        }

        /// <summary>
        /// 绿配置寄存器值第二行
        /// </summary>
        public ushort GreenRegValueConfigSecond
        {
            get { return _greenRegValueConfigSecond; }
            set { _greenRegValueConfigSecond = value; NotifyPropertyChanged("GreenRegValueConfigSecond"); }
        }

        /// <summary>
        /// 蓝配置寄存器值第二行
        /// </summary>
        public ushort BlueRegValueConfigSecond
        {
            get { return _blueRegValueConfigSecond; }
            set { _blueRegValueConfigSecond = value; NotifyPropertyChanged("BlueRegValueConfigSecond"); }
        }

        /// <summary>
        /// 虚拟红配置寄存器值第二行
        /// </summary>
        public ushort VRedRegValueConfigSecond
        {
            get { return _vRedRegValueConfigSecond; }
            set { _vRedRegValueConfigSecond = value; NotifyPropertyChanged("VRedRegValueConfigSecond"); }
        }

        /// <summary>
        /// 红配置寄存器值第三行
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            get { return _redRegValueConfigThird; }
            set { _redRegValueConfigThird = value; NotifyPropertyChanged("RedRegValueConfigThird"); }
        }

        /// <summary>
        /// 绿配置寄存器值第三行
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get { return _greenRegValueConfigThird; }
            set { _greenRegValueConfigThird = value; NotifyPropertyChanged("GreenRegValueConfigThird"); }
        }

        /// <summary>
        /// 蓝配置寄存器值第三行
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get { return _blueRegValueConfigThird; }
            set { _blueRegValueConfigThird = value; NotifyPropertyChanged("BlueRegValueConfigThird"); }
        }

        /// <summary>
        /// 虚拟红配置寄存器值第三行
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get { return _vRedRegValueConfigThird; }
            set { _vRedRegValueConfigThird = value; NotifyPropertyChanged("VRedRegValueConfigThird"); }
        }

        #endregion

        #region 接口实现

        /// <summary>
        /// 对象复制
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>true表示成功,false表示失败</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Accepts this type or any subclass. A target of the plain base class or of another
            // chip type yields false with nothing written.
            if (!(obj is Chip16159RGBExtendProperty))
            {
                return false;
            }

            Chip16159RGBExtendProperty extendProperty = (Chip16159RGBExtendProperty)obj;

            // Channel copies run in red, green, blue, virtual-red order. If one fails, the method
            // returns false at once: the earlier channels of the target are already overwritten,
            // while the later channels and all flat values keep their old contents.
            if (!RedProperty.CopyTo(extendProperty.RedProperty))
            {
                return false;
            }

            if (!GreenProperty.CopyTo(extendProperty.GreenProperty))
            {
                return false;
            }

            if (!BlueProperty.CopyTo(extendProperty.BlueProperty))
            {
                return false;
            }

            if (!VRedProperty.CopyTo(extendProperty.VRedProperty))
            {
                return false;
            }

            // This method returns true without calling the base CopyTo, so IsAdvancedMode is
            // copied here explicitly. The base class's RegValueConfigFirst, Second and Third
            // properties are not written by this method.
            extendProperty.IsAdvancedMode = IsAdvancedMode;
            extendProperty.IsOpenTest = IsOpenTest;
            extendProperty.OpenTestGrade = OpenTestGrade;
            // The twelve register values are copied row by row. Each goes through the target's
            // setter and so raises its own notification.
            extendProperty.RedRegValueConfigFirst = RedRegValueConfigFirst;
            extendProperty.GreenRegValueConfigFirst = GreenRegValueConfigFirst;
            extendProperty.BlueRegValueConfigFirst = BlueRegValueConfigFirst;
            extendProperty.VRedRegValueConfigFirst = VRedRegValueConfigFirst;

            extendProperty.RedRegValueConfigSecond = RedRegValueConfigSecond;
            extendProperty.GreenRegValueConfigSecond = GreenRegValueConfigSecond;
            extendProperty.BlueRegValueConfigSecond = BlueRegValueConfigSecond;
            extendProperty.VRedRegValueConfigSecond = VRedRegValueConfigSecond;

            extendProperty.RedRegValueConfigThird = RedRegValueConfigThird;
            extendProperty.GreenRegValueConfigThird = GreenRegValueConfigThird;
            extendProperty.BlueRegValueConfigThird = BlueRegValueConfigThird;
            extendProperty.VRedRegValueConfigThird = VRedRegValueConfigThird;

            return true;
        }

        /// <summary>
        /// 克隆实现
        /// </summary>
        /// <returns>克隆对象,失败返回null</returns>
        public override object Clone()
        {
            Chip16159RGBExtendProperty copy = new Chip16159RGBExtendProperty();

            // The new object passes the null and type checks, so CopyTo can fail here only through
            // a channel copy. In that case null is returned rather than a partly filled copy.
            if (CopyTo(copy))
            {
                return copy;
            }
            return null;
        }

        #endregion
    }
}
