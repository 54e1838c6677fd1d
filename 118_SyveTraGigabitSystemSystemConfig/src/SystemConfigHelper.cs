using System;

using System.Windows.Forms;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// Read-only view of the stored switches. Each switch returns false unless its parent is on.
    /// For example, with the total switch off, EnablePBWhenSaveFileFirst_Demo is false even if it
    /// is stored as true. The backup mode is matched by exact, case-sensitive text. With the
    /// default "OR" only EnableSaveBackUpAfterToHW_OR is true, and any other text makes all three
    /// false.
    /// </summary>
    public class SystemConfigHelper
    {
        /// <summary>
        /// 是否未保存就恢复出厂设置
        /// </summary>
        public static bool PingBossPrivatizationSwitch = false;

        /// <summary>
        /// 是否未保存就恢复出厂设置LCT重启
        /// </summary>
        public static bool PingBossPrivatizationLCTRestart = false;

        /// <summary>
        /// Call this early so the settings file is read at a known point rather than on the first
        /// property access.
        /// </summary>
        public static void Init()
        {
            // The called method is empty. Touching SystemConfigOpt runs its static constructor
            // once, and that constructor loads the file.
            SystemConfigOpt.Init();
        }

        /// <summary>
        /// 是否启用 总开关
        /// </summary>
        public static bool EnablePingBossTotal => SystemConfigOpt.configModel.EnablePingBossTotal;

        /// <summary>
        /// 是否启用 是否进行软件反馈 在 LCT 窗体退出的时候
        /// </summary>
        public static bool EnablePBWhenFormClosing => EnablePingBossTotal ? SystemConfigOpt.configModel.EnablePBWhenFormClosing : false;

        /// <summary>
        /// 是否启用 Sync 在 LCT 窗体退出的时候 
        /// </summary>
        public static bool EnablePBWhenFormClosing_SyncCard => EnablePBWhenFormClosing ? SystemConfigOpt.configModel.EnablePBWhenFormClosing_SyncCard : false;

        /// <summary>
        /// 是否启用 Async 在 LCT 窗体退出的时候
        /// </summary>
        public static bool EnablePBWhenFormClosing_ASyncCard => EnablePBWhenFormClosing ? SystemConfigOpt.configModel.EnablePBWhenFormClosing_ASyncCard : false;

        /// <summary>
        /// 是否启用 Demo 在 LCT 窗体退出的时候
        /// </summary>
        public static bool EnablePBWhenFormClosing_Demo => EnablePBWhenFormClosing ? SystemConfigOpt.configModel.EnablePBWhenFormClosing_Demo : false;

        /// <summary>
        /// 是否启用 是否进行软件反馈 在 保存文件成功到本地 的时候
        /// </summary>
        public static bool EnablePBWhenSaveFileFirst => EnablePingBossTotal ? SystemConfigOpt.configModel.EnablePBWhenSaveFileFirst : false;

        /// <summary>
        /// 是否启用 Sync 在 保存文件成功到本地 的时候
        /// </summary>
        public static bool EnablePBWhenSaveFileFirst_SyncCard => EnablePBWhenSaveFileFirst ? SystemConfigOpt.configModel.EnablePBWhenSaveFileFirst_SyncCard : false;

        /// <summary>
        /// 是否启用 Async 在 保存文件成功到本地 的时候
        /// </summary>
        public static bool EnablePBWhenSaveFileFirst_ASyncCard => EnablePBWhenSaveFileFirst ? SystemConfigOpt.configModel.EnablePBWhenSaveFileFirst_ASyncCard : false;


        /// <summary>
        /// 是否启用 Demo 在 保存文件成功到本地 的时候
        /// </summary>
        public static bool EnablePBWhenSaveFileFirst_Demo => EnablePBWhenSaveFileFirst ? SystemConfigOpt.configModel.EnablePBWhenSaveFileFirst_Demo : false;

        /// <summary>
        /// 是否启用 硬件写成功后是否保存备份文件 AND 方式
        /// </summary>
        public static bool EnableSaveBackUpAfterToHW_AND => EnablePingBossTotal ? SystemConfigOpt.configModel.EnableSaveBackUpAfterToHW.Equals("AND") : false;

        /// <summary>
        /// 是否启用 硬件写成功后是否保存备份文件 NO 方式
        /// </summary>
        public static bool EnableSaveBackUpAfterToHW_NO => EnablePingBossTotal ? SystemConfigOpt.configModel.EnableSaveBackUpAfterToHW.Equals("NO") : false;

        /// <summary>
        /// 是否启用 硬件写成功后是否保存备份文件 OR 方式
        /// </summary>
        public static bool EnableSaveBackUpAfterToHW_OR => EnablePingBossTotal ? SystemConfigOpt.configModel.EnableSaveBackUpAfterToHW.Equals("OR") : false;

        /// <summary>
        /// 是否启用 打开备份文件时 强制刷新加载主窗体界面
        /// </summary>
        public static bool EnableBackUpFileRaloadFormShowAlway => EnablePingBossTotal ? (SystemConfigOpt.configModel.EnableBackUpFileRaloadFormShowAlway) : false;
    }
}
