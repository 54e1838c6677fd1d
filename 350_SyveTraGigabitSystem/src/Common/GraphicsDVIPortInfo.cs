/*
 * Keeps the size of a graphics area, 1440 by 900 unless changed, and how many columns and rows of
 * DVI ports it is split into, 1 by 1 by default. Clone makes a new instance and copies all four
 * values into it through CopyTo, without looking at CopyTo's result.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class GraphicsDVIPortInfo : ICloneable, ICopy
    {
        #region 【构造函数】
        public GraphicsDVIPortInfo()
        {
        }
        #endregion
        #region 【字段 public】
        /// <summary>
        /// DVI接口在图形图元上横向划分数(col)
        /// </summary>
        public byte DviPortCols = 1;
        /// <summary>
        /// DVI接口在图形图元上纵向划分数(row)
        /// </summary>
        public byte DviPortRows = 1;
        #endregion
        #region 【属性 public】
        public ushort GraphicsWidth
        {
            get
            {
                return _graphicsWidth;
            }
            set
            {
                _graphicsWidth = value;
            }
        }
        public ushort GraphicsHeight
        {
            get
            {
                return _graphicsHeight;
            }
            set
            {
                _graphicsHeight = value;
            }
        }
        #endregion

        #region object ICloneable.Clone()
        public object Clone()
        {
            GraphicsDVIPortInfo dVIPortInfo = new GraphicsDVIPortInfo();
            this.CopyTo(dVIPortInfo);

            return dVIPortInfo;
        }
        #endregion

        #region 【复制功能】bool CopyTo(object obj);相互深拷贝方法
        public bool CopyTo(object obj)
        {
            // The cast comes first, so null yields false, but an argument of another type throws
            // InvalidCastException.
            GraphicsDVIPortInfo dviPortInformationFromSender = (GraphicsDVIPortInfo)obj;

            if (dviPortInformationFromSender == null)
            {
                return false;
            }

            dviPortInformationFromSender.DviPortCols = this.DviPortCols;
            dviPortInformationFromSender.DviPortRows = this.DviPortRows;
            // Width and height go through the properties. The setters do no checks, so any ushort
            // value from 0 to 65535 is copied as it is.
            dviPortInformationFromSender.GraphicsWidth = this.GraphicsWidth;
            dviPortInformationFromSender.GraphicsHeight = this.GraphicsHeight;

            return true;
        }
        #endregion

        #region 【字段 private】
        private ushort _graphicsWidth = 1440;
        private ushort _graphicsHeight = 900;
        #endregion
    }
}
