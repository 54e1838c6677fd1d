/*
 * Shared helpers: JSON conversion through one settings object that drops null members, gzip
 * compression encoded as Base64 text, and a three-part version comparison. ShenceHelper uses the
 * first two to build its post bodies.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Compression;//要记得添加GZip的命名空间
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    public static class iJsonConvert {
        /// <summary>
        /// Created on first use and shared by every call. InitSettings sets NullValueHandling again
        /// on each call.
        /// </summary>
        private static Newtonsoft.Json.JsonSerializerSettings jsetting;

        public static string SerializeObject(object obj,int formatting = 1)
        {
            InitSettings();  //这样的话nil的键值会保存而有的就不会保存。
            // A formatting of 1, the default, gives indented output; any other value gives compact
            // output.
            if (formatting == 1)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented, jsetting);
            }
            else
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, jsetting);
            }
        }
        public static object DeserializeObject(string json, Type type)
        {
            InitSettings();
            return Newtonsoft.Json.JsonConvert.DeserializeObject(json,type,jsetting);
        }

        public static T DeserializeObject<T>(string json)
        {
            // A null string returns default(T), for example null for a class or 0 for int. The
            // non-generic overload has no such check.
            if (json == null) return default(T);

            InitSettings();

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json, jsetting);
        }

        private static void InitSettings()
        {
            if (jsetting == null)
            {
                jsetting = new Newtonsoft.Json.JsonSerializerSettings();
            }
            jsetting.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;      
        }
    }

    //===========GZip压缩起来
    public static class GZipHelper
    {
        public static string CompressString(string str)
        {
            // UTF-8 bytes are gzip-compressed, then Base64-encoded so the result is plain text.
            return Convert.ToBase64String(Compress(System.Text.Encoding.GetEncoding("UTF-8").GetBytes(str)));
        }
        public static Byte[] Compress(Byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // leaveOpen is true, so closing zip writes the gzip trailer while ms stays open
                // for the read below.
                GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true);
                zip.Write(data, 0, data.Length);
                zip.Close();
                Byte[] buffer = new Byte[ms.Length];
                ms.Position = 0;
                ms.Read(buffer, 0, buffer.Length);
                ms.Close();
                return buffer;
            }
            catch (Exception error)
            {
                // Only the message is kept; the original exception type and stack trace are not
                // passed on.
                throw new Exception(error.Message);
            }
        }
    }

    /// <summary>
    /// 版本对比
    /// </summary>
    public class VersionCompair
    {
        /// <summary>
        /// 版本对比
        /// </summary>
        /// <param name="currentVersion">当前设备的版本号</param>
        /// <param name="targetVersion">需要对比的目标版本号</param>
        /// <returns>true:当前版本不低于目标版本 false:当前版本低于目标版本或版本号无法解析</returns>
        public bool versionCompair(string currentVersion, string targetVersion)
        {
            // Compares only the first three dot-separated numbers. For example, "1.9.6.2303"
            // against "1.9.4" gives true, "1.8.9" against "1.9.0" gives false, and equal versions
            // give true. Fewer than three parts, a non-numeric part or a null argument gives
            // false.
            try
            {
                SystemLogCtrl.Info("T卡版本号对比，currentVersion = " + currentVersion + "，targetVersion = " + targetVersion);
                string[] currentVers = currentVersion.Split('.');
                string[] targetVers = targetVersion.Split('.');

                if (currentVers.Length < 3 || targetVers.Length < 3)
                {
                    return false;
                } 

                if (Convert.ToInt32(currentVers[0]) < Convert.ToInt32(targetVers[0]))
                {
                    return false;
                }

                if (Convert.ToInt32(currentVers[0]) == Convert.ToInt32(targetVers[0]) && Convert.ToInt32(currentVers[1]) < Convert.ToInt32(targetVers[1]))
                {
                    return false;
                }

                if (Convert.ToInt32(currentVers[0]) == Convert.ToInt32(targetVers[0]) && Convert.ToInt32(currentVers[1]) == Convert.ToInt32(targetVers[1]) && Convert.ToInt32(currentVers[2]) < Convert.ToInt32(targetVers[2]))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info("T卡版本号对比异常，currentVersion = " + currentVersion + "，targetVersion = " + targetVersion + "，Error:" + ex.ToString());
                return false;
            }
        }
    }
}
