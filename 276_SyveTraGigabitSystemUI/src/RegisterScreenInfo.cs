/*
 * Models a combined screen as a list of subscreens, each placed by start coordinates and size, for
 * Newtonsoft.Json serialization.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public class RegistantionSubScreenInfo
    {
        [JsonProperty("SN")]
        public string SN { get; set; }
        public int StartX { get; set; }
        public int StartY { get; set; }
        public int ScreenWidth { get; set; }
        public int ScreenHeight { get; set; }
    }

    public class RegistationCombinScreenInfo
    {
        [JsonProperty("Mac")]
        public string Mac { get; set; }
        public string ScreenID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// JSON name is "Subscreens" with a lowercase s, unlike the property; the list stays null
        /// until assigned.
        /// </summary>
        [JsonProperty("Subscreens")]
        public List<RegistantionSubScreenInfo> SubScreens { get; set; }
    }
}
