/*
 * Plain JSON-mappable classes for an online check configuration: a top-level code and sn with a
 * list of screens, each screen holding an sn and a list of items that pair an itemCode with
 * untyped itemData.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PingBossMain.SyncCard
{
    public class OnLineCheckCfg
    {
        public string code { get; set; }
        public string sn { get; set; }
        /// <summary>
        /// Lists start empty rather than null.
        /// </summary>
        public List<OnLineCheckCfg_Screen> data { get; set; } = new List<OnLineCheckCfg_Screen>();

    }

    public class OnLineCheckCfg_Screen
        {
            public string sn { get; set; }
            public List<OnLineCheckCfg_Base> data { get; set; } = new List<OnLineCheckCfg_Base>();
           
        }

        public class OnLineCheckCfg_Base
        {
            public string itemCode { get; set; }
            public object itemData { get; set; }  
           
    } 
}
