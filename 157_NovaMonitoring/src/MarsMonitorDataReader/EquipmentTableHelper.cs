/*
 * Renders an equipment table as text for logs: one line per entry, holding the key and the value
 * serialized to JSON.
 */
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    class EquipmentTableHelper
    {
        public static string EquipmentTableToString(Dictionary<string, EquipmentInfo> edic)
        {
            try
            {
                if (edic!=null && edic.Count>0)
                {
                    var strBuidler = new StringBuilder();
                    foreach (var item in edic)
                    {
                        strBuidler.AppendFormat("key:{0},value:{1}",item.Key,JsonConvert.SerializeObject(item.Value));
                        strBuidler.AppendLine();
                    }
                    return strBuidler.ToString();
                }
            }
            catch
            {
                
            }
            // Returned for a null or empty table, and also when serializing throws, because the
            // catch discards the exception.
            return "设备列表为空！";
        }
    }
}
