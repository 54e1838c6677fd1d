namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 计算移位单元的个数：沿数据方向的模组个数乘以模组走线表点数
        /// (the rule of CommonCaculator.CaculateShiftUnitNum in 063, which this part cannot reference).
        /// </summary>
        public static int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
                                               DataDirectionType directionType,
                                               int cabinetRealWidth, int cabinetRealHeight)
        {
            int moduleCount = 0;
            if (directionType == DataDirectionType.TopToDownSerial)
            {
                moduleCount = cabinetRealWidth / modWidth;
            }
            else
            {
                moduleCount = cabinetRealHeight / modHeight;
            }
            return moduleCount * modTotalPointInTable;
        }
    }
}
