/*
 * Holds one integer coefficient array, read from the JSON key "COEF".
 */
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.Common
{
    public class CoefData
    {
        [JsonProperty("COEF")]
        public int[] Coef { get; set; }
    }
}
