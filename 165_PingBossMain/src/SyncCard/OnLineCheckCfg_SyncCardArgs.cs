using System.Collections.Generic;
using System.Linq;
using SyveTra.Message.Client;

namespace PingBossMain.SyncCard
{
    /// <summary>
    /// Builds the online check's data of a synchronous card: one node per sender card of the
    /// device whose first sender has the given SN, each with the sender registers read for it.
    /// </summary>
    public static class OnLineCheckCfg_SyncCardArgs
    {
        public static ILCTServerBaseProxy ServerProxy = null;

        /// <summary>
        /// PLACEHOLDER: the sender-card registers read for a check (item number, hex address,
        /// hex length); nobody in the tree names them.
        /// </summary>
        private static readonly string[][] SenderItems = { new[] { "0001", "00000000", "20" } };

        /// <summary>
        /// Node IDs as the cloud registration names them: the first sender's SN, "-" and the
        /// two-digit hex index, e.g. "SN-00", "SN-01".
        /// </summary>
        public static List<string> GetCurScreenIDList(string firstSN)
        {
            int count = 1;
            string port = GetPort(firstSN);
            if (port != null)
            {
                count = System.Math.Max(1, ServerProxy.EquipmentTable[port].EquipmentInfoList.Count);
            }
            return Enumerable.Range(0, count).Select(i => firstSN + "-" + i.ToString("X2")).ToList();
        }

        /// <summary>
        /// Reads each node's registers for the fault code. Nodes whose reads all fail are left
        /// out, so a device that does not answer gives no data.
        /// </summary>
        public static OnLineCheckCfg GetSyncModel_BalckScreen(string code, string name, out List<SyncCardOnlineModel> onlineModelList, string sn, bool writeLog)
        {
            OnLineCheckCfg checkModel = new OnLineCheckCfg { code = code, sn = sn };
            onlineModelList = new List<SyncCardOnlineModel>();
            string port = GetPort(sn);
            if (port == null)
            {
                return checkModel;
            }
            List<string> nodes = GetCurScreenIDList(sn);
            for (int i = 0; i < nodes.Count; i++)
            {
                OnLineCheckCfg_Screen screen = new OnLineCheckCfg_Screen { sn = nodes[i] };
                foreach (string[] item in SenderItems)
                {
                    string value = MarsDataReaderHelper.ReadSenderPara(ServerProxy, port, item[1], item[2], i + 1, name);
                    if (value != "" && !value.StartsWith("Error:"))
                    {
                        screen.data.Add(new OnLineCheckCfg_Base { itemCode = code + "-" + item[0], itemData = value });
                    }
                }
                if (writeLog)
                {
                    SyveTra.GigabitSystem.SystemConfig.LogHelper.WriteLog($"{nodes[i]}: {screen.data.Count} items", "PingBossOnLineCheck");
                }
                if (screen.data.Count > 0)
                {
                    checkModel.data.Add(screen);
                    onlineModelList.Add(new SyncCardOnlineModel { sn = screen.sn, code = code, data = screen.data });
                }
            }
            return checkModel;
        }

        private static string GetPort(string firstSN)
        {
            if (ServerProxy == null || ServerProxy.EquipmentTable == null)
            {
                return null;
            }
            return ServerProxy.EquipmentTable.Where(m => m.Value.FirstSenderSN == firstSN).Select(m => m.Key).FirstOrDefault();
        }
    }
}
