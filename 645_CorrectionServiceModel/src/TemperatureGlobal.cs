using System;
using System.Diagnostics;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Correction.Service.Model
{
    /// <summary>
    /// 温度校正公共收发：synchronous reads and writes of receiving-card registers through the
    /// message server, and the wait until a card is free again.
    /// </summary>
    public static class TemperatureGlobal
    {
        /// <summary>
        /// 上位机地址，作为请求的源地址
        /// </summary>
        private const byte ComputerAddr = 254;

        /// <summary>
        /// 简单命令超时时间(ms)
        /// </summary>
        private const int SIMPLYCOMMAND_TIMEOUT = 1000;

        /// <summary>
        /// 扫描板寄存器状态地址：a card answers a read of it only when it is not busy.
        /// </summary>
        private const uint REGISTERSTATE_ADDR = 0x02000200;

        /// <summary>
        /// 扫描板寄存器状态长度
        /// </summary>
        private const int REGISTERSTATE_LEN = 256;

        /// <summary>
        /// 读接收卡数据
        /// </summary>
        /// <returns>the bytes read, or null when the read was refused, failed or timed out</returns>
        public static byte[] CommonReceiveCommand(ILCTServerBaseProxy proxy, string portName, byte senderIndex, byte portIndex, ushort connectIndex,
                                                  uint addr, string tag, int length)
        {
            byte[] data = null;
            using (AutoResetEvent locker = new AutoResetEvent(false))
            {
                PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, senderIndex, (byte)DeviceTypes.Scanner, portIndex, connectIndex,
                                                                            (ushort)(addr >> 16), (ushort)addr, 0, SIMPLYCOMMAND_TIMEOUT, tag, length, null,
                                                                            (sender, e) =>
                                                                            {
                                                                                PackageRequestReadData reply = e.Request as PackageRequestReadData;
                                                                                if (IsSuccess(reply))
                                                                                {
                                                                                    byte[] result = new byte[reply.DataLength];
                                                                                    Array.Copy(reply.Data, result, reply.DataLength);
                                                                                    data = result;
                                                                                }
                                                                                locker.Set();
                                                                            });
                if (!proxy.SendRequestReadData(request))
                {
                    return null;
                }
                locker.WaitOne(SIMPLYCOMMAND_TIMEOUT * 2);
            }
            return data;
        }

        /// <summary>
        /// 写数据：a write to the broadcast scan board address reaches every card behind the given
        /// ports.
        /// </summary>
        /// <returns>true when the write was sent and completed without error</returns>
        public static bool CommonSendCommand(ILCTServerBaseProxy proxy, string portName, DeviceTypes deviceType, byte senderIndex, byte portIndex, ushort scanBoardIndex,
                                             uint addr, string tag, byte[] data)
        {
            bool ok = false;
            bool broadcast = scanBoardIndex == SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            using (AutoResetEvent locker = new AutoResetEvent(false))
            {
                PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, senderIndex, (byte)deviceType, portIndex, scanBoardIndex,
                                                                              (ushort)(addr >> 16), (ushort)addr, 0, SIMPLYCOMMAND_TIMEOUT, tag, broadcast, data, data.Length, null,
                                                                              (sender, e) =>
                                                                              {
                                                                                  ok = e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Ok;
                                                                                  locker.Set();
                                                                              });
                if (!proxy.SendRequestWriteData(request))
                {
                    return false;
                }
                locker.WaitOne(SIMPLYCOMMAND_TIMEOUT * 2);
            }
            return ok;
        }

        /// <summary>
        /// 轮询接收卡是否空闲：reads the card's register state up to excutCount times, waiting
        /// interval ms between tries, and gives up after timeout ms in all.
        /// </summary>
        public static bool CheckScannerIsFree(ILCTServerBaseProxy proxy, string portName, byte senderIndex, byte portIndex, ushort connectIndex,
                                              int timeout, int interval, int excutCount)
        {
            Stopwatch watch = Stopwatch.StartNew();
            for (int i = 0; i < excutCount && watch.ElapsedMilliseconds < timeout; i++)
            {
                if (i > 0)
                {
                    Thread.Sleep(interval);
                }
                if (CommonReceiveCommand(proxy, portName, senderIndex, portIndex, connectIndex, REGISTERSTATE_ADDR, "PollingAccessorTag", REGISTERSTATE_LEN) != null)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsSuccess(PackageBase reply)
        {
            return reply != null && reply.PackResult == PackageResults.ok && reply.CommResult == CommResults.Ok && reply.AckCode == 0;
        }
    }
}
