/*
 * Shared base for the worker managers: it holds the server proxy and the prebuilt screen layout,
 * and gives helpers to write to scan boards and to find a board whose link is up. SendScannerData
 * checks every distinct port with the server before writing anything, then sends the items in list
 * order and stops at the first failed request. FirstLinkedScanner walks the sender ports, queries
 * link status for each and blocks until the answer arrives. BaseArgs carries the result code of a
 * finished command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.LCTCommandManager.ServerProxy;
using SyveTra.Message.Client;

namespace SyveTra.LCTCommandManager
{
    internal class ManagerBase
    {
        protected readonly ManagerBaseInfo _managerBaseInfo;
        protected readonly ILCTServerBaseProxy _serverProxy;

        internal ManagerBase(ILCTServerBaseProxy serverProxy, ManagerBaseInfo managerBaseInfo)
        {
            _serverProxy = serverProxy;
            _managerBaseInfo = managerBaseInfo;
        }

        /// <summary>
        /// The broadcast addresses of the screen, empty when it has no boards.
        /// </summary>
        protected List<ScannerAddr> ScannersBcastAddrs
        {
            get
            {
                // ScreenManagerInfos is null when the display had no LED info, and its lists stay
                // null when no boards were found, so both levels are checked.
                if (_managerBaseInfo.ScreenManagerInfos == null || _managerBaseInfo.ScreenManagerInfos.ScannersBcastAddrs == null)
                {
                    // A fresh empty list is made each time. Otherwise the shared list itself is
                    // returned, so a caller that changes it changes it for every manager using
                    // this info.
                    return new List<ScannerAddr>();
                }
                return _managerBaseInfo.ScreenManagerInfos.ScannersBcastAddrs;
            }
        }


        /// <summary>
        ///  发送扫描板数据
        /// </summary>
        protected bool SendScannerData(List<SpecifySendScannerData> specifySendScannerDatas)
        {
            // A null or empty batch counts as failure, not as nothing to do.
            if (specifySendScannerDatas == null || specifySendScannerDatas.Count == 0)
            {
                return false;
            }

            #region 验证通行 每个不同的serverProxy都要单独check

            var comNameList = specifySendScannerDatas.Select(one => one.ScannerAddr.PortName).Distinct();
            if (comNameList != null)
            {
                foreach (var oneComName in comNameList)
                {
                    // All ports are checked before the first write, so one unusable port stops the
                    // batch with nothing sent.
                    if (!Assistant.VerifyServerIsValid(_serverProxy, oneComName))
                    {
                        return false;
                    }
                }
            }
            #endregion

            for (int i = 0; i < specifySendScannerDatas.Count; i++)
            {
                var requestPkg = ServerProxyHelper.SendScannerData(_serverProxy, specifySendScannerDatas[i].ScannerAddr,specifySendScannerDatas[i].WriteDataStruct);
                // Items sent before a failing request stay sent, and the false result does not say
                // how many went out.
                if (!Assistant.VerifyRequestPackageIsOk(requestPkg, false))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 获取第一个联通的扫描板地址
        /// </summary>
        protected ScannerAddr FirstLinkedScanner()
        {
            // SenderAddrs holds one entry per port and sender pair, so a port with several senders
            // appears more than once and is queried once for each.
            var comList = _managerBaseInfo.ScreenManagerInfos.SenderAddrs.Select(w => w.PortName);
            if (comList != null)
            {
                foreach (var oneCom in comList)
                {
                    // Only broadcast addresses on this port are offered, and the first port that
                    // yields a linked board wins.
                    var result = GetOneComSenderPortStatusByCom(_serverProxy, oneCom,
                        _managerBaseInfo.ScreenManagerInfos.ScannersBcastAddrs.FindAll(w => String.Equals(w.PortName, oneCom)));
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        ///  获取某个com口的主控网口链路，自动搜索该com下的扫描板OR窄桥接板广播地址，只要有一个不为空，则return ScannerAddr，否则return null
        /// </summary>
        /// <param name="scannerAddrList">该com下的扫描板OR窄桥接板广播地址列表</param>
        private ScannerAddr GetOneComSenderPortStatusByCom(ILCTServerBaseProxy serverProxy, string com,
            List<ScannerAddr> scannerAddrList)
        {
            ScannerAddr result = null;
            var accessor = new SenderPortLinkStatusAccessor(serverProxy);
            var are = new AutoResetEvent(false);
            // The accessor replies through this callback. Set runs on every path through it, which
            // releases the WaitOne below.
            accessor.GetSenderPortStatusByCom(com, portLinkStatusList =>
            {
                if (portLinkStatusList != null && portLinkStatusList.Count > 0)
                {
                    // A board qualifies when a successful status entry exists for its sender whose
                    // LinkList has true at the board's PortIndex. For example, PortIndex 2 with
                    // LinkList [true, false, true] qualifies. A LinkList of two entries does not,
                    // because the Count check comes before the index read.
                    var canUseList = scannerAddrList.Where(oneScanner => portLinkStatusList.Exists(oneLink => oneLink.Result == ReadResultCode.成功
                                && oneLink.SenderIndex == oneScanner.SenderIndex
                                && oneLink.LinkList.Count > oneScanner.PortIndex && oneLink.LinkList[oneScanner.PortIndex]));
                    if (canUseList != null && canUseList.Count() > 0)
                    {
                        // A copy of the first match in broadcast list order is returned, so the master
                        // ports of a port are preferred over its backup ports and callers may change it.
                        var first = canUseList.First();
                        result = new ScannerAddr(first.PortName, first.SenderIndex, first.PortIndex, first.ScanIndex);
                    }
                }
                are.Set();
            });
            // Blocks the calling thread with no timeout until the callback has run.
            are.WaitOne();
            return result;
        }
    }
    /// <summary>
    /// Carries the outcome code of a finished command for handlers to read.
    /// </summary>
    public class BaseArgs
    {
        public readonly OrderResults Results;

        public BaseArgs(OrderResults results)
        {
            Results = results;
        }
    }
}
