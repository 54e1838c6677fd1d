using System.Collections.Generic;
using System.Threading;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.PollingScannerRegister;

namespace LCT.DataManager
{
    /// <summary>
    /// 公共数据管理
    /// </summary>
    public static class CommonDataManager
    {
        /// <summary>
        /// 发送卡的第一个有效连接（link）网口
        /// </summary>
        public class HardWareFirstLink
        {
            /// <summary>
            /// 发送卡网口连接状态的地址与长度（同 SenderPortLinkStatusAccessor）
            /// </summary>
            private const uint SenderLinkAddress = 0x02000000;
            private const int LinkStateLength = 512;

            /// <summary>
            /// 四组网口连接状态所在的字节，每字节低 4 位为 4 个网口
            /// </summary>
            private static readonly int[] GroupLinkIndex = { 0x1F, 0x9F, 0x126, 0x127 };

            /// <summary>
            /// 读发送卡的网口连接状态，返回第一个已连接网口的序号；读取失败或没有已连接的网口时返回 -1。
            /// </summary>
            public static int GetSenderLink(ILCTServerBaseProxy serverProxy, string portName, int senderIndex)
            {
                ScanBoardPositionNew position = new ScanBoardPositionNew()
                {
                    SelectedPortName = portName,
                    SenderIndex = senderIndex,
                };
                byte[] data = MarsDataSend.ReceiveCommandBySender(serverProxy, position, SenderLinkAddress, "ReadLinkTag", LinkStateLength);
                List<bool> linkList = ParseLinkState(data);
                return linkList.IndexOf(true);
            }

            /// <summary>
            /// 第一个已连接网口上第一块接收卡的位置（第一张发送卡）；没有已连接的网口时返回false。
            /// </summary>
            public bool GetFirstLinkScanBdPos(ILCTServerBaseProxy serverProxy, string portName, out ScanBoardPositionNew position)
            {
                position = new ScanBoardPositionNew()
                {
                    SelectedPortName = portName,
                    SenderIndex = 0,
                    PortIndex = GetSenderLink(serverProxy, portName, 0),
                    ScanBdIndex = 0,
                };
                return position.PortIndex >= 0;
            }

            private static List<bool> ParseLinkState(byte[] data)
            {
                List<bool> linkList = new List<bool>();
                if (data == null || data.Length != LinkStateLength)
                {
                    return linkList;
                }
                foreach (int index in GroupLinkIndex)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        linkList.Add(((data[index] & 0x0F) >> i & 0x01) == 0x01);
                    }
                }
                return linkList;
            }

            /// <summary>
            /// 在给定的发送卡中依次找第一个已连接网口，给出其上第一块接收卡的位置；都没有已连接的网口时返回false，位置不变。
            /// </summary>
            public bool GetFirstLinkScanBdPosNew(ILCTServerBaseProxy serverProxy, string portName, List<byte> senderList, ref ScanBoardPositionNew position)
            {
                foreach (byte senderIndex in senderList)
                {
                    int portIndex = GetSenderLink(serverProxy, portName, senderIndex);
                    if (portIndex >= 0)
                    {
                        position = new ScanBoardPositionNew()
                        {
                            SelectedPortName = portName,
                            SenderIndex = senderIndex,
                            PortIndex = portIndex,
                            ScanBdIndex = 0,
                        };
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// 屏上第一块在线的接收卡（PollingScannerRegisterAccessor.GetFirstAliveScan，同步等待最多20秒）；
            /// 端口名为空、屏为空或超时返回null。
            /// </summary>
            public static PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy, string selectedPortName, SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledDisplay)
            {
                if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
                {
                    return null;
                }
                AutoResetEvent locker = new AutoResetEvent(false);
                PollingScannerRegisterAccessor.PackInfo linkInfo = null;
                new PollingScannerRegisterAccessor(serverProxy).GetFirstAliveScan(selectedPortName, ledDisplay).Then((ren) =>
                {
                    linkInfo = ren;
                    locker.Set();
                });
                locker.WaitOne(20 * 1000, false);
                return linkInfo;
            }
        }

        /// <summary>
        /// 轮询接收卡是否空闲（同 PollingScannerRegisterAccessor.ExcuteCheck）：每 interval ms 查一次，最多 excutCount 次，
        /// 总共等待不超过 timeout ms；查到空闲为true，超时、数据错误或异常为false。
        /// </summary>
        public static class HardwarePoll
        {
            public static bool CheckScannerIsFree(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, int timeout, int interval, int excutCount)
            {
                AutoResetEvent done = new AutoResetEvent(false);
                CheckResult pollResult = CheckResult.Success;
                string exMessage = string.Empty;
                new PollingScannerRegisterAccessor(serverProxy).ExcuteCheck(serverProxy,
                    new PollingScannerRegisterAccessor.PackInfo()
                    {
                        Com = position.SelectedPortName,
                        Sender = (byte)position.SenderIndex,
                        Port = (byte)position.PortIndex,
                        Scanner = (ushort)position.ScanBdIndex,
                    },
                    interval, excutCount)
                    .Then(result =>
                    {
                        pollResult = result;
                        done.Set();
                    })
                    .Catch(ex =>
                    {
                        exMessage = ex.Message;
                        done.Set();
                    });
                return done.WaitOne(timeout, false) && pollResult == CheckResult.Success && string.IsNullOrEmpty(exMessage);
            }
        }
    }
}
