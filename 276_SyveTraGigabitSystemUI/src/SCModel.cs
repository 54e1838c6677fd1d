/*
 * One event record as posted by ShenceHelper. eventItem is serialized under the JSON name "event"
 * because event is a C# keyword.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class SCModel
    {
        public long time { get; set; }
        public string distinct_id { get; set; }
        public string type { get; set; }

        [global::Newtonsoft.Json.JsonProperty("event")]
        public string eventItem { get; set; }
        public object properties { get; set; }
    }

}
