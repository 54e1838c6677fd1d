namespace SyveTra.GigabitSystem.Common
{
    public partial class ScanBoardProperty
    {
        /// <summary>
        /// 计算一路数据上级联的模组个数：不规则箱体取级联模组最多的数据组，
        /// 常规箱体取数据方向上的模组个数(横向数据按箱体宽度，纵向数据按箱体高度)
        /// </summary>
        public int CaculateConnectModuleNum()
        {
            if (IsIrRegular)
            {
                return CustomTransform.GetIrCabinetConnectModuleCount(this);
            }
            if (StandardLedModuleProp.DataDirectType == DataDirectionType.Vertical)
            {
                return Height / StandardLedModuleProp.ModulePixelRows;
            }
            return Width / StandardLedModuleProp.ModulePixelCols;
        }
    }
}
