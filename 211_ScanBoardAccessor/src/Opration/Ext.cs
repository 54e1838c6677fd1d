/*
 * Extension methods encode one request by passing it as a one-item list to a shared static
 * BinOperate, store the result on that request and return the same object, so calls can chain.
 */
using System.Collections.Generic;
using ThirdGenProtocolLib;
using FourthGenProtocolLib;

namespace ScanBoardAccessor.Opration
{
    public static class PackageRequestV3Ex
    {
        public static BinOperate Operate = new BinOperate();
        public static PackageRequestV3 ToBinPackage(this PackageRequestV3 pv3)
        {
            pv3.DataThree = Operate.GetBinPage(new List<PackageRequestV3> { pv3});
            return pv3;
        }
    }
    
    public static class PackageRequestV4Ex
    {
        public static BinOperate Operate = new BinOperate();
        public static PackageRequestV4 ToBinPackage(this PackageRequestV4 pv4)
        {
            // Unlike the V3 version, this one calls GetTlvBinPage and fills DataFour.
            pv4.DataFour = Operate.GetTlvBinPage(new List<PackageRequestV4> { pv4});
            return pv4;
        }
    }
}
