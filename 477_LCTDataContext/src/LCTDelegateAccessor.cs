using System.Collections.Generic;
using BRARARIO.ControllerMode.Equipment;
using PDLayer.Bin;
using ProtocalLibComomon;
using ThirdGenProtocolLib;

namespace LCTDataContext
{
    /// <summary>
    /// The scan-board accessor of pages hosted by LCT: each third-generation package goes to the
    /// host's send callback, which writes it over the host's own link; a bin page is sent block by
    /// block. The callback only writes, so reads fail.
    /// </summary>
    internal class LCTDelegateAccessor : IDataAccessor
    {
        private readonly LCTDelegate.SendDelegate _send;

        public LCTDelegateAccessor(LCTDelegate.SendDelegate send)
        {
            _send = send;
        }

        public PackageResult SendData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30 * 1000)
        {
            PackageRequestV3 request = package as PackageRequestV3;
            if (request == null || request.DataThree == null)
            {
                return PackageResult.RequestParameterException;
            }
            return _send(request) ? PackageResult.OK : PackageResult.Failed;
        }

        public PackageReadResult ReadData(IPackage package, bool isPublicDevice = true, AbstractEquipment equipment = null, int clientTimeout = 30 * 1000)
        {
            return new PackageReadResult { State = PackageResult.Failed };
        }

        public PackageResult SendBinData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false)
        {
            PackageRequestV3 request = package as PackageRequestV3;
            List<Block> blocks;
            if (request == null || !BinParamAccessor.GetBlockListByArray(request.DataThree, out blocks))
            {
                return PackageResult.RequestParameterException;
            }
            foreach (Block block in blocks)
            {
                PackageRequestV3 one = new PackageRequestV3
                {
                    ScanboardAddr = block.RegisterAddr,
                    DataThree = block.Data,
                    SleepTime = block.SleepTime,
                };
                if (!_send(one))
                {
                    return PackageResult.Failed;
                }
            }
            return PackageResult.OK;
        }
    }
}
