/*
 * Holds one integer setting for a chip family and raises a change notification on each set. CopyTo
 * writes the setting onto another instance of the same class, and Clone runs CopyTo on a newly
 * constructed object.
 */
using SyveTra.GigabitSystem.Common.Protocol;
namespace SyveTra.GigabitSystem.Common
{
	///<summary>
	///2020系列芯片专享参数
	///</summary>
	public class Chip2020ExtendProperty:ChipBaseExtendPropey
	{
		
		private int _brightnessGain;
		/// <summary>
		///亮度增压
		/// </summary>
        public int BrightnessGain
		{
			get{ return _brightnessGain;}
			// The setter does not compare the new value with the old one, so assigning the current
			// value still raises a notification.
			set { 
				_brightnessGain= value; 
				NotifyPropertyChanged("BrightnessGain");
			}
		}
        /// <summary>
        /// 克隆
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>true成功； false失败</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The `is` test accepts this class or a subclass; any other object makes CopyTo return
            // false before anything is written.
            if (!(obj is Chip2020ExtendProperty))
            {
                return false;
            }
            Chip2020ExtendProperty pro = (Chip2020ExtendProperty)obj;

            pro.BrightnessGain = this.BrightnessGain;

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆出的对象； null失败</returns>
        public override object Clone()
        {
            Chip2020ExtendProperty dest = new Chip2020ExtendProperty();
            if (this.CopyTo(dest))
            {
                return dest;
            }
            else
            {
                return null;
            }
        }
    }

}
