/*
 * Mutable record of a file to send: its path, length, MD5 text and extra info. All four fields are
 * public, so any holder can change them.
 */
namespace Nova.Net.Tcp
{
    /// <summary>
    /// 文件发送信息
    /// </summary>
    public class NetFileInfo
    {
        public string FilePath = "";
        public long FileLen = 0;
        public string AddedInfo = "";
        public string MD5 = "";
        public NetFileInfo(string path, long length, string md5, string addedInfo)
        {
            FilePath = path;
            FileLen = length;
            AddedInfo = addedInfo;
            MD5 = md5;
        }
        /// <summary>
        /// Overwrites this instance from info instead of returning a new object; the strings are
        /// shared, and info must not be null.
        /// </summary>
        public void DeepClone(NetFileInfo info)
        {
            this.FilePath = info.FilePath;
            this.FileLen = info.FileLen;
            this.AddedInfo = info.AddedInfo;
            this.MD5 = info.MD5;
        }
    }
}
