using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using SyveTra.Message.Client;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    /// <summary>
    /// Writes the equipment table as text for the log.
    /// </summary>
    class EquipmentTableHelper
    {
        /// <summary>
        /// One line per entry with the value as JSON; an empty or missing table gives "设备列表为空！".
        /// </summary>
        public static string EquipmentTableToString(Dictionary<string, EquipmentInfo> edic)
        {
            try
            {
                if (edic != null && edic.Count > 0)
                {
                    var strBuidler = new StringBuilder();
                    foreach (var item in edic)
                    {
                        strBuidler.AppendFormat("key:{0},value:{1}", item.Key, JsonConvert.SerializeObject(item.Value));
                        strBuidler.AppendLine();
                    }
                    return strBuidler.ToString();
                }
            }
            catch
            {
            }
            // Also returned when an entry can't be written as JSON.
            return "设备列表为空！";
        }
    }
}
