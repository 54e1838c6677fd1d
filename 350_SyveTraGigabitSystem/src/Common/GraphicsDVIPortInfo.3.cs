/*
 * Stores the output graphics layout of DVI ports. This is a grid of port columns and rows, both
 * defaulting to 1, plus the output picture width and height, defaulting to 1440 by 900. Clone
 * creates a default instance and overwrites all four values through CopyTo.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class GraphicsDVIPortInfo : ICloneable, ICopy
    {
        /// <summary>
        /// DVI列数，最大1024
        /// </summary>
        public byte DviPortCols = 1;
        /// <summary>
        /// DVI行数，最大4
        /// </summary>
        public byte DviPortRows = 1;

        /// <summary>
        /// 输出画面宽度
        /// </summary>
        private ushort _graphicsWidth = 1440;
        /// <summary>
        /// 输出画面宽度
        /// </summary>
        public ushort GraphicsWidth
        {
            set
            {
                // The value is stored without any range check, and the ushort type limits it to 0
                // through 65535.
                _graphicsWidth = value;
            }
            get
            {
                return _graphicsWidth;
            }
        }
        /// <summary>
        /// 输出画面高度,级联模式不需要设置
        /// </summary>
        private ushort _graphicsHeight = 900;
        /// <summary>
        /// 输出画面高度,级联模式不需要设置
        /// </summary>
        public ushort GraphicsHeight
        {
            set
            {
                _graphicsHeight = value;
            }
            get
            {
                return _graphicsHeight;
            }
        }

        #region ICloneable 成员

        /// <summary>
        /// 克隆一个新信息
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {

            GraphicsDVIPortInfo newObj = new GraphicsDVIPortInfo();
            // The boolean result is ignored because CopyTo succeeds for any non-null instance of
            // this type.
            CopyTo(newObj);
            return newObj;
        }

        #endregion
        #region ICopy Members

        /// <summary>
        /// 复制到指定的信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // The cast comes before the null check. A null argument casts to null and returns
            // false, but an object of another type throws InvalidCastException.
            GraphicsDVIPortInfo newObj = (GraphicsDVIPortInfo)obj;
            if (newObj == null) return false;
            // Every field on the target is overwritten, so CopyTo can reset an existing instance,
            // not only fill a new one.
            newObj.DviPortCols = this.DviPortCols;
            newObj.DviPortRows = this.DviPortRows;
            newObj.GraphicsWidth = this.GraphicsWidth;
            newObj.GraphicsHeight = this.GraphicsHeight;
            return true;
        }

        #endregion
    }
}
