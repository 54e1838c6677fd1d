/*
 * WriteCoefficientInfo holds one coefficient block: base X and Y, an area rectangle, the
 * coefficient array and a list of points marked as empty. Instances sort by areaRect, top row
 * first, and copy deeply through CopyTo, which Clone uses. CofficientAreaInfo groups such blocks
 * with a reference point, a size and the screen ports the area covers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    public class WriteCoefficientInfo : IComparable, ICopy, ICloneable
    {
        // 写系数的基址[Y]
        public int BaseY;

        // 写系数的基址[X]
        public int BaseX;
        
        /// <summary>
        /// Rectangle is a value type, so the assignment in CopyTo copies it outright.
        /// </summary>
        public Rectangle areaRect = new Rectangle(0,0,0,0);

        // 写入的系数值链表
        public ushort[] Coefficient;
		
        // 为了应对校正仪扩展点位的情况下，某些系数没有用，使其显示为-1
		public List<Point> EnptyCoefsPoint = new List<Point>();

        /// <summary>
        /// 通过基址定位系数点进行排序
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Any argument that is not a WriteCoefficientInfo, null included, returns -1, so this
            // instance sorts before it.
            if (!(obj is WriteCoefficientInfo)) 
            {
                return -1;
            }

            WriteCoefficientInfo destObj = (WriteCoefficientInfo)obj;

            // Orders by areaRect.Y, then areaRect.X, not by BaseX or BaseY: an area at Y 0, X 5
            // sorts before one at Y 1, X 0, and equal positions return 0.
            if (this.areaRect.Y < destObj.areaRect.Y)
            {
                return -1;
            }
            else if (this.areaRect.Y > destObj.areaRect.Y)
            {
                return 1;
            }
            else
            {
                if (this.areaRect.X < destObj.areaRect.X)
                {
                    return -1;
                }
                else if (this.areaRect.X > destObj.areaRect.X)
                {
                    return 1;
                }
                else 
                {
                    return 0;
                }
            
            }
        }

        /// <summary>
        /// 拷贝方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            if (!(obj is WriteCoefficientInfo))
            {
                return false;
            }

            WriteCoefficientInfo dest = (WriteCoefficientInfo)obj;
            dest.BaseX = this.BaseX;
            dest.BaseY = this.BaseY;
            dest.areaRect = this.areaRect;

            // The coefficient array is copied element by element into a new array; when the source
            // array is null, the destination keeps whatever array it had.
            if (this.Coefficient != null)
            {
                ushort[] Coefficient  = new ushort[this.Coefficient.Length];

                for (int i = 0; i < Coefficient.Length; i++)
                {
                    Coefficient[i] = this.Coefficient[i];
                }

                dest.Coefficient = Coefficient;
            }
            // Points are appended to the destination's existing list rather than replacing it, so
            // a destination that already holds points ends up with both sets.
            for (int i = 0; i < this.EnptyCoefsPoint.Count; i++)
            {
                Point point = this.EnptyCoefsPoint[i];
                dest.EnptyCoefsPoint.Add(point);
            }

            return true;
        }

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            WriteCoefficientInfo res = new WriteCoefficientInfo();
            if (this.CopyTo(res))
            {
                return res;
            }
            return null;
        }
    }

    /// <summary>
    /// 矫正区域信息
    /// </summary>
    [Serializable]
    public class CofficientAreaInfo
    {
		/// <summary>
        /// 参考坐标
        /// </summary>
        public Point point;
        /// <summary>
        /// 尺寸
        /// </summary>
        public Size size;

        /// <summary>
        /// 矫正区域表示的端口
        /// </summary>
        public List<ScreenPortAddrInfo> screenPortList = new List<ScreenPortAddrInfo>();

        /// <summary>
        /// 矫正点的ID
        /// </summary>
        /// <remarks>
        /// 由基址和坐标点组成
        /// </remarks>
        public List<WriteCoefficientInfo> coefficientInfo = new List<WriteCoefficientInfo>();
    }
}
