using Newtonsoft.Json;

namespace Nova.Lct.Framework.Common.Helper
{
    /// <summary>
    /// JSON 读写帮助（NCP 包的 manifest.json、config.json）。
    /// </summary>
    public static class JsonHelper
    {
        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
