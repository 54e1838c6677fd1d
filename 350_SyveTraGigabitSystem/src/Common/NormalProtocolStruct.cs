using System;

namespace SyveTra.GigabitSystem.Common
{
    #region
    /// <summary>
    /// 不规则箱体的数据组与驱动芯片数量对
    /// </summary>
    public class IrregularDataGroupDriverChipNumPair : ICopy, ICloneable
    {
        /// <summary>
        /// 数据组
        /// </summary>
        public int DataGroup;
        /// <summary>
        /// 驱动芯片数量
        /// </summary>
        public int DriverChipNum;

        /// <summary>
        /// 克隆对象
        /// </summary>
        public object Clone()
        {
            // CopyTo only fails for a null target, and temp is never null, so Clone does not
            // return null.
            IrregularDataGroupDriverChipNumPair temp = new IrregularDataGroupDriverChipNumPair();
            if (!CopyTo(temp))
            {
                return null;
            }
            return temp;
        }

        /// <summary>
        /// 拷贝到目标
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // obj must be an IrregularDataGroupDriverChipNumPair. Any other type leaves target
            // null, and the next line throws.
            IrregularDataGroupDriverChipNumPair target = obj as IrregularDataGroupDriverChipNumPair;
            target.DataGroup = DataGroup;
            target.DriverChipNum = DriverChipNum;

            return true;
        }
    }

    #endregion

    #region
    /// <summary>
    /// 不规则箱体的点信息
    /// </summary>
    public class IrregularPointInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 扫描
        /// </summary>
        public int Scan;
        /// <summary>
        /// 位置
        /// </summary>
        public int Pos;
        /// <summary>
        /// 数据组
        /// </summary>
        public int DG;
        /// <summary>
        /// 如果为-1表示没有配置
        /// 否则，为当前点复制的数据组号
        /// </summary>
        public int CopyDG=-1;
        /// <summary>
        /// 逻辑点坐标-X
        /// </summary>
        public int PointX;
        /// <summary>
        /// 逻辑点坐标-Y
        /// </summary>
        public int PointY;
        /// <summary>
        /// 克隆对象
        /// </summary>
        public object Clone()
        {
            // Clone returns a new object with the same field values as the source.
            IrregularPointInfo temp = new IrregularPointInfo();
            if (!CopyTo(temp))
            {
                return null;
            }
            return temp;
        }

        /// <summary>
        /// 拷贝到目标
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // obj must be an IrregularPointInfo. Any other type makes target null, and the
            // assignments below throw.
            IrregularPointInfo target = obj as IrregularPointInfo;
            target.Scan = Scan;
            target.Pos = Pos;
            target.DG = DG;
            target.PointX = PointX;
            target.PointY = PointY;
            // The -1 "not configured" marker is copied as is, so a copy keeps it. For
            // example, -1 stays -1 and 3 stays 3.
            target.CopyDG = CopyDG;
            return true;
        }
    }

    /// <summary>
    /// 不规则箱体的点信息（浮点坐标）
    /// </summary>
    public class IrregularPointInfo_Double : ICopy, ICloneable
    {
        /// <summary>
        /// 扫描
        /// </summary>
        public int Scan;
        /// <summary>
        /// 位置
        /// </summary>
        public int Pos;
        /// <summary>
        /// 数据组
        /// </summary>
        public int DG;
        /// <summary>
        /// 如果为-1表示没有配置
        /// 否则，为当前点复制的数据组号
        /// </summary>
        public int CopyDG = -1;
        /// <summary>
        /// 逻辑点坐标-X
        /// </summary>
        public double PointX;
        /// <summary>
        /// 逻辑点坐标-Y
        /// </summary>
        public double PointY;
        /// <summary>
        /// 克隆对象
        /// </summary>
        public object Clone()
        {
            // Clone returns a new object with the same field values as the source.
            IrregularPointInfo_Double temp = new IrregularPointInfo_Double();
            if (!CopyTo(temp))
            {
                return null;
            }
            return temp;
        }

        /// <summary>
        /// 拷贝到目标
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // obj must be an IrregularPointInfo_Double. Any other type makes target null, and the
            // assignments below throw.
            IrregularPointInfo_Double target = obj as IrregularPointInfo_Double;
            target.Scan = Scan;
            target.Pos = Pos;
            target.DG = DG;
            target.PointX = PointX;
            target.PointY = PointY;
            // As in IrregularPointInfo, -1 stays -1 in the copy, so copies carry the
            // not-configured marker.
            target.CopyDG = CopyDG;
            return true;
        }
    }
    #endregion
}
