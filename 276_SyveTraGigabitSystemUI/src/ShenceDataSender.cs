/*
 * Uploads one JSON batch: it compresses and URL-encodes the text, posts it as form data, and
 * treats any non-null response as success.
 */
using SyveTra.GigabitSystem.SystemConfig;
using System.Text;
using System.Web;

namespace SyveTra.GigabitSystem.UI
{
    public class ShenceDataSender
    {
        public static bool send(string jsonString)
        {
            // With this switch on, nothing is sent but success is reported, so callers drop the
            // batch.
            if (SystemConfigHelper.PingBossPrivatizationSwitch)
            {
                return true;
            }
            string encoderData = System.Web.HttpUtility.UrlEncode(GZipHelper.CompressString(jsonString), Encoding.UTF8);
            string data = "gzip=1&data_list=" + encoderData;
            string result = ShenceHelper.PostHttpResponse("https://stats.example/sa?project=production", Encoding.Default.GetBytes(data));
            if (result != null)
            {
                return true;
            }
            return false;
        }
    }
}
