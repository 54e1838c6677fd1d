/*
 * Extends Chip5152ExtendProperty with four ChipSUM2033BaseExtendProperty channel objects (red,
 * green, blue, virtual red). It also adds per-channel blanking-time ratings, a double-rate flag,
 * two mode switches, and third-row and fourth-row register values per channel. Channel-level
 * settings live in the child objects, while the ratings, register rows and switches are held
 * directly on this object. CopyTo copies the channel objects, then the flat values, and finally
 * hands over to the Chip5152ExtendProperty copy, whose result it returns. Clone creates a new
 * instance and fills it through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM2033芯片的扩展属性类
    /// </summary>
    public class ChipSUM2033ExtendProperty : Chip5152ExtendProperty
    {
        #region 属性字段

        /// <summary>
        /// Each instance creates its own four channel objects. Copying writes into the target's
        /// existing ones, so source and copy keep separate channel objects.
        /// </summary>
        public ChipSUM2033BaseExtendProperty RedProperty = new ChipSUM2033BaseExtendProperty();
        public ChipSUM2033BaseExtendProperty GreenProperty = new ChipSUM2033BaseExtendProperty();
        public ChipSUM2033BaseExtendProperty BlueProperty = new ChipSUM2033BaseExtendProperty();
        public ChipSUM2033BaseExtendProperty VRedProperty = new ChipSUM2033BaseExtendProperty();
        /// <summary>
        /// UsingBright and UsingSUM2033Gamma start false. Their setters store the value without
        /// raising a change notification, unlike the other settings in this class.
        /// </summary>
        private bool _usingBright;
        private bool _usingSUM2033Gamma;
        /// <summary>
        /// Rating defaults differ per channel: 0x0f for red and virtual red, 0x0d for green and
        /// 0x05 for blue.
        /// </summary>
        private byte _redvanishingRating = 0x0f;
        private byte _greenVanishingRating = 0x0d;
        private byte _blueVanishingRating = 0x05;
        private byte _vRedvanishingRating = 0x0f;
        private bool _isDoubleRate;
        /// <summary>
        /// The third-row register values have no initializer and start at 0, while the fourth-row
        /// values all start at 0x1c00.
        /// </summary>
        private ushort _redRegValueConfigThird;
        private ushort _greenRegValueConfigThird;
        private ushort _blueRegValueConfigThird;
        private ushort _vRedRegValueConfigThird;
        private ushort _redRegValueConfigFourth = 0x1c00;
        private ushort _greenRegValueConfigFourth = 0x1c00;
        private ushort _blueRegValueConfigFourth = 0x1c00;
        private ushort _vRedRegValueConfigFourth = 0x1c00;
        #endregion

        #region 属性访问器

        /// <summary>
        /// 按照BRIGHT数据更改
        /// </summary>
        public bool UsingBright
        {
            get { return _usingBright; }
            set { _usingBright = value; }
        }

        /// <summary>
        /// 使用2033Gamma曲线
        /// </summary>
        public bool UsingSUM2033Gamma
        {
            get { return _usingSUM2033Gamma; }
            set { _usingSUM2033Gamma = value; }
        }

        /// <summary>
        /// 红消隐时间调整
        /// </summary>
        public byte RedVanishingRating
        {
            get { return _redvanishingRating; }
            set { _redvanishingRating = value;  NotifyPropertyChanged("RedVanishingRating"); }
        }

        /// <summary>
        /// 绿消隐时间调整
        /// </summary>
        public byte GreenVanishingRating
        {
            get { return _greenVanishingRating; }
            set { _greenVanishingRating = value; NotifyPropertyChanged("GreenVanishingRating"); }
        }

        /// <summary>
        /// 蓝消隐时间调整
        /// </summary>
        public byte BlueVanishingRating
        {
            get { return _blueVanishingRating; }
            set { _blueVanishingRating = value; NotifyPropertyChanged("BlueVanishingRating"); }
        }

        /// <summary>
        /// 虚拟红消隐时间调整
        /// </summary>
        public byte VRedVanishingRating
        {
            get { return _vRedvanishingRating; }
            set { _vRedvanishingRating = value; NotifyPropertyChanged("VRedVanishingRating"); }
        }

        /// <summary>
        /// 是否双倍速刷新
        /// </summary>
        public bool IsDoubleRate
        {
            get { return _isDoubleRate; }
            set { _isDoubleRate = value; NotifyPropertyChanged("IsDoubleRate"); }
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

        /// <summary>
        /// 红配置寄存器值第四行
        /// </summary>
        public ushort RedRegValueConfigFourth
        {
            get { return _redRegValueConfigFourth; }
            set { _redRegValueConfigFourth = value; NotifyPropertyChanged("RedRegValueConfigFourth"); }
        }

        /// <summary>
        /// 绿配置寄存器值第四行
        /// </summary>
        public ushort GreenRegValueConfigFourth
        {
            get { return _greenRegValueConfigFourth; }
            set { _greenRegValueConfigFourth = value; NotifyPropertyChanged("GreenRegValueConfigFourth"); }
        }

        /// <summary>
        /// 蓝配置寄存器值第四行
        /// </summary>
        public ushort BlueRegValueConfigFourth
        {
            get { return _blueRegValueConfigFourth; }
            set { _blueRegValueConfigFourth = value; NotifyPropertyChanged("BlueRegValueConfigFourth"); }
        }

        /// <summary>
        /// 虚拟红配置寄存器值第四行
        /// </summary>
        public ushort VRedRegValueConfigFourth
        {
            get { return _vRedRegValueConfigFourth; }
            set { _vRedRegValueConfigFourth = value; NotifyPropertyChanged("VRedRegValueConfigFourth"); }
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
            // A null target gives false before any channel object is touched.
            if (obj == null)
            {
                return false;
            }

            // Only this type or a subclass is accepted. A plain Chip5152ExtendProperty target is
            // refused with false even though it has the inherited properties.
            if (!(obj is ChipSUM2033ExtendProperty))
            {
                return false;
            }

            // The cast cannot fail after the type check, so the target's channel objects are
            // reached through its own public fields.
            ChipSUM2033ExtendProperty extendProperty = (ChipSUM2033ExtendProperty)obj;
            // The results of the four channel copies are not checked.
            // ChipSUM2033BaseExtendProperty.CopyTo returns true whenever the target channel object
            // is non-null, so with the channel objects created at construction these calls
            // succeed.
            RedProperty.CopyTo(extendProperty.RedProperty);
            GreenProperty.CopyTo(extendProperty.GreenProperty);
            BlueProperty.CopyTo(extendProperty.BlueProperty);
            VRedProperty.CopyTo(extendProperty.VRedProperty);
            // The ratings, the register rows and IsDoubleRate raise change notifications on the
            // target. The last two flags are stored without notification.
            extendProperty.RedVanishingRating = RedVanishingRating;
            extendProperty.GreenVanishingRating = GreenVanishingRating;
            extendProperty.BlueVanishingRating = BlueVanishingRating;
            extendProperty.VRedVanishingRating = VRedVanishingRating;
            extendProperty.RedRegValueConfigThird = RedRegValueConfigThird;
            extendProperty.GreenRegValueConfigThird = GreenRegValueConfigThird;
            extendProperty.BlueRegValueConfigThird = BlueRegValueConfigThird;
            extendProperty.VRedRegValueConfigThird = VRedRegValueConfigThird;
            extendProperty.RedRegValueConfigFourth = RedRegValueConfigFourth;
            extendProperty.GreenRegValueConfigFourth = GreenRegValueConfigFourth;
            extendProperty.BlueRegValueConfigFourth = BlueRegValueConfigFourth;
            extendProperty.VRedRegValueConfigFourth = VRedRegValueConfigFourth;
            extendProperty.IsDoubleRate = IsDoubleRate;
            extendProperty.UsingSUM2033Gamma = UsingSUM2033Gamma;
            extendProperty.UsingBright = UsingBright;

            // The inherited Chip5152ExtendProperty values are copied last. If that call fails,
            // everything above is already written to the target.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆实现
        /// </summary>
        /// <returns>克隆对象,失败返回null</returns>
        public override object Clone()
        {
            ChipSUM2033ExtendProperty copy = new ChipSUM2033ExtendProperty();

            // A fresh instance passes the null and type checks, so the base copy alone decides
            // whether the copy or null comes back.
            if (CopyTo(copy))
            {
                return copy;
            }
            return null;
        }
        #endregion
    }
}
