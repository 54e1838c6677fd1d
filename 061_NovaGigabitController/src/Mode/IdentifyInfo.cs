/*
 * JSON model whose attributes bind the camelCase keys countryCode, email, mobilePhone and name to
 * string properties for Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace Nova.GigabitController.Mode
{
    public class IdentifyInfo
    {
        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
