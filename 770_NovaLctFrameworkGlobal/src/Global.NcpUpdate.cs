namespace Nova.Lct.Framework.Global
{
    public static partial class Global
    {
        /// <summary>
        /// 是否正在进行NCP升级：while set, the firmware update (209) skips its NCP-isolation check
        /// of the receiving cards. No file sets it, so the check always runs.
        /// </summary>
        public static bool IsNCPUpdate { get; set; }
    }
}
