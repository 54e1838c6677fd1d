using System.Collections.Generic;
using System.Linq;
using PDLayer.Bin;

namespace FourthGenProtocolLib.Common
{
    /// <summary>
    /// Packs fourth-generation requests into one TLV bin page (TlvBinParamAccessor), the form in
    /// which a batch goes to the equipment at once.
    /// </summary>
    public static class PackageRequestV4ListEx
    {
        /// <summary>
        /// The TLV page of the requests in list order; null for an empty list.
        /// </summary>
        public static byte[] GetTlvBinPage(List<PackageRequestV4> packages)
        {
            byte[] bin;
            List<Block> blocks = packages?.Select(r => new Block
            {
                TagAddr = r.TagAddr,
                HaveOffset = r.Offset >= 0,
                OffsetAddr = r.Offset,
                Data = r.DataFour ?? new byte[0],
                SleepTime = r.SleepTime,
                OverTime = r.Timeout,
                AfterOverTime = r.AfterTimeout
            }).ToList();
            return TlvBinParamAccessor.GetArrayByBlockList(blocks, out bin) ? bin : null;
        }

        /// <summary>
        /// One request that carries the TLV page of the list (DataFour), for SendBinData.
        /// </summary>
        public static PackageRequestV4 ToBinPackage(this List<PackageRequestV4> packages)
        {
            return new PackageRequestV4 { DataFour = GetTlvBinPage(packages), Offset = -1 };
        }

        /// <summary>
        /// One request that carries the TLV page of a single request, for SendBinData.
        /// </summary>
        public static PackageRequestV4 ToBinPackage(this PackageRequestV4 package)
        {
            return new List<PackageRequestV4> { package }.ToBinPackage();
        }
    }
}
