namespace Common.Public.Enums
{
    /// <summary>
    /// 机柜配置的步骤. A cabinet file starts in 初始化 (CabinetFilePropertySet.ConfigState).
    /// </summary>
    public enum CabConfigStepEnum
    {
        初始化 = 0
    }
}
