namespace SyveTra.ChipToolChainDIP.Common
{
    /// <summary>
    /// 芯片工具链的芯片类型（CNS老版芯片重新映射后使用的编号）。
    /// The codes run from 0 in the order the callers name them; CS9800 is the card default.
    /// </summary>
    public enum ChipType
    {
        CS9800 = 0,
        CS9813 = 1,
        CS9828 = 2,
    }
}
