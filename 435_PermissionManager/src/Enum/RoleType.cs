namespace PermissionManager.Enum
{
    /// <summary>
    /// 角色类型：三角色，管理员，Fae，厂家
    /// </summary>
    public enum RoleType
    {
        /// <summary>
        /// Admin is never chosen by the licence setting in FuncPermissionManager.
        /// </summary>
        Admin,//管理员
        FAE,//Fae
        Manufacturer,//厂家
        None //无权限
    }
}
