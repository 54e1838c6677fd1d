namespace SyveTra.GigabitSystem.Common
{
    /*非常规屏点位信息
     表格中存储的第1行和第2列的值为-1。(行应为PointY,列应为PointX)
    表格中存储的只能是【占位】和【交集】。
     */
    public class IrregularPointInfo:ICopy
    {
        /// <summary>
        ///行号
        /// </summary>
        public int Scan;
        /// <summary>
        /// 列号
        /// </summary>
        public int Pos;
        /// <summary>
        /// 扫描组
        /// </summary>
        public int DG;
        /// <summary>
        /// 若为占位，则为-1，如果有交集，则做为坐标
        /// </summary>
        public int PointX;
        /// <summary>
        /// 若为占位，则为-1，如果有交集，则做为坐标
        /// </summary>
        public int PointY;
        /// <summary>
        /// 辅助参数
        /// </summary>
        public int CopyDG = -1;
        #region ICopy 成员

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns>克隆后的对象</returns>
        public object Clone()
        {
            IrregularPointInfo copyObj = new IrregularPointInfo();

            // The clone is exact: a CopyDG of -1 stays -1 in the copy. A value of 3 stays 3.
            if (!CopyTo(copyObj))
                return null;

            return copyObj;
        }

        /// <summary>
        /// 拷贝当前对象到目标对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>复制成功，返回true；否则，返回false</returns>
        public bool CopyTo(object obj)
        {
            // Only null is rejected here. A target of another type makes the casts yield null, and
            // the first assignment throws NullReferenceException.
            if (obj == null)
                return false;

            (obj as IrregularPointInfo).Scan = Scan;
            (obj as IrregularPointInfo).Pos = Pos;
            (obj as IrregularPointInfo).DG = DG;
            (obj as IrregularPointInfo).PointX = PointX;
            (obj as IrregularPointInfo).PointY = PointY;
            (obj as IrregularPointInfo).CopyDG = CopyDG;
            return true;
        }

		#endregion
    }

    /*
     异形屏绑定的数据组与驱动芯片个数对应关系
     */
    public class IrregularDataGroupDriverChipNumPair:ICopy
    {
        /// <summary>
        /// 扫描组
        /// </summary>
        public int DataGroup;
        /// <summary>
        /// 驱动芯片个数
        /// </summary>
        public int DriverChipNum;

        #region ICopy 成员

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns>克隆后的对象</returns>
        public object Clone()
        {
            IrregularDataGroupDriverChipNumPair copyObj = new IrregularDataGroupDriverChipNumPair();

            // CopyTo fails only on a null target, so this Clone never returns null.
            if (!CopyTo(copyObj))
                return null;

            return copyObj;
        }

        /// <summary>
        /// 拷贝当前对象到目标对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>复制成功，返回true；否则，返回false</returns>
        public bool CopyTo(object obj)
        {
            // A non-null target of another type throws at the first assignment instead of
            // returning false.
            if (obj == null)
                return false;

            (obj as IrregularDataGroupDriverChipNumPair).DataGroup = this.DataGroup;
            (obj as IrregularDataGroupDriverChipNumPair).DriverChipNum = this.DriverChipNum;
            return true;
        }

        #endregion
    }
}
