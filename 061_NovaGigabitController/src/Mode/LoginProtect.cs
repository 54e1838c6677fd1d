/*
 * JSON model binding enableBackup and status as booleans and mode as an integer.
 */
using Newtonsoft.Json;

namespace Nova.GigabitController.Mode
{
    public class LoginProtect
    {
        [JsonProperty("enableBackup")]
        public bool EnableBackup { get; set; }

        [JsonProperty("mode")]
        public int Mode { get; set; }

        [JsonProperty("status")]
        public bool Status { get; set; }
    }
}
