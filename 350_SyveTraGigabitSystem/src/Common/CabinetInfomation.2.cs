/*
 * Stores a cabinet's weight, power, input voltage, width, height and two pixel values, and
 * produces separate copies of them. Clone creates a new default instance and fills it through
 * CopyTo, which assigns every field by value.
 */
using System;


namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 箱体信息
    /// </summary>
    [Serializable]
    public class CabinetInfomation:ICopy,ICloneable
    {
        /// <summary>
        /// 重量（kg）
        /// </summary>
        public float Weight;

        /// <summary>
        /// 功率（W）
        /// </summary>
        public float Power;

        /// <summary>
        /// 输入电压（V）
        /// </summary>
        public float Voltage;

        /// <summary>
        /// 宽度（mm）
        /// </summary>
        public float Width;

        /// <summary>
        /// 高度（mm）
        /// </summary>
        public float Height;

        /// <summary>
        /// P宽(mm)
        /// </summary>
        public int PixelWidth;

        /// <summary>
        /// P高(mm)
        /// </summary>
        public int PixelHeight;

        #region ICloneable Members

        public virtual object Clone()
        {
            CabinetInfomation para = new CabinetInfomation();
            // The new instance is never null, so CopyTo only returns false for a null target and
            // succeeds here.
            if (!CopyTo(para))
            {
                return null;
            }
            return para;
        }

        #endregion

        #region ICopy 成员

        public virtual bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The target must be a CabinetInfomation: the as-cast yields null for any other type,
            // and the assignments below then throw NullReferenceException.
            CabinetInfomation para = obj as CabinetInfomation;
            para.Weight = this.Weight;
            para.Power = this.Power;
            para.Voltage = this.Voltage;
            para.Width = this.Width;
            para.Height = this.Height;
            para.PixelWidth = this.PixelWidth;
            para.PixelHeight = this.PixelHeight;
            return true;
        }

        #endregion
    }
}
