/*
 * Reads scan board state through a sender card on a comm port. GetCurLinkScanner asks the server
 * for sender port link status asynchronously, blocks up to five seconds for the callback, and
 * returns the first linked port as a ScanBoardPosition. IsSupportNCPSend uses ReceiveDataScan, a
 * thin wrapper over CommonMarsTransportOperate, to read the NcpIsolate region at such a position
 * and test one bit.
 */
using System.Collections.Generic;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// processing helper
    /// </summary>
    public static class ProcessingHelper
    {
        /// <summary>
        /// determine whether support ncp send
        /// </summary>
        /// <param name="serverProxy">server proxy</param>
        /// <param name="commPort">comm port</param>
        /// <param name="scanBoardPosition">scan board position</param>
        /// <returns>determine value</returns>
        public static bool IsSupportNCPSend(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardPosition scanBoardPosition)
        {
            byte[] byteArray = ReceiveDataScan((int)AddressMapping.NcpIsolateAddr, "IsSupportNcp", AddressMapping.NcpIsolateOccupancy, scanBoardPosition, serverProxy, commPort);
            // A null or empty read is treated as no support.
            if (byteArray == null || byteArray.Length == 0)
            {
                return false;
            }

            // Only bit 0x10 of the first byte decides, so 0x13 gives true and 0x0F gives false.
            if ((byteArray[0] & 0x10) == 0x10)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// receive data scan
        /// </summary>
        /// <param name="addr">address</param>
        /// <param name="tag">tag</param>
        /// <param name="dataLength">data length</param>
        /// <param name="scanBoardPosition">scan board position</param>
        /// <param name="serverProxy">server proxy</param>
        /// <param name="commPort">comm port</param>
        /// <returns>byte value</returns>
        public static byte[] ReceiveDataScan(int addr, string tag, int dataLength, ScanBoardPosition scanBoardPosition, ILCTServerBaseProxy serverProxy, string commPort)
        {
            // 高功能发送卡读取扫描板数据
            return CommonMarsTransportOperate.CommonReceiveCommand(serverProxy, commPort, DeviceTypes.ScanBoard, scanBoardPosition, addr,tag, dataLength);
        }

        /// <summary>
        /// 根据连接状态获取连接的端口单元
        /// </summary>
        public static ScanBoardPosition GetCurLinkScanner(ILCTServerBaseProxy _serverProxy, string _selectedPortName)
        {
            ScanBoardPosition scanBoardInfo = new ScanBoardPosition();
            // The status callback signals this event, which lets the method block until the result
            // arrives.
            AutoResetEvent themeFound = new AutoResetEvent(false);

            var accessor = new SenderPortLinkStatusAccessor(_serverProxy);
            accessor.GetSenderPortStatusByCom(_selectedPortName, delegate (List<SenderPortStatus> portLinkStatusList)
              {
                  if (portLinkStatusList != null && portLinkStatusList.Count > 0)
                  {
                      // A null or empty status list leaves scanBoardInfo default-constructed
                      // rather than marked with SenderIndex -1.
                      FindFirstLinkedPort(portLinkStatusList, out scanBoardInfo);
                  }
                  themeFound.Set();
              });
            // The wait result is ignored, so after five seconds without a callback the default
            // position is returned.
            themeFound.WaitOne(5000);

            return scanBoardInfo;
        }

        /// <summary>
        /// 从所有端口中找到第一个有连接的端口
        /// </summary>
        /// <param name="sendPortStatus">发送卡端口状态列表</param>
        /// <param name="scanBoardInfo">第一个有连接的端口</param>
        private static void FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, out ScanBoardPosition scanBoardInfo)
        {
            scanBoardInfo = new ScanBoardPosition();
            // Ports are checked in list order and links by index. With ports [false, false] then
            // [false, true], the second port's SenderIndex and PortIndex 1 are taken.
            foreach (var sendPort in sendPortStatus)
            {
                for (int i = 0; i < sendPort.LinkList.Count; i++)
                {
                    if (sendPort.LinkList[i])
                    {
                        scanBoardInfo.SenderIndex = sendPort.SenderIndex;
                        scanBoardInfo.PortIndex = i;
                        // The scan board index is always 0.
                        scanBoardInfo.ScanBdIndex = 0;
                        return;
                    }
                }
            }
            // SenderIndex -1 marks that no port in the list had a link.
            scanBoardInfo.SenderIndex = -1;
        }
    }
}
