using System.Threading;
using LCT.Utils.Models;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// 通过服务代理写数据：synchronous writes of a register block of a receiving card, sent through
    /// the message server and waited for.
    /// </summary>
    public static partial class MarsDataSend
    {
        /// <summary>
        /// 扫描板广播地址：a write to it reaches every receiving card on the port.
        /// </summary>
        private const ushort SCANBOARD_BROADCAST_ADDRESS = 0xFFFF;

        /// <summary>
        /// 写接收卡数据
        /// </summary>
        /// <param name="timeout">request timeout (ms)</param>
        /// <param name="timeoutMultiple">the caller waits this many timeouts for the reply</param>
        /// <returns>true when the write was sent and acknowledged as done</returns>
        public static bool SendCommandByScanner(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, uint addr, string tag, byte[] data,
                                                int timeout = SendTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, int timeoutMultiple = SendTimeOutMulyiple.TIMEOUT_MULTIPLE)
        {
            return SendCommand(serverProxy, position, SingleCmdType.Scanner, addr, tag, data, timeout, timeoutMultiple);
        }

        /// <summary>
        /// 写发送卡数据 (the sender counterpart of SendCommandByScanner)
        /// </summary>
        public static bool SendCommandBySender(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, uint addr, string tag, byte[] data,
                                               int timeout = SendTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, int timeoutMultiple = SendTimeOutMulyiple.TIMEOUT_MULTIPLE)
        {
            return SendCommand(serverProxy, position, SingleCmdType.Sender, addr, tag, data, timeout, timeoutMultiple);
        }

        private static bool SendCommand(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, SingleCmdType deviceType, uint addr, string tag, byte[] data,
                                        int timeout, int timeoutMultiple)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            bool ok = false;
            bool broadcast = (ushort)position.ScanBdIndex == SCANBOARD_BROADCAST_ADDRESS;
            PackageRequestWriteData request = new PackageRequestWriteData(position.SelectedPortName, ComputerAddr, (byte)position.SenderIndex,
                                                                          (byte)deviceType, (byte)position.PortIndex, (ushort)position.ScanBdIndex,
                                                                          (ushort)(addr >> 16), (ushort)addr, 0, timeout, tag, broadcast,
                                                                          data, data.Length, null, (object sender, CompletePackageRequestEventArgs writeResult) =>
                                                                          {
                                                                              ok = writeResult.Request.PackResult == PackageResults.ok && writeResult.Request.CommResult == CommResults.Ok;
                                                                              locker.Set();
                                                                          });
            if (!serverProxy.SendRequestWriteData(request))
            {
                return false;
            }
            locker.WaitOne(timeout * timeoutMultiple);
            return ok;
        }
    }
}
