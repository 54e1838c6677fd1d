namespace Nova.Correction.UI
{
    /// <summary>
    /// 硬件部件的地址
    /// </summary>
    public interface IHardwarePartsAddress
    {
        /// <summary>部件类型</summary>
        HardwarePartsType Type { get; }
    }
}
