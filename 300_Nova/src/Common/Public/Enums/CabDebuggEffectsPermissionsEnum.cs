namespace Common.Public.Enums
{
    /// <summary>
    /// 箱体调试中效果显示权限. None is what a solution without a configured permission gets.
    /// </summary>
    public enum CabDebuggEffectsPermissionsEnum
    {
        /// <summary>
        /// 无权限
        /// </summary>
        None = 0,

        /// <summary>
        /// 正常显示效果
        /// </summary>
        Normal = 1,

        /// <summary>
        /// 只允许编辑增益
        /// </summary>
        OnlyGainEditPermission = 2,

        /// <summary>
        /// 允许编辑所有控件
        /// </summary>
        EditAllCtrlPermission = 3
    }
}
