/*
 * Bundles a scan board region, an address offset and coefficient bytes, all set by the
 * constructor.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.LctCommon;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在生成系数方案前需要对模组拓扑信息、亮度系数、色度系数分配到子区域
    /// </summary>
    public class SubPartCoefsInfo
    {
        /// <summary>
        /// Stores the arguments as given. The byte array reference is kept, not its contents.
        /// </summary>
        public SubPartCoefsInfo(ScanBoardRegionInfo scanBdInfo, int addrOffset, byte[] coefs)
        {
            ScanBdInfo = scanBdInfo;
            AddressOffset = addrOffset;
            Coefs = coefs;
        }
        public ScanBoardRegionInfo ScanBdInfo;
        public int AddressOffset;
        public byte[] Coefs;
    }
}
