namespace RalsaTia.Shell
{
    /// <summary>
    /// 寄存器读取参数：寄存器名、下标和位范围（Index1..Index2）
    /// </summary>
    public interface IRegisterDataGetter : IRegisterDataAccessorBase
    {
    }
}
