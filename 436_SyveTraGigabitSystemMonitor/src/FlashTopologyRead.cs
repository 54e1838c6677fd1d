/*
 * Reads a flash topology block from one device address through the proxy and publishes the decoded
 * result on OnFlashTopologyComplate. ReadItem reads 256 bytes at the topology address, and the
 * header's group count times modules per group, 16 bytes each plus a 16-byte header, gives the
 * full length. When that length exceeds the first reply, a second read fetches the rest, capped at
 * the occupancy size, and both pieces are copied into one buffer for decoding. The event fires on
 * every completed call, with an empty FlashTopology when a read fails or the version bytes are not
 * 2 and 5. ReadItem returns true.
 */
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System;

namespace SyveTra.GigabitSystem.Monitor
{
    class FlashTopologyRead : MonitorItemReaderBase
    {
        public FlashTopologyRead()
            : base(null)
        {
        }

        public FlashTopologyRead(MonitorItemReaderBase nextread)
            : base(nextread)
        {
        }

        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            // An empty default means subscribers never receive null, even if both reads fail.
            FlashTopology flashTopology = new FlashTopology();

            // This first request is always 256 bytes with a 1000 timeout. Bytes 0 to 3 of the
            // reply decide whether a second read is needed.
            var requestdata = PackageReadPackage(readaddress, AddressMapping.LightPlankFlashTopologyAddr, 256, 1000);  //专用 监控帧
            var Data = ServerProxy.ServiceProxyExpansion.ReadDataSynchronize(Proxy, requestdata);

            if (ServerProxy.ServiceProxyExpansion.RequestResultVerify(Data.Result))
            {
                var readData = Data.ReadData;
                var protocolVersion = readData[0];  //版本
                var protocolSubVersion = readData[1];   //子版本
                var groupnum = readData[2]; //分组数目
                var moduleCntInGroup = readData[3]; //单组模块数量
                // For example, 2 groups of 6 modules give 2*6*16+16 = 208 bytes, inside the first
                // reply, while 5 groups of 4 give 336 bytes and leave 80 to fetch.
                var needReadlen = groupnum * moduleCntInGroup * 16 + 16;    //需要读取的数据长度
                if (protocolVersion == 2 && protocolSubVersion == 5)
                {
                    // The first reply already covers the whole block, so it is decoded as is.
                    if (needReadlen <= readData.Length)
                    {
                        flashTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(readData);
                    }
                    else
                    {
                        // The cap stops the second read from running past the region reserved for
                        // the topology.
                        if (needReadlen > AddressMapping.LightPlankFlashTopologyOccupancy)
                            needReadlen = AddressMapping.LightPlankFlashTopologyOccupancy;

                        // The offset of 256 continues right after the first reply, and the length
                        // asks only for what is missing.
                        requestdata = PackageReadPackage(readaddress, AddressMapping.LightPlankFlashTopologyAddr + 256, needReadlen - 256, 1000);  //专用 监控帧
                        var Data1 = ServerProxy.ServiceProxyExpansion.ReadDataSynchronize(Proxy, requestdata);

                        if (ServerProxy.ServiceProxyExpansion.RequestResultVerify(Data1.Result))
                        {
                            // Joins the first 256 bytes and the second reply into one buffer of
                            // needReadlen bytes, in address order, before decoding.
                            var readData1 = new byte[needReadlen];
                            Array.Copy(readData, 0, readData1, 0,256);
                            Array.Copy(Data1.ReadData, 0 ,readData1, 256, needReadlen - 256);
                            flashTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(readData1);
                        }
                    }
                }
            }
            // The handler ScanBDSmartModelStateRead.FlashTopology_OnFlashTopologyComplate matches
            // this event's signature.
            if (OnFlashTopologyComplate != null)
                OnFlashTopologyComplate(this, flashTopology);
            return true;
        }

        public event EventHandler<FlashTopology> OnFlashTopologyComplate;
    }
}
