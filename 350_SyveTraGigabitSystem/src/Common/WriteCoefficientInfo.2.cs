/*
 * Holds calibration coefficients for one rectangular area and orders areas by position. CompareTo
 * sorts by top edge, then by left edge, so sorting a list gives row-by-row order. CopyTo gives the
 * target its own copy of the coefficient array and appends the empty-coefficient points, and Clone
 * applies it to a fresh instance. CofficientAreaInfo groups such entries with a region and its
 * ports, and CutMapInfo pairs an address index with a line byte count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    public class WriteCoefficientInfo : ICopy, IComparable, ICloneable
    {
        /// <summary>
        /// Anything that is not a WriteCoefficientInfo, null included, sorts after this one.
        /// Example: an area at (10, 0) comes before one at (0, 5) because Y is compared first, and
        /// equal X and Y give 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is WriteCoefficientInfo))
            {
                return -1;
            }
            else
            {
                WriteCoefficientInfo infoTemp = (WriteCoefficientInfo)obj;

                if (this.areaRect.Y < infoTemp.areaRect.Y)
                {
                    return -1;
                }
                else if (this.areaRect.Y > infoTemp.areaRect.Y)
                {
                    return 1;
                }
                else
                {
                    if (this.areaRect.X < infoTemp.areaRect.X)
                    {
                        return -1;
                    }
                    else if (this.areaRect.X > infoTemp.areaRect.X)
                    {
                        return 1;
                    }
                    else
                        return 0;
                }
            }
        }

        public bool CopyTo(object obj)
        {
            if (!(obj is WriteCoefficientInfo))
                return false;

            WriteCoefficientInfo targetCoefficientInfo = (WriteCoefficientInfo)obj;

            targetCoefficientInfo.BaseX = this.BaseX;
            targetCoefficientInfo.BaseY = this.BaseY;
            targetCoefficientInfo.areaRect = this.areaRect;
            // A null Coefficient leaves the target's array untouched rather than clearing it.
            if (this.Coefficient != null)
            {
                ushort[] coefficientSource = new ushort[this.Coefficient.Length];
                for (int idx = 0; idx < coefficientSource.Length; idx++)
                {
                    coefficientSource[idx] = this.Coefficient[idx];
                }
                targetCoefficientInfo.Coefficient = coefficientSource;
            }

            // Points are appended, so a target that already has points keeps them; Point is a
            // struct, so the values are copied.
            for (int i = 0; i < this.EnptyCoefsPoint.Count; i++)
            {
                Point pointTemp = this.EnptyCoefsPoint[i];

                targetCoefficientInfo.EnptyCoefsPoint.Add(pointTemp);
            }

            return true;
        }

        public object Clone()
        {
            WriteCoefficientInfo newCoefficientInfo = new WriteCoefficientInfo();

            if (this.CopyTo(newCoefficientInfo))
            {
                return newCoefficientInfo;
            }
            else
                return null;
        }

        public int BaseX = 0;
        public int BaseY = 0;
        public ushort[] Coefficient = null;
        public Rectangle areaRect = new Rectangle(0, 0, 0, 0);
        public List<Point> EnptyCoefsPoint = new List<Point>();
    }

    #region 多区域校正信息类

    [Serializable]
    public class CofficientAreaInfo
    {
        /// <summary>
        /// 区域左上角坐标
        /// </summary>
        public Point point = new Point(0, 0);
        /// <summary>
        /// 区域大小
        /// </summary>
        public Size size = new Size(0, 0);
        /// <summary>
        /// 区域所包含的端口
        /// </summary>
        public List<ScreenPortAddrInfo> screenPortList = new List<ScreenPortAddrInfo>();
        /// <summary>
        /// 校正系数信息【这个校正系数信息跟具体区域关联】
        /// </summary>
        public List<WriteCoefficientInfo> coefficientInfo = new List<WriteCoefficientInfo>();
    }

    public class CutMapInfo
    {
        public int AddrIndex = 0;
        public int LineBytes = 0;

        public CutMapInfo(int addrIndex, int lineBytes)
        {
            AddrIndex = addrIndex;
            LineBytes = lineBytes;
        }
    }

    #endregion
}
