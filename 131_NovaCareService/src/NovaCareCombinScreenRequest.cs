/*
 * Defines the request body for combined screens. Each entry is keyed by the entry machine's MAC
 * address and lists its sub-screens. Each sub-screen has a serial number, an index, and a
 * placement rectangle given by start X/Y, width and height.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Nova.Care.Service
{
    public class NovaCareCombinScreenRequest: NovaICareBaseRequest
    {
        public List<NovaICareCombinScreenInfo> CombinScreens { get; set; }
    }

    public class NovaICareCombinScreenInfo
    {
        /// <summary>
        /// 入口机Mac地址
        /// </summary>
        [JsonProperty("Mac")]
        public string Mac { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Serialized as "Subscreens", with a lowercase s, which differs from the property name.
        /// </summary>
        [JsonProperty("Subscreens")]
        public List<SubScreenInfo> SubScreens { get; set; }
    }

    public class SubScreenInfo {
        [JsonProperty("SN")]
        public string SN { get; set; }

        [JsonProperty("ScreenIndex")]
        public int ScreenIndex { get; set; }
        public int StartX { get; set; }

        public int StartY { get; set; }

        public int ScreenWidth { get; set; }

        public int ScreenHeight { get; set; }

    }
}
