namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 屏体信息：模组像素行列和屏体模组行列(逐点命令中表示像素区域)，以及系数类型
    /// </summary>
    public struct ScreenInfo
    {
        public long PixCols;
        public long PixRows;
        public long ModCols;
        public long ModRows;
        public SyveTra.GigabitSystem.Common.CoefType CType;
    }
}
