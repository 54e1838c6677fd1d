namespace Nova.Correction.UI
{
    /// <summary>
    /// 硬件部件的类型
    /// </summary>
    public enum HardwarePartsType
    {
        /// <summary>接收卡（扫描板）</summary>
        ScanBoard,
        /// <summary>模组</summary>
        Module
    }
}
