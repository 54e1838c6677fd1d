namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线升级的一个安装包任务
    /// </summary>
    public class UpgradeTaskInfo
    {
        public string filePath;

        public long fileSize;

        public string fileMd5;

        public string curCardSn;

        public string usrName;

        public string passWd;

        /// <summary>
        /// 升级后的版本, 如"2.3.6.0601"
        /// </summary>
        public string targetVersion;
    }
}
