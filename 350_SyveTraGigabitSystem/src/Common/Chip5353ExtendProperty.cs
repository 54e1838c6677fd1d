/*
 * Holds one colour channel's settings for a chip family: six byte levels and three flags. Each
 * setter stores the value and then raises a change notification named after the property. CopyTo
 * pushes all nine values through the target's setters, so the target raises one notification per
 * setting, and Clone runs CopyTo on a fresh instance. The RGBV container in this document keeps
 * four of these objects, one per channel, and copies them one by one.
 */
using SyveTra.GigabitSystem.Common.Protocol;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5353RGB独立属性 
    /// </summary>
    public class Chip5353ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// The byte settings start at 0 and accept the full 0–255 range; no setter in this class
        /// clamps or checks its value.
        /// </summary>
        private byte _deGhostLevel;
        /// <summary>
        /// 消隐级别
        /// </summary>
        public byte DeGhostLevel
        {
            get
            {
                return _deGhostLevel;
            }
            set
            {
                _deGhostLevel = value;
                // The notification is raised after the field is written, so a handler that reads
                // DeGhostLevel sees the new value. It fires even when the value did not change.
                NotifyPropertyChanged("DeGhostLevel");
            }
        }
        private byte _firstSweepEliminateFirst;
        /// <summary>
        /// 首行消隐第一档
        /// </summary>
        public byte FirstSweepEliminateFirst
        {
            get
            {
                return _firstSweepEliminateFirst;
            }
            set
            {
                _firstSweepEliminateFirst = value;
                NotifyPropertyChanged("FirstSweepEliminateFirst");
            }
        }

        private byte _firstSweepEliminateTwo;
        /// <summary>
        /// 首行消隐第二档
        /// </summary>
        public byte FirstSweepEliminateTwo
        {
            get
            {
                return _firstSweepEliminateTwo;
            }
            set
            {
                _firstSweepEliminateTwo = value;
                NotifyPropertyChanged("FirstSweepEliminateTwo");
            }
        }

        private byte _lowAshImprovementFirst;
        /// <summary>
        /// 低灰改善第一档
        /// </summary>
        public byte LowAshImprovementFirst
        {
            get
            {
                return _lowAshImprovementFirst;
            }
            set
            {
                _lowAshImprovementFirst = value;
                NotifyPropertyChanged("LowAshImprovementFirst");
            }
        }

        private byte _lowAshImprovementTwo;
        /// <summary>
        /// 低灰改善第二档
        /// </summary>
        public byte LowAshImprovementTwo
        {
            get
            {
                return _lowAshImprovementTwo;
            }
            set
            {
                _lowAshImprovementTwo = value;
                NotifyPropertyChanged("LowAshImprovementTwo");
            }
        }
        /// <summary>
        /// The third step is stored as a flag, not as a byte level like the first two.
        /// </summary>
        private bool _lowAshImprovementThrid;
        /// <summary>
        ///  低灰改善第三档
        /// </summary>
        public bool LowAshImprovementThrid
        {
            get
            {
                return _lowAshImprovementThrid;
            }
            set
            {
                _lowAshImprovementThrid = value;
                NotifyPropertyChanged("LowAshImprovementThrid");
            }
        }

        private bool _enhancedMode;
        /// <summary>
        /// 锯齿共扫补偿
        /// </summary>
        public bool EnhancedMode
        {
            get
            {
                return _enhancedMode;
            }
            set
            {
                _enhancedMode = value;
                NotifyPropertyChanged("EnhancedMode");
            }
        }

        private bool _lowAshdimLineConpensentionY;
        /// <summary>
        /// 低灰暗线补偿Y
        /// </summary>
        public bool LowAshdimLineConpensentionY
        {
            get
            {
                return _lowAshdimLineConpensentionY;
            }
            set
            {
                _lowAshdimLineConpensentionY = value;
                NotifyPropertyChanged("LowAshdimLineConpensentionY");
            }
        }

        /// <summary>
        /// This is a plain byte with no range check; the caller chooses the level.
        /// </summary>
        private byte _openDetectPower;
        /// <summary>
        /// 开短路检测功率
        /// </summary>
        public byte OpenDetectPower
        {
            get
            {
                return _openDetectPower;
            }
            set
            {
                _openDetectPower = value;
                NotifyPropertyChanged("OpenDetectPower");
            }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>true成功； false失败</returns>
        public override bool CopyTo(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            // Only a Chip5353ExtendProperty or a subclass passes. Any other object returns false
            // with nothing written, including the 5354 channel class, which has the same members.
            if(!(obj is Chip5353ExtendProperty))
            {
                return false;
            }

            // Values are copied in a different order from their declarations. The fields are
            // independent, so the order changes only the sequence of notifications the target
            // raises, not the result.
            Chip5353ExtendProperty item = (Chip5353ExtendProperty)obj;
            item.DeGhostLevel = this.DeGhostLevel;

            item.EnhancedMode = this.EnhancedMode;
            item.FirstSweepEliminateFirst = this.FirstSweepEliminateFirst;
            item.FirstSweepEliminateTwo = this.FirstSweepEliminateTwo;
            item.LowAshdimLineConpensentionY = this.LowAshdimLineConpensentionY;
            item.LowAshImprovementFirst = this.LowAshImprovementFirst;
            item.LowAshImprovementThrid = this.LowAshImprovementThrid;
            item.LowAshImprovementTwo = this.LowAshImprovementTwo;
            item.OpenDetectPower = this.OpenDetectPower;
            // Reaching here means all nine values were written; after the type check there is no
            // path that returns false.
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆出的对象； null失败</returns>
        public override object Clone()
        {
            // The new object starts with 0 and false in every field. CopyTo then overwrites all
            // nine, so the result matches this instance setting for setting.
            Chip5353ExtendProperty item = new Chip5353ExtendProperty();
            if (this.CopyTo(item))
            {
                return item;
            }
            else
            {
                return null;
            }
        }
    }
}
