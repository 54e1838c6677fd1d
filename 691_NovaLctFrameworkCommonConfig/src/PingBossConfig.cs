using System;

namespace Nova.Lct.Framework.Common.Config
{
    /// <summary>
    /// 平点（PingBoss）云备份设置 (written for the build: the tree does not hold it): whether the
    /// backup functions are offered, from the program's appSettings.
    /// </summary>
    public class PingBossConfig
    {
        public static PingBossConfig GetInstance { get; } = new PingBossConfig();

        /// <summary>
        /// 是否显示平点备份：appSetting "PingBossShow"; only "false" turns it off, like the system
        /// config's EnablePingBossTotal, which is on by default.
        /// </summary>
        public bool PingBossShow
        {
            get { return !string.Equals(Config.GetSetting("PingBossShow"), "false", StringComparison.OrdinalIgnoreCase); }
        }
    }
}
