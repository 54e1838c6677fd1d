/*
 * Maps a physical screen serial to the serials of the sender devices behind it, with master
 * senders first. MackRealComEquMapping must run beforehand: it fills RealComEquDic with each
 * screen's distinct sender-port-connect strings and CombinScreenDic with each combined screen's
 * members. GetRealSnListWithSort calls GetRealSNList, which rebuilds RealSNMappingList from
 * DeviceProxy's equipment table on every call and turns each sender index into a serial by
 * position. When there is more than one serial, each sender is asked whether it is master, one at
 * a time under a lock, and the answer comes back through a shared flag and event.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Nova.Monitoring
{
    public class SNManager2022
    {
        /// <summary>
        /// SNManager2022功能开关
        /// </summary>
        public static bool SNManager2022Enable = false;

        /// <summary>
        /// Each key is the FirstSenderSN of an equipment-table entry, and each value lists the
        /// FirstSenderSN of that entry's EquipmentInfoList items in order. A sender index taken
        /// from a connection string therefore picks its serial by position.
        /// </summary>
        private static Dictionary<string, List<string>> RealSNMappingList = new Dictionary<string, List<string>>();
        /// <summary>
        ///  连接点-真实点 映射表 
        ///  key:连接点SN  value:真实点SN List
        /// 格式如下: ｛"{9912310000000001}": ["99123100000000100","99123100000000101","99123100000000102" ],
        /// "{9912310000000002}":[ "99123100000000200","99123100000000201" ] ｝
        /// </summary>
        public static Dictionary<string, List<string>> RealComEquDic = new Dictionary<string, List<string>>();

        /// <summary>
        /// 组合屏对应的屏幕信息
        /// </summary> 
        public static Dictionary<string, List<string>> CombinScreenDic = new Dictionary<string, List<string>>();

        /// <summary>
        /// The protocol callback signals this event once on every path, and the loop waits on it
        /// after each request, so senders are handled one at a time; auto-reset makes it
        /// unsignalled again after each wait.
        /// </summary>
        private static AutoResetEvent eventForReadMasterInfo = new AutoResetEvent(false);

        /// <summary>
        /// The callback writes this flag and the loop reads it after the wait. It is reset to false
        /// before each request, so a failed or unparsable reply counts as not master.
        /// </summary>
        private static bool isMasterDevice = false;

        private static object objLock = new object();

        /// <summary>
        /// 获取实际SN List
        /// </summary>
        /// <param name="phySN"></param>
        /// <returns></returns>
        public static List<string> GetRealSnListWithSort(string phySN)
        {

            try
            {
                // This is a Contains test, not equality: any phySN with this serial inside it
                // returns a one-element list holding that serial, with no table lookup or device
                // query.
                if (phySN.Contains("9912310000999999"))
                    return new List<string>() { "9912310000999999" };

                List<string> realSNList = GetRealSNList(phySN);
                // GetRealSNList returns null when there is no mapping, no match or an exception;
                // both that null and an empty list give null here.
                if (realSNList == null || realSNList.Count <= 0)
                    return null;

                if(realSNList.Count == 1)
                    return realSNList;

                List<string> resList = new List<string>();
                lock (objLock)
                {
                    foreach (var realSN in realSNList)
                    {
                        isMasterDevice = false;
                        // Index is the sender's position in the equipment entry that lists it;
                        // a serial listed by no entry is not queried.
                        string equKey = DeviceProxy.EquipmentTable.Keys.FirstOrDefault(k => DeviceProxy.EquipmentTable[k].EquipmentInfoList.Any(m => m.FirstSenderSN == realSN));
                        if (equKey == null)
                            continue;
                        // The position comes from the same list that was searched, so for an entry
                        // [A, B, C] and realSN B the request goes to that entry's key with index
                        // 1.
                        int index = DeviceProxy.EquipmentTable[equKey].EquipmentInfoList.Select(m => m.FirstSenderSN).ToList().IndexOf(realSN);

                        var requstERead = TGProtocolParser.ReadMasterOrSlaveState(equKey, (byte)index
                        , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadMasterOrBackUpSateFromSenderTag", null
                        , (sender, e) =>
                        {
                            // Every callback waits one second before signalling, so each queried
                            // sender adds at least that much to the pass.
                            System.Threading.Thread.Sleep(1000);
                            // Any packaging, communication or acknowledgement failure signals
                            // without touching the flag, so that sender is ranked as not master.
                            if (e.Request.PackResult != Nova.Message.Common.PackageResults.ok ||
                                e.Request.CommResult != Nova.IO.Port.CommResults.Ok ||
                                e.Request.AckCode != Nova.Message.Common.AckCodes.OK)
                            {
                                eventForReadMasterInfo.Set();
                                return;
                            }
                            var revRequest = e.Request as Nova.Message.Common.PackageRequestReadData;

                            DeviceStateTypes deviceType = DeviceStateTypes.master;

                            // deviceType is used only when parsing succeeds; a failed parse still
                            // signals, with the flag left false.
                            if (TGProtocolParser.ParseSender_MasterOrSlaveState(revRequest,
                                                        out deviceType) == true)
                            {
                                isMasterDevice = deviceType == DeviceStateTypes.master ? true : false;
                                eventForReadMasterInfo.Set();
                            }
                            else
                            {
                                eventForReadMasterInfo.Set();
                            }
                        });
                        
                        // The request is sent first and the wait follows. If the callback's Set
                        // fires before WaitOne, it is not lost, because the event stays signalled
                        // until a wait consumes it.
                        DeviceProxy.SendRequestReadData(requstERead);
                        eventForReadMasterInfo.WaitOne();
                        if (isMasterDevice)
                        {
                            if (!resList.Contains(realSN))
                                resList.Add(realSN);
                        }
                    }

                    // The second pass appends every remaining serial in its original order, so for
                    // [A, B, C] with only C as master the result is [C, A, B]. Serials skipped for
                    // lacking an equipment entry also end up here.
                    foreach (var realSN in realSNList)
                    {
                        if (!resList.Contains(realSN))
                            resList.Add(realSN);
                    }
                }
                return resList;
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("Error:" + e.ToString());
            }

            return null;
        }

        /// <summary>
        /// Resolves phySN to sender serials. It looks up the screen's connection strings, reads the
        /// leading sender index from each, and indexes the list that RealSNMappingList holds for
        /// the screen serial; results are deduplicated and keep first-seen order.
        /// </summary>
        private static List<string> GetRealSNList(string phySN)
        {
            try
            {
                // The mapping is rebuilt on every call, so it reflects DeviceProxy's current
                // equipment table, while RealComEquDic comes from the last MackRealComEquMapping
                // call.
                MackRealSNMapping();
                if (RealSNMappingList == null || RealSNMappingList.Count == 0
                    || RealComEquDic == null || RealComEquDic.Count == 0)
                {
                    SystemLogCtrl.Info("查询对象为 null");
                    return null;
                }
                // Only the part before the first '-' is used, both to choose the path and as the
                // mapping key; a phySN without '-' is used whole.
                string firstSN = phySN.Split('-')[0];
                // A length over 19 characters selects the combined-screen path, which is keyed by
                // firstSN in CombinScreenDic.
                if (firstSN.Length > 19)
                {
                    //组合屏
                    List<string> screenSNList = new List<string>();
                    if (CombinScreenDic == null || CombinScreenDic.Count == 0
                        || !CombinScreenDic.TryGetValue(firstSN, out screenSNList))
                    {
                        SystemLogCtrl.Info("组合屏 查询对象为 null");
                        return null;
                    }

                    List<string> finalRealSNList = new List<string>();
                    // Member screens without connection entries are logged and skipped, so the
                    // result may be partial or empty rather than null.
                    foreach (var screenSN in screenSNList)
                    {
                        List<string> resList = new List<string>();
                        if (RealComEquDic.TryGetValue(screenSN, out resList))
                        {
                            foreach (var info in resList)
                            {
                                // Connection strings are sender-port-connect, so "2-0-5" gives
                                // sender index 2; a non-numeric first part throws, and the whole
                                // call then returns null.
                                int senderIndex = Convert.ToInt32(info.Split('-')[0]);

                                // The member serial up to '-' must equal a RealSNMappingList key.
                                // If none does, FirstOrDefault yields a default pair whose Value
                                // is null, and the index is logged as unmatched.
                                var kvp = RealSNMappingList.Where(m => m.Key.Equals(screenSN.Split('-')[0])).FirstOrDefault();                               
                                List<string> tempResList = kvp.Value;
                                // For a mapping list [X, Y, Z], index 2 gives Z, while index 3 is
                                // logged as no match.
                                if (tempResList != null && tempResList.Count > senderIndex)
                                {
                                    string realSN = tempResList[senderIndex];
                                    if (!finalRealSNList.Contains(realSN))
                                        finalRealSNList.Add(realSN);
                                    SystemLogCtrl.Info("realSN=" + realSN + ",resList=" 
                                        + SyveTra.GigabitSystem.SystemConfig.JSONHelper.ToJson(finalRealSNList));
                                }
                                else
                                {
                                    SystemLogCtrl.Info(string.Format("根据索引没有匹配：senderIndex={0},resList={1}",
                                        senderIndex, SyveTra.GigabitSystem.SystemConfig.JSONHelper.ToJson(tempResList)));
                                }
                            }
                        }
                        else
                        {
                            SystemLogCtrl.Info("firstSN=" + firstSN + ",没有匹配到对应的信息！");
                        }
                    }
                    SystemLogCtrl.Info("phySN=" + phySN + ",resList=" + SyveTra.GigabitSystem.SystemConfig.JSONHelper.ToJson(finalRealSNList));
                    return finalRealSNList;
                }
                else
                {
                    //普通屏
                    List<string> resList = new List<string>();
                    // This lookup uses the full phySN, whereas the mapping lookup below uses only
                    // firstSN.
                    if (RealComEquDic.TryGetValue(phySN, out resList))
                    {
                        string screenSN = firstSN;
                        List<string> finalList = new List<string>();
                        foreach (var info in resList)
                        {
                            int senderIndex = Convert.ToInt32(info.Split('-')[0]);

                            var kvp = RealSNMappingList.Where(m => m.Key.Equals(screenSN)).FirstOrDefault();
                            List<string> tempResList = kvp.Value;
                            if (tempResList != null && tempResList.Count > senderIndex)
                            {
                                string realSN = tempResList[senderIndex];
                                if (!finalList.Contains(realSN))
                                    finalList.Add(realSN);
                            }
                            else
                            {
                                SystemLogCtrl.Info(string.Format("根据索引没有匹配：senderIndex={0},resList={1}",
                                    senderIndex, SyveTra.GigabitSystem.SystemConfig.JSONHelper.ToJson(tempResList)));
                            }
                        }
                        SystemLogCtrl.Info("screenSN=" + screenSN + ",resList=" + SyveTra.GigabitSystem.SystemConfig.JSONHelper.ToJson(finalList));
                        return finalList;
                    }
                    else
                    {
                        // A phySN with no entry falls through and yields null. By contrast, a
                        // known combined screen whose members match nothing yields an empty list.
                        SystemLogCtrl.Info("firstSN=" + firstSN + ",没有匹配到对应的信息！");
                    }
                }


            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("Error:" + e.ToString());
            }


            return null;
        }
        /// <summary>
        /// Rebuilds RealComEquDic and CombinScreenDic from the physical screen table. A screen with
        /// combine entries is recorded in CombinScreenDic with its distinct member serials, and
        /// each member gets its own connection list. Any other screen gets one list gathered across
        /// all its LED infos. Entries are distinct sender-port-connect strings in scan order.
        /// </summary>
        public static void MackRealComEquMapping(Dictionary<string, PhysicalDisplayInfo> _allPhysicalScreenInfoDic)
        {

            try
            {
                // Both tables are replaced before the loop; if a step throws, the entries added so
                // far remain and the rest are missing until the next call.
                RealComEquDic = new Dictionary<string, List<string>>();
                CombinScreenDic = new Dictionary<string, List<string>>();
                foreach (PhysicalDisplayInfo info in _allPhysicalScreenInfoDic.Values)
                {
                    string phySn = info.PhysicalScreenSN;
                    bool isCombin = false;
                    if (info.ScreenCombineInfo != null && info.ScreenCombineInfo.LedScreenInfoList != null && info.ScreenCombineInfo.LedScreenInfoList.Count > 0)
                    {
                        isCombin = true;
                        List<string> sNList = new List<string>();
                        foreach (OneScreenInfoOfSupperDisplay item in info.ScreenCombineInfo.LedScreenInfoList)
                        {
                            if (!sNList.Contains(item.ScreenSN))
                            {
                                sNList.Add(item.ScreenSN);
                            }
                        }
                        // Add throws on a repeated physical screen serial, which ends the rebuild
                        // through the catch.
                        CombinScreenDic.Add(info.PhysicalScreenSN, sNList);
                    }
                    if (isCombin)
                    {
                        foreach (var item in info.ScreenCombineInfo.LedScreenInfoList)
                        {
                            List<string> comConnectionInfo = new List<string>();
                            // Members are paired with LED infos by position: the Nth combine entry
                            // uses the Nth item of the first LedInfoDic value list, which must be
                            // a StandardLEDDisplayInfo.
                            foreach (var scanBoardInfo in (info.LedInfoDic.Values.ElementAt(0)[info.ScreenCombineInfo.LedScreenInfoList.IndexOf(item)] as StandardLEDDisplayInfo).ScannerRegionList)
                            {
                                string connectionInfo = string.Format("{0}-{1}-{2}", scanBoardInfo.SenderIndex, scanBoardInfo.PortIndex, scanBoardInfo.ConnectIndex);
                                if (!comConnectionInfo.Contains(connectionInfo))
                                {
                                    comConnectionInfo.Add(connectionInfo);
                                }
                            }
                            // A member serial that appears twice in the combine list, or is shared
                            // with another screen, makes Add throw.
                            RealComEquDic.Add(item.ScreenSN, comConnectionInfo);
                        }
                    }
                    else
                    {
                        List<string> connectionInfo = new List<string>();
                        foreach (var ledInfoList in info.LedInfoDic.Values)
                        {
                            foreach (var ledInfo in ledInfoList)
                            {
                                // Each LED info is cast with as; a type other than
                                // StandardLEDDisplayInfo gives null, and reading ScannerRegionList
                                // then throws, ending the rebuild.
                                foreach (var scanBoardInfo in (ledInfo as StandardLEDDisplayInfo).ScannerRegionList)
                                {
                                    string item = string.Format("{0}-{1}-{2}", scanBoardInfo.SenderIndex, scanBoardInfo.PortIndex, scanBoardInfo.ConnectIndex);
                                    if (!connectionInfo.Contains(item))
                                    {
                                        connectionInfo.Add(item);
                                    }
                                }
                            }
                        }
                        RealComEquDic.Add(phySn, connectionInfo);
                    }
                    
                }

                SystemLogCtrl.Info("RealComEquDic=" + SyveTra.GigabitSystem.SystemConfig.JSONHelper.ToJson(RealComEquDic));
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("Error:" + e.ToString());
            }



        }
        /// <summary>
        /// This must be assigned before any lookup, because the mapping rebuild and the master
        /// query both read its EquipmentTable and send requests through it.
        /// </summary>
        public static MarsMonitorDataReader.LCTServerCacheProxy DeviceProxy;
        /// <summary>
        /// For an entry whose FirstSenderSN is S and whose EquipmentInfoList items have
        /// FirstSenderSN A and B, the table maps S to [A, B].
        /// </summary>
        private static void MackRealSNMapping()
        {

            try
            {
                // Built into a local table and swapped in when complete, so callers never share
                // or see a half-filled table.
                var newMapping = new Dictionary<string, List<string>>();
                var dic = DeviceProxy.EquipmentTable;

                foreach (string sn in dic.Keys)
                {
                    string tempSn = dic[sn].FirstSenderSN;
                    List<string> temp = new List<string>();
                    foreach (var m in dic[sn].EquipmentInfoList)
                    {
                        temp.Add(m.FirstSenderSN);
                    }
                    // Two entries with the same FirstSenderSN make Add throw; the error is logged
                    // and the previous table stays in use.
                    newMapping.Add(tempSn, temp);
                }
                RealSNMappingList = newMapping;
                SystemLogCtrl.Info("RealSNMappingList=" + SyveTra.GigabitSystem.SystemConfig.JSONHelper.ToJson(RealSNMappingList));
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("Error:" + e.ToString());
            }



        }
    }
}
