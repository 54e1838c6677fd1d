using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    public class LoginResult
    {

        /// <summary>
        /// Uid is an int here, while calrano_user.uid below is a string, so the two are not
        /// interchangeable.
        /// </summary>
        [JsonProperty("uid")]
        public int Uid { get; set; }

        [JsonProperty("muid")]
        public int Muid { get; set; }

        [JsonProperty("user_name")]
        public string userName { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }
        /// <summary>
        /// Null when the response has no calrano_user key.
        /// </summary>
        [JsonProperty("calrano_user")]
        public Calrano_user calrano_user { get; set; }
    }

    public class Calrano_user
    {
        /// <summary>
        /// String ids, same type as the header fields in ExecuteHeaderModel.
        /// </summary>
        [JsonProperty("uid")]
        public string uid { get; set; }
        [JsonProperty("oid")]
        public string oid { get; set; }
        [JsonProperty("username")]
        public string username { get; set; }
    }
}
