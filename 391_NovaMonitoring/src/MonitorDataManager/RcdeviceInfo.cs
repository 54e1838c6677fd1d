/*
 * Device record for Json.NET serialization. JsonIgnore hides the dictionary view, and the string
 * field DataPointCollection is serialized.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Nova.Monitoring.MonitorDataManager
{
    public class RcdeviceInfo
    {
        public string Identifier { get; set; }
        public string Timestamp { get; set; }

        public string SequenceNumber { get; set; } 

        /// <summary>
        /// Returns the internal dictionary reference itself, so callers edit it in place. JSON
        /// output leaves it out.
        /// </summary>
        [JsonIgnore]
        public  Dictionary<string, string> DataPointCollectionDic { get { return dataPointCollection; } }
        private Dictionary<string, string> dataPointCollection = new Dictionary<string, string>();
         public string DataPointCollection;
    }
}
