/*
 * Contract that builds package requests or blocks from a receiver card and reports whether
 * frequency is supported.
 */
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object.ScanBoard;
using PDLayer.Bin;
using System.Collections.Generic;

namespace Nova.SILayer.HardwareWrapper
{
    public interface ICommunication
    {
        List<PackageRequest> GetPackagesFromFour(ReceiverCard card);
        List<Block> GetBlocksFromThree(ReceiverCard card);
        bool GetIsSupportFrequency();
    }
}
