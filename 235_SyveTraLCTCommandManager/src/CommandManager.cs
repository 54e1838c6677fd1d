using SyveTra.LCTCommandManager.Manager;

namespace SyveTra.LCTCommandManager
{
    /// <summary>
    /// 执行命令完成事件
    /// </summary>
    /// <param name="orderResults">完成命令的结果</param>
    public delegate void CompleteOrderEventHandler(OrderResults orderResults);
}
