using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 低灰查询表（低灰码表）的生成 (written for the build: the tree does not hold this class; only
    /// the members its callers use).
    /// PLACEHOLDER: the tree holds neither the table nor the rule that derives it from the gray
    /// depth, the low-gray query mode and the gray realisation. This stand-in gives no table
    /// (null), which the callers take as "nothing to send": the scan board keeps its own low-gray
    /// code table.
    /// </summary>
    public static class LowGrayQueryFileCreateor
    {
        public static byte[] GetLowGrayQueryData(byte grayDepth, LowGrayQueryMode lowGrayQueryMode, GrayRealizeType grayRealizeType)
        {
            return null;
        }
    }
}
