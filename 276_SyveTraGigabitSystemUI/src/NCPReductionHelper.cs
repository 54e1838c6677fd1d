/*
 * Turns asynchronous scanner and sender-port queries into blocking calls. Each call waits on its
 * own AutoResetEvent, which the completion callback sets, and returns whatever was captured when
 * the wait ends, which may be null or an empty list after a timeout. IsSupportNCPSend finds a
 * scanner position: from the first responding scanner, or else from the display's first scan
 * board. It then reads a register at that position through ReceiveDataScan and tests one flag bit.
 * GetAllCurLinkScanner turns per-sender link flags into positions. No state is shared between
 * calls, because each one builds its own accessor and event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.PollingScannerRegister;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.UI
{
    public class NCPReductionHelper
    {
        /// <summary>
        /// 根据坐标信息，通过寄存器方式读取年化信息
        /// </summary>
        public static PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy, string selectedPortName,
            ILEDDisplayInfo ledDisplay)
        {
            var autoResetEvent = new System.Threading.AutoResetEvent(false);
            PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;

            // A null or empty port name, or a missing display, returns null before any query is
            // sent.
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                return null;
            }

            // The callback stores the result and releases the wait below.
            pollingScannerRegisterAccessor.GetFirstAliveScan(selectedPortName, ledDisplay).Then(ren =>
            {
                linkInfo = ren;
                autoResetEvent.Set();
            });
            // Waits up to 20 seconds. On timeout, linkInfo is still null and null is returned. A
            // later callback then only writes a local variable that is no longer read.
            autoResetEvent.WaitOne(20 * 1000, false);
            return linkInfo;
        }

        /// <summary>
        /// 根据坐标信息，通过寄存器方式读取年化信息
        /// </summary>
        public static PollingScannerRegisterAccessor.PackInfo GetAliveOfSender(ILCTServerBaseProxy serverProxy, string selectedPortName,
            ILEDDisplayInfo ledDisplay, byte senderIndex)
        {
            var autoResetEvent = new System.Threading.AutoResetEvent(false);
            PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;

            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                return null;
            }

            // Works like GetAliveScan, but the search is limited to the given sender index, with
            // the same 20-second limit and null result on timeout.
            pollingScannerRegisterAccessor.GetFirstAliveOfSender(selectedPortName, ledDisplay, senderIndex).Then(ren =>
            {
                linkInfo = ren;
                autoResetEvent.Set();
            });
            autoResetEvent.WaitOne(20 * 1000, false);
            return linkInfo;
        }

        /// <summary>
        /// 获取当前连接的模组坐标信息
        /// </summary>
        public static List<ScanBoardPosition> GetAllCurLinkScanner(ILCTServerBaseProxy _serverProxy, string _selectedPortName)
        {
            List<ScanBoardPosition> scanBoardInfoList = new List<ScanBoardPosition>();
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);
            SenderPortLinkStatusAccessor portLinkStatusAccessor = new SenderPortLinkStatusAccessor(_serverProxy);
            portLinkStatusAccessor.GetSenderPortStatusByCom(_selectedPortName, new Action<List<SenderPortStatus>>(
                portLinkStatusList =>
                {
                    // A null or empty status list leaves the result as the empty list created
                    // above.
                    if ((null != portLinkStatusList) && (portLinkStatusList.Count > 0))
                    {
                        FindAllLinkedPort(portLinkStatusList, out scanBoardInfoList);
                    }

                    // The event is set whether or not any status arrived, so the caller is
                    // released as soon as the callback runs.
                    autoResetEvent.Set();
                }));
            // Waits up to 5 seconds. If the callback has not run by then, the caller gets the
            // empty list created at the top.
            autoResetEvent.WaitOne(5 * 1000);
            return scanBoardInfoList;
        }

        /// <summary>
        /// 找到支持所有连接上的口
        /// </summary>
        private static void FindAllLinkedPort(List<SenderPortStatus> sendPortStatus, out List<ScanBoardPosition> scanBoardInfoList)
        {
            scanBoardInfoList = new List<ScanBoardPosition>();
            ScanBoardPosition scanBoardInfo = new ScanBoardPosition();
            foreach (SenderPortStatus senderPortStatus in sendPortStatus)
            {
                for (int j = 0; j < senderPortStatus.LinkList.Count; j++)
                {
                    // Each true entry in LinkList marks a linked port. Its index becomes PortIndex
                    // and the scanner index is fixed at 0. For example, sender 1 with LinkList
                    // {false, true} yields one position: sender 1, port 1, scanner 0.
                    if (senderPortStatus.LinkList[j])
                    {
                        scanBoardInfo.SenderIndex = senderPortStatus.SenderIndex;
                        scanBoardInfo.PortIndex = j;
                        scanBoardInfo.ScanBdIndex = 0;
                        scanBoardInfoList.Add(scanBoardInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 寄存器
        /// </summary>
        public static bool IsSupportNCPSend(ILEDDisplayInfo ledDisplay, ILCTServerBaseProxy serverProxy, string commPort)
        {
            PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, commPort, ledDisplay);
            ScanBoardRegionInfo curScanBoardInfo;
            // The display's first scan board gives the default position. When the alive-scan
            // lookup succeeds, its sender, port and scanner indices replace that default.
            ledDisplay.GetFirstScanBoardInList(out curScanBoardInfo);
            if (null != linkInfo)
            {
                curScanBoardInfo.SenderIndex = linkInfo.Sender;
                curScanBoardInfo.PortIndex = linkInfo.Port;
                curScanBoardInfo.ConnectIndex = linkInfo.Scanner;
            }
            ScanBoardPosition scanBoardPosition = new ScanBoardPosition()
            {
                SenderIndex = curScanBoardInfo.SenderIndex,
                PortIndex = curScanBoardInfo.PortIndex,
                ScanBdIndex = curScanBoardInfo.ConnectIndex
            };

            // Reads NcpIsolateOccupancy bytes from the NcpIsolateAddr register of the chosen
            // scanner.
            byte[] data = ReceiveDataScan((int)(AddressMapping.NcpIsolateAddr), "IsSupportNcp", AddressMapping.NcpIsolateOccupancy, scanBoardPosition, serverProxy, commPort);
            if (null == data || data.Length == 0)
            {
                return false;
            }
            // Only bit 0x10 of the first byte decides the result. For example, 0x13 gives true and
            // 0x0F gives false.
            if (0x10 == (data[0] & 0x10))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 寄存器
        /// </summary>
        public static bool IsSupportNCPSend(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardPosition scanBoardPosition)
        {
            // Does the same register check as the overload above, but at an explicitly given
            // position, with no alive-scan lookup.
            byte[] data = ReceiveDataScan((int)(AddressMapping.NcpIsolateAddr), "IsSupportNcp", AddressMapping.NcpIsolateOccupancy, scanBoardPosition, serverProxy, commPort);
            if (null == data || data.Length == 0)
            {
                return false;
            }
            if (0x10 == (data[0] & 0x10))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 接收控制卡数据
        /// </summary>
        public static byte[] ReceiveDataScan(int addr, string tag, int dataLength, ScanBoardPosition scanBoardPosition, ILCTServerBaseProxy serverProxy, string commPort)
        {
            // Sends a receive command with the device type set to Scanner, passing the address,
            // tag and length through unchanged.
            return CommonMarsTransportOperate.CommonReceiveCommand(serverProxy, commPort, DeviceTypes.Scanner, scanBoardPosition, addr, tag, dataLength);
        }
    }
}
