/*
 * JSON shapes read and written with Newtonsoft.Json: one record with IDs, two table strings and a
 * list of three-field tuple entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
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
        /// <summary>
        /// The JSON key is lowercase "tuples", unlike the other keys, which match their property
        /// names.
        /// </summary>
        [JsonProperty(PropertyName = "tuples")]
        public List<TupleData> Tuples { get; set; }
    }

    /// <summary>
    /// Has no attributes, so its JSON keys are the property names A, B and C.
    /// </summary>
    public class TupleData
    {
        public int A { get; set; }
        public int B { get; set; }
        public string C { get; set; }
    }
}
