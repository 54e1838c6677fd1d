/*
 * JSON model binding the industryCode and industryText keys to two string properties.
 */
using Newtonsoft.Json;

namespace Nova.GigabitController.Mode
{
    public class Industry
    {
        [JsonProperty("industryCode")]
        public string IndustryCode { get; set; }

        [JsonProperty("industryText")]
        public string IndustryText { get; set; }
    }
}
