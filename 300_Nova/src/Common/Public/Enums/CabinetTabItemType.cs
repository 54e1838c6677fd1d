namespace Common.Public.Enums
{
    /// <summary>
    /// 箱体管理中的tab项类型. Saved by member name in the cabinet tab config (CabinetTabItem);
    /// no caller names a member yet, so values read from a config stay numeric.
    /// </summary>
    public enum CabinetTabItemType
    {
    }
}
