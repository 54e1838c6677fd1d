/*
 * Wraps a single byte setting that raises NotifyPropertyChanged on every assignment. CopyTo writes
 * that one value into another instance of this type and reports success without calling the base
 * class's copy. Clone creates a fresh instance and fills it through CopyTo.
 * Chip5253RGBExtendPropety holds four of these as its nested per-prefix objects.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class Chip5253ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 消首剔除
        /// </summary>
        private byte _firstSweepElimination;
        /// <summary>
        /// 消首剔除
        /// </summary>
        public byte FirstSweepElimination
        {
            set
            {
                _firstSweepElimination = value;
                this.NotifyPropertyChanged("FirstSweepElimination");
            }
            get
            {
                return _firstSweepElimination;
            }
        }

        /// <summary>
        /// 复制参数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is Chip5253ExtendProperty))
                return false;
            Chip5253ExtendProperty tmpPropery = (Chip5253ExtendProperty)obj;
            // Only this value is transferred, so the target's base-class state is left as it was.
            tmpPropery.FirstSweepElimination = this.FirstSweepElimination;

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            Chip5253ExtendProperty cb = new Chip5253ExtendProperty();
            if (this.CopyTo(cb))
            {
                return cb;
            }
            return null;
        }
    }
}
