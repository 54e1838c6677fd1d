namespace Nova.Lct.Framework.Global
{
    /// <summary>
    /// The member of Global that 276's cloud firmware check sets (written for the build: the tree
    /// does not hold it).
    /// </summary>
    public static partial class Global
    {
        /// <summary>
        /// 本次运行中云端固件检查失败或用户未升级, 不再提示云端固件升级
        /// </summary>
        public static bool IsCouldFramwareNoUpdate { get; set; }
    }
}
