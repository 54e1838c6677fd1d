/*
 * Event record sent as one element of a Shence report batch; the event name is written under the
 * JSON key "event".
 */
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.UI
{
    public class ShenceDataModelBase
    {
        public long time { get; set; }
        public string distinct_id { get; set; }
        public string app_name { get; set; }
        public string node_var { get; set; }
        public string platform_type { get; set; }

        public string type { get; set; }

        [JsonProperty("event")]
        public string eventItem { get; set; }
        public object properties { get; set; }
    }
}
