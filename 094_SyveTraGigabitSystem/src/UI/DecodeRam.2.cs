/*
 * Describes the JSON form of a chipset record: two integer IDs, two table strings and a list of
 * three-field entries. Newtonsoft.Json attributes fix the key names used when the record is
 * written or read, including the lowercase "tuples" key for the list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 恢复芯片组以及芯片参数专用表
    /// </summary>
    public class DecodeRam
    {
        /// <summary>
        /// 芯片组标识
        /// </summary>
        [JsonProperty(PropertyName = "ID")]
        public int ID { get; set; }

        /// <summary>
        /// 芯片组类型标识
        /// </summary>
        [JsonProperty(PropertyName = "GroupTypeID")]
        public int GroupTypeID { get; set; }

        /// <summary>
        /// A组表
        /// </summary>
        [JsonProperty(PropertyName = "RamTableA")]
        public string RamTableA { get; set; }

        /// <summary>
        /// B组表
        /// </summary>
        [JsonProperty(PropertyName = "RamTableB")]
        public string RamTableB { get; set; }

        /// <summary>
        /// 色温点三元组
        /// </summary>
        [JsonProperty(PropertyName = "tuples")]
        public List<TupleData> Tuples { get; set; }
    }

    /// <summary>
    /// No JsonProperty attributes here, so Newtonsoft.Json uses the property names A, B and C as
    /// this entry's JSON keys.
    /// </summary>
    public class TupleData
    {
        public int A { get; set; }
        public int B { get; set; }
        public string C { get; set; }
    }
}
