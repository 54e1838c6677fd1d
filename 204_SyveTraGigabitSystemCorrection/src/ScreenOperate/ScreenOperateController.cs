/*
 * Sends lock and display on/off commands to LED sender cards through the proxy, one request at a
 * time. The public methods fan out in layers: all screens, then one port's screens, then one
 * screen, then each sender or each (sender, port) pair. Each layer stops at the first failure and
 * returns the last result. SendLockSwitchCmd and SendDisplaySwitchCmd do the actual sending: they
 * build a request with TGProtocolParser, stamp it with packId, submit it and block until the
 * callback reports or a timeout passes. Because every result starts as false, an empty collection
 * at any layer makes the method return false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.CorrectionProtocol;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;
using System.Drawing;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

using SyveTra.GigabitSystem.Correction;

namespace SyveTra.GigabitSystem.Correction.ScreenOperate
{
    public class ScreenOperateController : CorrectionBase
    {
        /// <summary>
        /// The proxy is kept in _proxy, where both low-level senders use it to submit their
        /// requests.
        /// </summary>
        public ScreenOperateController(ILCTServerBaseProxy proxy)
            : base(proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// Sends one lock command per distinct sender card in the screen's MrvInfoList, addressed
        /// to every port of that sender. For example, cards on sender 0 ports 0 and 1 and on sender
        /// 1 port 0 produce two commands, one for sender 0 and one for sender 1.
        /// </summary>
        public bool SendOneScreenLockSwitchCmd(bool isLock, byte packId, DisplayOneScreenInfo screen)
        {
            bool res = false;

            if (screen == null || screen.DisplayScreenInfo == null || screen.DisplayScreenInfo.MrvInfoList == null)
            {
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOneScreenLockSwitchCmd >> screen == null || screen.DisplayScreenInfo == null || screen.DisplayScreenInfo.MrvInfoList == null"));
                return res;
            }

            // The cards are grouped by SenderIndex alone, so cards on different ports of one
            // sender fall into a single group.
            var cardGroupInfo =
                from a in screen.DisplayScreenInfo.MrvInfoList
                group a by new
                {
                    a.SenderIndex,
                } into g
                select new
                {
                    Key = g.Key,
                    g
                };

            foreach (var sender in cardGroupInfo)
            {
                // The port is always PORT_BROADCAST_ADDRESS here, so port indexes never reach the
                // request.
                res = SendLockSwitchCmd(isLock, packId, screen.DisplayScreenInfo.CommPort, sender.Key.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS);
                if (res == false)
                {
                    SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendLockSwitchCmd >> False"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Groups the cards by (SenderIndex, PortIndex) and sends a command only to pairs with at
        /// least one card overlapping disRe. If no group overlaps, nothing is sent and the method
        /// returns false even though no send failed.
        /// </summary>
        public bool SendOneScreenLockSwitchCmdByPort(bool isLock, byte packId, DisplayOneScreenInfo screen, Rectangle disRe)
        {
            bool res = false;

            if (screen == null || screen.DisplayScreenInfo == null || screen.DisplayScreenInfo.MrvInfoList == null)
            {
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOneScreenLockSwitchCmd >> screen == null || screen.DisplayScreenInfo == null || screen.DisplayScreenInfo.MrvInfoList == null"));
                return res;
            }

            var cardGroupInfo =
                from a in screen.DisplayScreenInfo.MrvInfoList
                group a by new
                {
                    a.SenderIndex,
                    a.PortIndex
                } into g
                select new
                {
                    Key = g.Key,
                    g
                };

            foreach (var portGroup in cardGroupInfo)
            {
                // The group's cards are copied into a list so IsValidateScanboard can test each
                // one against the region.
                if (IsValidateScanboard(portGroup.g.ToList(), screen, disRe))
                {
                    res = SendLockSwitchCmd(isLock, packId, screen.DisplayScreenInfo.CommPort, portGroup.Key.SenderIndex, portGroup.Key.PortIndex);
                    if (res == false)
                    {
                        SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendLockSwitchCmd >> False"));
                        break;
                    }
                }
            }

            return res;
        }


        /// <summary>
        /// Each card rectangle is shifted by the screen's ScreenX and ScreenY before it is compared
        /// with disRe, so disRe is in that shifted space. Example: a screen at (100,50) and a card
        /// at (0,0) sized 128x64 give the rectangle (100,50,128,64). A disRe of (200,100,10,10)
        /// overlaps it, since 200 &lt; 228 and 100 &lt; 114. Both outcomes are logged at error
        /// level.
        /// </summary>
        private bool IsValidateScanboard(List<MrvInfo> mrvs, DisplayOneScreenInfo screen, Rectangle disRe)
        {
            Point screenPoint = new Point(screen.ScreenX, screen.ScreenY);

            foreach (var mrv in mrvs)
            {
                Rectangle boardRe = new Rectangle(mrv.X + screenPoint.X, mrv.Y + screenPoint.Y, mrv.Width, mrv.Height);
                if (disRe.IntersectsWith(boardRe))
                {
                    SystemLogCtrl.Error("#WXD >> IsValidateScanboard >> True");
                    return true;
                }
            }
            SystemLogCtrl.Error("#WXD >> IsValidateScanboard >> False");
            return false;
        }

        /// <summary>
        /// A null entry in the list makes the inner call return false, which stops the loop. Later
        /// screens then get no command.
        /// </summary>
        public bool SendAllScreenLockSwitchCmd(bool isLock, byte packId, List<DisplayOneScreenInfo> screens)
        {
            bool res = false;

            if (screens == null)
            {
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendAllScreenLockSwitchCmd >> screens == null"));
                return res;
            }

            foreach (var screen in screens)
            {
                res = SendOneScreenLockSwitchCmd(isLock, packId, screen);
                if (res == false)
                {
                    SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOneScreenLockSwitchCmd >> False"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// The dictionary is keyed by port name. Each value holds the screens reached through that
        /// port.
        /// </summary>
        public bool SendAllScreenLockSwitchCmd(bool isLock, byte packId, Dictionary<string, List<ILEDDisplayInfo>> screens)
        {
            bool res = false;

            if (screens == null)
            {
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendAllScreenLockSwitchCmd >> screens == null"));
                return res;
            }

            foreach (var item in screens)
            {
                res = SendOnePortScreensLockSwitchCmd(isLock, packId, item.Key, item.Value);
                if (res == false)
                {
                    SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOnePortScreensLockSwitchCmd >> False"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// The portName given here replaces any port stored in the screens, and is passed down to
        /// each send.
        /// </summary>
        public bool SendOnePortScreensLockSwitchCmd(bool isLock, byte packId, string portName, List<ILEDDisplayInfo> screens)
        {
            bool res = false;

            if (string.IsNullOrEmpty(portName) || screens == null)
            {
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOnePortScreensLockSwitchCmd >> string.IsNullOrEmpty(portName) || screens == null"));
                return res;
            }

            foreach (var screen in screens)
            {
                res = SendOneScreenLockSwitchCmd(isLock, packId, portName, screen);
                if (res == false)
                {
                    SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOneScreenLockSwitchCmd >> False"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// One command goes to each sender card returned by GetScreenSenderAddrInfo, and each
        /// command covers all ports of that card.
        /// </summary>
        public bool SendOneScreenLockSwitchCmd(bool isLock, byte packId, string portName, ILEDDisplayInfo screen)
        {
            bool res = false;

            if (screen == null)
            {
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOneScreenLockSwitchCmd >> screen == null"));
                return res;
            }

            List<ScreenSenderAddrInfo> SenderList = null;
            screen.GetScreenSenderAddrInfo(out SenderList);
            foreach (var card in SenderList)
            {
                res = SendLockSwitchCmd(isLock, packId, portName, card.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS);
                if (res == false)
                {
                    SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendLockSwitchCmd >> Timeout"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Blocking single send. A true isLock maps to status 255 and false maps to 0. The request
        /// goes to a broadcast receiving-card address behind the given sender and port. The
        /// callback stores the IsCompleteOK result and signals the event, so res depends on the
        /// reply.
        /// </summary>
        public bool SendLockSwitchCmd(bool isLock, byte packId, string portName, byte sender, byte port)
        {
            bool res = false;
            int status = isLock ? 255 : 0;

            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData packageRequest = null;


            packageRequest = TGProtocolParser.SetLockMode(portName, sender, port, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, status, null, (s, request) =>
            {
                res = IsCompleteOK(request.Request);
                locker.Set();
            });
            // packId travels in Reserved2 of the request.
            packageRequest.Reserved2 = packId;

            // If submission fails, no callback is expected, so the method returns false at once
            // and does not wait.
            if (!_proxy.SendRequestWriteData(packageRequest))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendLockSwitchCmd >> SendRequestWriteData False"));
                locker.Close();
                return res;
            }

            // The wait lasts twice the timeout given to the request. If the event is not signalled
            // in time, the result is forced to false.
            if (locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false) == false)
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendLockSwitchCmd >> locker.WaitOne == false"));
            }
            else
            {
                locker.Close();
            }

            return res;
        }

        /// <summary>
        /// Same fan-out as the dictionary overload of SendAllScreenLockSwitchCmd, but it sends
        /// display on/off commands.
        /// </summary>
        public bool SendAllScreenDisplaySwitchCmd(bool isOpen, byte packId, Dictionary<string, List<ILEDDisplayInfo>> screens)
        {
            bool res = false;

            if (screens == null)
            {
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendAllScreenDisplaySwitchCmd >> screens == null"));
                return res;
            }

            foreach (var item in screens)
            {
                res = SendOnePortScreensDisplaySwitchCmd(isOpen, packId, item.Key, item.Value);
                if (res == false)
                {
                    SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOnePortScreensDisplaySwitchCmd >> False"));
                    break;
                }
            }

            return res;
        }

        public bool SendOnePortScreensDisplaySwitchCmd(bool isOpen, byte packId, string portName, List<ILEDDisplayInfo> screens)
        {
            bool res = false;

            if (string.IsNullOrEmpty(portName) || screens == null)
            {
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOnePortScreensDisplaySwitchCmd >> string.IsNullOrEmpty(portName) || screens == null"));
                return res;
            }

            foreach (var screen in screens)
            {
                res = SendOneScreenDisplaySwitchCmd(isOpen, packId, portName, screen);
                if (res == false)
                {
                    SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOnePortScreensDisplaySwitchCmd >> False"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Sends one display command per (sender, port) pair returned by GetScreenPortAddrInfo.
        /// Unlike the lock path, each port is addressed individually rather than by port broadcast.
        /// </summary>
        public bool SendOneScreenDisplaySwitchCmd(bool isOpen, byte packId, string portName, ILEDDisplayInfo screen)
        {
            bool res = false;

            if (screen == null)
            {
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendOneScreenDisplaySwitchCmd >> screen == null"));
                return res;
            }

            List<ScreenPortAddrInfo> PortAddrInfoLst = null;
            screen.GetScreenPortAddrInfo(out PortAddrInfoLst);
            foreach (var port in PortAddrInfoLst)
            {
                res = SendDisplaySwitchCmd(isOpen, packId, portName, port.SenderIndex, port.PortIndex, 65535);
                if (res == false)
                {
                    SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendDisplaySwitchCmd >> Timout"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Same send-and-wait pattern as SendLockSwitchCmd, but it uses SetKillMode. The status
        /// mapping is the reverse of the lock one: isOpen true sends 0, and false sends 255.
        /// </summary>
        public bool SendDisplaySwitchCmd(bool isOpen, byte packId, string portName, byte sender, byte port, ushort scanner)
        {
            bool res = false;
            int status = isOpen ? 0 : 255;

            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData packageRequest = null;
            packageRequest = TGProtocolParser.SetKillMode(portName, sender, port, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, status, null, (send, request) =>
            {
                res = IsCompleteOK(request.Request);
                locker.Set();
            });
            packageRequest.Reserved2 = packId;

            if (!_proxy.SendRequestWriteData(packageRequest))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendDisplaySwitchCmd >> SendRequestWriteData False"));
                locker.Close();
                return res;
            }

            // A timeout forces false even if a callback arrives later.
            if (locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false) == false)
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#LD >> ScreenOperateController >> SendDisplaySwitchCmd >> locker.WaitOne == false"));
            }
            else
            {
                locker.Close();
            }

            return res;
        }

    }
}
