namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 不规则屏坐标点
    /// </summary>
    public class IrregularPointInfo_Double: ICopy
    {
        /// <summary>
        /// Fills a fresh instance through CopyTo. That target is never null, so the null return is
        /// not reached on this path.
        /// </summary>
        public object Clone()
        {
            IrregularPointInfo_Double irregularPointInfo = new IrregularPointInfo_Double();
            if (!CopyTo(irregularPointInfo))
            {
                return null;
            }
            return irregularPointInfo;
        }

        /// <summary>
        /// obj must be an IrregularPointInfo_Double, and only null returns false. CopyDG is copied
        /// as is: -1 stays -1, and 1 stays 1.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            (obj as IrregularPointInfo_Double).Scan = this.Scan;
            (obj as IrregularPointInfo_Double).Pos = this.Pos;
            (obj as IrregularPointInfo_Double).DG = this.DG;
            (obj as IrregularPointInfo_Double).PointX = this.PointX;
            (obj as IrregularPointInfo_Double).PointY = this.PointY;
            (obj as IrregularPointInfo_Double).CopyDG = this.CopyDG;
            return true;
        }
        /// <summary>
        /// 扫描线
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
        /// 点X坐标
        /// </summary>
        public double PointX;
        /// <summary>
        /// 点Y坐标
        /// </summary>
        public double PointY;

        /// <summary>
        /// 翻转设定，值为0是未烧入，为1是已烧入（默认值为-1是未烧入）
        /// </summary>
        public int CopyDG = -1;
    }
}
