/*
 * Base for chip property classes that carry raw configuration register values: an advanced-mode
 * flag and three register rows. Each setter stores the value and raises a change notification.
 * CopyTo writes these four values into any instance of this type or a subclass. Clone creates a
 * plain CustomRegExtendPropertyBase and fills it through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 自定义寄存器的扩展属性基类
    /// </summary>
    public class CustomRegExtendPropertyBase : ChipBaseExtendPropey
    {
        #region 属性字段

        /// <summary>
        /// The flag starts false and the first two rows start at 0. Only the third row has a
        /// default, 0x7900, which is also the third-row default used by Chip16159RGBExtendProperty.
        /// </summary>
        private bool _isAdvancedMode;

        private ushort _regValueConfigFirst;

        private ushort _regValueConfigSecond;

        private ushort _regValueConfigThird = 0x7900;

        #endregion

        #region 属性访问器

        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; NotifyPropertyChanged("IsAdvancedMode"); }
        }

        /// <summary>
        /// 配置寄存器值第一行
        /// </summary>
        public ushort RegValueConfigFirst
        {
            get { return _regValueConfigFirst; }
            set { _regValueConfigFirst = value; NotifyPropertyChanged("RegValueConfigFirst"); }
        }

        /// <summary>
        /// 配置寄存器值第二行
        /// </summary>
        public ushort RegValueConfigSecond
        {
            get { return _regValueConfigSecond; }
            set { _regValueConfigSecond = value; NotifyPropertyChanged("RegValueConfigSecond"); }
        }

        /// <summary>
        /// 配置寄存器值第三行
        /// </summary>
        public ushort RegValueConfigThird
        {
            get { return _regValueConfigThird; }
            set { _regValueConfigThird = value; NotifyPropertyChanged("RegValueConfigThird"); }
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

            // Subclasses such as Chip16159RGBExtendProperty pass this check, but only the four
            // values declared here are copied into them.
            if (!(obj is CustomRegExtendPropertyBase))
            {
                return false;
            }

            CustomRegExtendPropertyBase extendProperty = (CustomRegExtendPropertyBase)obj;
            extendProperty.RegValueConfigSecond = RegValueConfigSecond;
            extendProperty.RegValueConfigFirst = RegValueConfigFirst;
            extendProperty.RegValueConfigThird = RegValueConfigThird;
            extendProperty.IsAdvancedMode = IsAdvancedMode;

            // Returns true without calling the ChipBaseExtendPropey copy, so inherited state is
            // not copied by this method.
            return true;
        }

        /// <summary>
        /// 克隆实现
        /// </summary>
        /// <returns>克隆对象,失败返回null</returns>
        public override object Clone()
        {
            // The copy is always of this base type, even when Clone is called through a subclass
            // that does not override it.
            CustomRegExtendPropertyBase copy = new CustomRegExtendPropertyBase();

            if (CopyTo(copy))
            {
                return copy;
            }
            return null;
        }

        #endregion
    }
}
