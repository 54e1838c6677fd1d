namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    /// <summary>
    /// 一个文件的下载地址
    /// </summary>
    public class RcfgxDownloadInfoV2
    {
        public string downloadUrl { get; set; }
    }
}
