/*
 * Holds one screen's brightness adjustment request as a JSON model: the screen identifier, a
 * validity value and the brightness conditions. The conditions list starts empty, so callers can
 * add to it without a null check.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace LCT.DataManager.XcenterModelBase
{
    [Serializable]
    public class BrightAdjustInfo
    {
        [JsonProperty("validTime")] 
        public long ValidTime { get; set; }

        /// <summary>
        /// 屏幕唯一标识
        /// </summary>
        [JsonProperty("screenId")] 
        public string ScreenId { get; set; }

        /// <summary>
        /// 亮度调节条件
        /// </summary>
        [JsonProperty("conditions")] 
        public List<BrightConditions> Conditions { get; set; } = new List<BrightConditions>();
    }
}
