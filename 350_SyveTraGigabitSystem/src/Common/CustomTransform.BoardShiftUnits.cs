namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 计算扫描板一行（列）的移位单元数：数据走向上的模组个数 × 模组寄存器表点数，串行驱动再乘串行颜色数，
        /// 对称输出时减半；异形箱体保持原移位单元数。
        /// </summary>
        public static int ShiftUnitNumCalculate(ScanBoardProperty scanBdProp)
        {
            if (scanBdProp.IsIrRegular)
            {
                return scanBdProp.ShiftUnitNum;
            }

            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            int moduleNum;
            if (module.DataDirectType == DataDirectionType.Horizontal)
            {
                moduleNum = scanBdProp.Width / module.ModulePixelCols;
            }
            else
            {
                moduleNum = scanBdProp.Height / module.ModulePixelRows;
            }

            int shiftNum = moduleNum * module.TotalPointInTable;
            if (module.ScreenDriveType == ScreenDriveType.Serial)
            {
                shiftNum = module.SerialColorNum * shiftNum;
            }
            if (scanBdProp.IsSymmetricalOutputMode)
            {
                shiftNum = shiftNum / 2;
            }
            return shiftNum;
        }
    }
}
