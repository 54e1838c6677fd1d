using System.Collections.Generic;
using System.Linq;
using FourthGenProtocolLib;
using PDLayer.Bin;

namespace ThirdGenProtocolLib
{
    /// <summary>
    /// Packs a batch of requests into one bin page: third-generation requests into an RCCB page
    /// (BinParamAccessor), fourth-generation ones into a TLV page (TlvBinParamAccessor). An empty
    /// batch gives null.
    /// </summary>
    public class BinOperate
    {
        public byte[] GetBinPage(List<PackageRequestV3> packages)
        {
            byte[] bin;
            List<Block> blocks = packages?.Select(r => new Block
            {
                RegisterAddr = r.ScanboardAddr,
                Data = r.DataThree ?? new byte[0],
                SleepTime = r.SleepTime,
                OverTime = r.Timeout,
                AfterOverTime = r.AfterTimeout
            }).ToList();
            return BinParamAccessor.GetArrayByBlockList(blocks, out bin) ? bin : null;
        }

        public byte[] GetTlvBinPage(List<PackageRequestV4> packages)
        {
            return FourthGenProtocolLib.Common.PackageRequestV4ListEx.GetTlvBinPage(packages);
        }
    }
}
