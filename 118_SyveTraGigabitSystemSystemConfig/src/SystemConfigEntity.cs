namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    ///     系统配置实体
    /// </summary>
    internal class SystemConfigEntity
    {
        /// <summary>
        /// 是否启用 总开关
        /// </summary>
        public bool EnablePingBossTotal { get; set; } = true;

        /// <summary>
        /// 是否启用 是否进行软件反馈 在 LCT 窗体退出的时候
        /// </summary>
        public bool EnablePBWhenFormClosing { get; set; } = true;

        /// <summary>
        /// 是否启用 Sync 在 LCT 窗体退出的时候 
        /// </summary>
        public bool EnablePBWhenFormClosing_SyncCard { get; set; } = true;

        /// <summary>
        /// 是否启用 Async 在 LCT 窗体退出的时候
        /// </summary>
        public bool EnablePBWhenFormClosing_ASyncCard { get; set; } = true;

        /// <summary>
        /// 是否启用 Demo 在 LCT 窗体退出的时候
        /// </summary>
        public bool EnablePBWhenFormClosing_Demo { get; set; } = true;

        /// <summary>
        /// 是否启用 是否进行软件反馈 在 保存文件成功到本地 的时候
        /// </summary>
        public bool EnablePBWhenSaveFileFirst { get; set; } = true;
        /// <summary>
        /// 是否启用 Sync 在 保存文件成功到本地 的时候
        /// </summary>
        public bool EnablePBWhenSaveFileFirst_SyncCard { get; set; } = true;
        /// <summary>
        /// 是否启用 Async 在 保存文件成功到本地 的时候
        /// </summary>
        public bool EnablePBWhenSaveFileFirst_ASyncCard { get; set; } = true;

        /// <summary>
        /// 是否启用 Demo 在 保存文件成功到本地 的时候
        /// </summary>
        public bool EnablePBWhenSaveFileFirst_Demo { get; set; } = true;

        /// <summary>
        /// 是否启用 硬件写成功后是否保存备份文件 方式
        /// </summary>
        public string EnableSaveBackUpAfterToHW { get; set; } = "OR";

        /// <summary>
        /// 是否启用 打开备份文件时 强制刷新加载主窗体界面
        /// </summary>
        public bool EnableBackUpFileRaloadFormShowAlway { get; set; } = false;
    }
}
