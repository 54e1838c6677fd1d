namespace Common.Public.Enums
{
    /// <summary>
    /// 箱体类型. The cabinet-solution config stores it by member name (CabinetConfigModel), and
    /// the permission manager treats General as the licence-filtered type.
    /// </summary>
    public enum CabinetType
    {
        /// <summary>
        /// 普通箱体
        /// </summary>
        General = 0,

        /// <summary>
        /// 未知箱体类型
        /// </summary>
        UnKnownCabinetType = 0xFF
    }
}
