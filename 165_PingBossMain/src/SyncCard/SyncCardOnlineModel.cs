using System.Collections.Generic;

namespace PingBossMain.SyncCard
{
    /// <summary>
    /// The hardware data of one screen node of a synchronous card, as uploaded to the diagnosis
    /// server (sn is the node ID; the upload prefixes it with the MAC address).
    /// </summary>
    public class SyncCardOnlineModel
    {
        public string sn { get; set; }
        public string code { get; set; }
        public List<OnLineCheckCfg_Base> data { get; set; } = new List<OnLineCheckCfg_Base>();
    }
}
