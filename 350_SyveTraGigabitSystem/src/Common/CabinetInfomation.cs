/*
 * Holds a cabinet's weight, power, voltage, size and pixel size as public fields, and copies them.
 * Clone builds a blank instance and fills it through CopyTo, which writes all seven fields onto
 * the given object.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 机柜信息
    /// </summary>
    [Serializable]
    public class CabinetInfomation : ICopy
    {
        public virtual object Clone()
        {
            // CopyTo as written here fails only on null, so this fresh instance makes Clone return
            // the filled copy.
            CabinetInfomation cabinetInformation = new CabinetInfomation();
            if (!CopyTo(cabinetInformation))
            {
                return null;
            }
            return cabinetInformation;
        }

        public virtual bool CopyTo(object obj)
        {
            // Null returns false. A non-null object of another type turns each as-cast into null,
            // and the first assignment then throws NullReferenceException.
            if (obj == null)
            {
                return false;
            }
            (obj as CabinetInfomation).Weight = this.Weight;
            (obj as CabinetInfomation).Power = this.Power;
            (obj as CabinetInfomation).Voltage = this.Voltage;
            (obj as CabinetInfomation).Width = this.Width;
            (obj as CabinetInfomation).Height = this.Height;
            (obj as CabinetInfomation).PixelWidth = this.PixelWidth;
            (obj as CabinetInfomation).PixelHeight = this.PixelHeight;
            return true;
        }
        /// <summary>
        /// 重量
        /// </summary>
        public float Weight;
        /// <summary>
        /// 功率
        /// </summary>
        public float Power;
        /// <summary>
        /// 电压
        /// </summary>
        public float Voltage;
        /// <summary>
        /// 宽度
        /// </summary>
        public float Width;
        /// <summary>
        /// 高度
        /// </summary>
        public float Height;
        /// <summary>
        /// 像素宽度
        /// </summary>
        public int PixelWidth;
        /// <summary>
        /// 像素高度
        /// </summary>
        public int PixelHeight;
    }
}
