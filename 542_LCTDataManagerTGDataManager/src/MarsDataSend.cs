using System;
using System.Threading;
using LCT.Utils.Models;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// 通过服务代理收发数据：synchronous reads of a register block of the sending card or of a
    /// receiving card, sent through the message server and waited for.
    /// </summary>
    public static partial class MarsDataSend
    {
        /// <summary>
        /// 上位机地址，作为读请求的源地址
        /// </summary>
        private const byte ComputerAddr = 254;

        /// <summary>
        /// 简单命令超时时间(ms)
        /// </summary>
        private const int SENDER_SIMPLYCOMMAND_TIMEOUT = 1000;

        /// <summary>
        /// The caller waits this many request timeouts for the reply, so that the server's own
        /// timeout answer still arrives.
        /// </summary>
        private const int TIMEOUT_MULTIPLE = 2;

        /// <summary>
        /// 读发送卡数据
        /// </summary>
        /// <returns>the bytes read, or null when the read was refused, failed or timed out</returns>
        public static byte[] ReceiveCommandBySender(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, uint addr, string tag, int length)
        {
            return ReceiveCommand(serverProxy, position, SingleCmdType.Sender, addr, tag, length);
        }

        /// <summary>
        /// 读接收卡数据
        /// </summary>
        /// <returns>the bytes read, or null when the read was refused, failed or timed out</returns>
        public static byte[] ReceiveCommandByScanner(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, uint addr, string tag, int length)
        {
            return ReceiveCommand(serverProxy, position, SingleCmdType.Scanner, addr, tag, length);
        }

        /// <summary>
        /// 读接收卡数据：请求超时 timeout(ms)，等待回复 timeout * timeoutMultiple
        /// </summary>
        /// <returns>the bytes read, or null when the read was refused, failed or timed out</returns>
        public static byte[] ReceiveCommandByScanner(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, uint addr, string tag, int length,
                                                     int timeout, int timeoutMultiple)
        {
            return ReceiveCommand(serverProxy, position, SingleCmdType.Scanner, addr, tag, length, timeout, timeoutMultiple);
        }

        private static byte[] ReceiveCommand(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, SingleCmdType deviceType, uint addr, string tag, int length)
        {
            return ReceiveCommand(serverProxy, position, deviceType, addr, tag, length, SENDER_SIMPLYCOMMAND_TIMEOUT, TIMEOUT_MULTIPLE);
        }

        private static byte[] ReceiveCommand(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, SingleCmdType deviceType, uint addr, string tag, int length,
                                             int timeout, int timeoutMultiple)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = null;
            PackageRequestReadData request = new PackageRequestReadData(position.SelectedPortName, ComputerAddr, (byte)position.SenderIndex,
                                                                        (byte)deviceType, (byte)position.PortIndex, (ushort)position.ScanBdIndex,
                                                                        (ushort)(addr >> 16), (ushort)addr, 0, timeout, tag, length,
                                                                        null, (object sender, CompletePackageRequestEventArgs readResult) =>
                                                                        {
                                                                            // The proxy hands back the parsed reply, not the request object.
                                                                            PackageRequestReadData reply = readResult.Request as PackageRequestReadData;
                                                                            if (reply != null && reply.PackResult == PackageResults.ok && reply.CommResult == CommResults.Ok)
                                                                            {
                                                                                byte[] result = new byte[reply.DataLength];
                                                                                Array.Copy(reply.Data, result, reply.DataLength);
                                                                                data = result;
                                                                            }
                                                                            locker.Set();
                                                                        });
            if (!serverProxy.SendRequestReadData(request))
            {
                return null;
            }
            locker.WaitOne(timeout * timeoutMultiple);
            return data;
        }
    }
}
