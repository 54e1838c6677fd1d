/*
 * Holds one screen's DVI entry for Json.NET serialization: screen index, entry type, four x/y
 * coordinate pairs and an optional byte array, each under a short JSON key.
 */
using System;
using Newtonsoft.Json;


namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    [Serializable]
    public class DVI1600Info
    {
        [JsonProperty(PropertyName = "si")]
        public int ScreenIndex { get; set; }
        /// <summary>
        /// Omitted from the JSON when 0, the int default, so a missing "t" reads back as 0.
        /// </summary>
        [JsonProperty(PropertyName = "t", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int EntryType { get; set; }
        [JsonProperty(PropertyName = "x1")]
        public int X1 { get; set; }
        [JsonProperty(PropertyName = "y1")]
        public int Y1 { get; set; }
        [JsonProperty(PropertyName = "x2")]
        public int X2 { get; set; }
        [JsonProperty(PropertyName = "y2")]
        public int Y2 { get; set; }
        [JsonProperty(PropertyName = "x3")]
        public int X3 { get; set; }
        [JsonProperty(PropertyName = "y3")]
        public int Y3 { get; set; }
        [JsonProperty(PropertyName = "x4")]
        public int X4 { get; set; }
        [JsonProperty(PropertyName = "y4")]
        public int Y4 { get; set; }
        /// <summary>
        /// Left out of the JSON when null; otherwise Json.NET writes it as a Base64 string.
        /// </summary>
        [JsonProperty(PropertyName = "cd", NullValueHandling = NullValueHandling.Ignore)]
        public byte[] CabDvi { get; set; }
    }
}
