
namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 步骤执行完成后回调的委托
    /// </summary>
    /// <param name="ResultBase">结果信息</param>
    public delegate void HardwareUpdateCompeletCallBack(StepResultBase ResultBase);
}
