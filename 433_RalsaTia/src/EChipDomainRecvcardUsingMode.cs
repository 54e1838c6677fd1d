namespace RalsaTia
{
    /// <summary>
    /// Prototype is 0, the value of an unset field.
    /// </summary>
    public enum EChipDomainRecvcardUsingMode
    {
        /// <summary>
        /// 用于芯片原型的测试(VS中调试模式)
        /// </summary>
        Prototype,
        /// <summary>
        /// 用于设备接口合集的测试(VS中调试模式)
        /// </summary>
        CommandsCollection,
    }
}
