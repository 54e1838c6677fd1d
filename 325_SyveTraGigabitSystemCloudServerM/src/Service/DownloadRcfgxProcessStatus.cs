namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    /// <summary>
    /// 下载配置文件进度
    /// </summary>
    public class DownloadRcfgxProcessStatus
    {
        /// <summary>
        /// 总数
        /// </summary>
        public int ALLNum { get; set; }

        /// <summary>
        /// 进度
        /// </summary>
        public int NowNum { get; set; }

        /// <summary>
        /// 正在下载的文件的名称
        /// </summary>
        public string NowName { get; set; }
    }

}
