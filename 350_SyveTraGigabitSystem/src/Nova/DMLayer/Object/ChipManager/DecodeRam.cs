/*
 * Shape of a JSON object with an ID, a group type, two RAM tables kept as strings and a list of
 * A/B/C tuples under the lowercase key tuples.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.ChipManager
{
    public class DecodeRam
    {
        [JsonProperty(PropertyName = "ID")]
        public int ID { get; set; }
        [JsonProperty(PropertyName = "GroupTypeID")]
        public int GroupTypeID { get; set; }
        [JsonProperty(PropertyName = "RamTableA")]
        public string RamTableA { get; set; }
        [JsonProperty(PropertyName = "RamTableB")]
        public string RamTableB { get; set; }
        [JsonProperty(PropertyName = "tuples")]
        public List<TupleData> Tuples { get; set; }
    }

    /// <summary>
    /// Has no JsonProperty attributes, so its members bind by property name.
    /// </summary>
    public class TupleData
    {
        public int A { get; set; }
        public int B { get; set; }
        public string C { get; set; }
    }
}
