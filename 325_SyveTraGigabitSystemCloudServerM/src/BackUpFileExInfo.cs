namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 备份文件中包含的文件数据
    /// </summary>
    public class BackUpFileExInfo
    {
        /// <summary>
        /// rude成功解析
        /// </summary>
        public bool rude { get; set; } = false;
        /// <summary>
        /// rcfgx成功解析
        /// </summary>
        public bool rcfgx { get; set; } = false;
        /// <summary>
        /// screen成功读出
        /// </summary>
        public bool screen { get; set; } = false;
        /// <summary>
        /// version成功读出
        /// </summary>
        public bool version { get; set; } = false;
    }
}
