/*
 * Holds four byte-sized tuning values for one chip channel, and each setter raises a change
 * notification through NotifyPropertyChanged. CopyTo writes the four values into another instance
 * of this type and then hands over to the base class copy, whose result becomes the overall
 * result. Clone builds a fresh instance and fills it through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片16159的扩展属性类
    /// </summary>
    public class Chip16159ExtendProperty : ChipBaseExtendPropey
    {
        #region 属性字段

        private byte _eliminateAfterLowGrade = 0x07;
        private byte _dimCompensation = 0x01;
        /// <summary>
        /// This field has no initializer, so it starts at 0; the other three fields start with set
        /// values.
        /// </summary>
        private byte _lowAshImprovement1;
        private byte _lowAshImprovement2 = 0x03;

        #endregion

        #region 属性访问器

        /// <summary>
        /// 低灰度消隐来消除行内混电
        /// </summary>
        public byte EliminateAfterLowGrade
        {
            get { return _eliminateAfterLowGrade; }
            set { _eliminateAfterLowGrade = value; NotifyPropertyChanged("EliminateAfterLowGrade"); }
        }

        /// <summary>
        /// 低灰度暗电流补偿
        /// </summary>
        public byte DimCompensation
        {
            get { return _dimCompensation; }
            set { _dimCompensation = value; NotifyPropertyChanged("DimCompensation"); }
        }

        public byte LowAshImprovement1
        {
            get { return _lowAshImprovement1; }
            set { _lowAshImprovement1 = value; NotifyPropertyChanged("LowAshImprovement1"); }
        }

        public byte LowAshImprovement2
        {
            get { return _lowAshImprovement2; }
            set { _lowAshImprovement2 = value; NotifyPropertyChanged("LowAshImprovement2"); }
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

            // Derived types pass this check too, so a more specialized target receives these four
            // values plus whatever the base copy writes.
            if (!(obj is Chip16159ExtendProperty))
            {
                return false;
            }

            Chip16159ExtendProperty extendProperty = (Chip16159ExtendProperty)obj;

            // Assigning through the properties rather than the fields makes the target raise one
            // change notification per value.
            extendProperty.EliminateAfterLowGrade = EliminateAfterLowGrade;
            extendProperty.DimCompensation = DimCompensation;
            extendProperty.LowAshImprovement1 = LowAshImprovement1;
            extendProperty.LowAshImprovement2 = LowAshImprovement2;

            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆实现
        /// </summary>
        /// <returns>克隆对象,失败返回null</returns>
        public override object Clone()
        {
            Chip16159ExtendProperty copy = new Chip16159ExtendProperty();

            // The new instance is exactly this type, so it passes the null and type checks. Null
            // comes back only if the base copy reports failure.
            if (CopyTo(copy))
            {
                return copy;
            }
            return null;
        }

        #endregion
    }
}
