namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 模组坐标(列、行)
    /// </summary>
    public struct ModCoordinate
    {
        public long ModuelCol;
        public long ModuleRow;
    }
}
