namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 全新安装时选择端口号的事件处理器
    /// </summary>
    /// <param name="sender">事件源 原标准</param>
    /// <param name="args">事件参数</param>
    /// <returns>用户是否进行端口号选择的标记  false 用户没进行选择 则继续发送后续步骤的序列号 
    /// true 用户进行了选择 则继续进行发送后续序列号的步骤</returns>
    public delegate bool HardwareFromScratchUpdateSelectPortEventHandler(object sender, SelectPortEventArgs args);

    /// <summary>
    /// 通用 根据用户的选择SelectEventArgs中的端口号和扫描口等连接信息 选择升级的事件处理器
    /// </summary>
    /// <param name="sender">事件源 原标准</param>
    /// <param name="deviceAddr">端口号和扫描口等连接信息</param>
    /// <returns>用户是否进行端口号选择的标记  false 用户没进行选择 则继续发送后续步骤的序列号 
    /// true 用户进行了选择 则继续进行发送后续序列号的步骤</returns>
    public delegate bool HardwareCommonUpdateSelectDeviceAddrEventHandler(object sender, SelectIndexEventArgs deviceAddr);

    /// <summary>
    /// 步骤接口
    /// </summary>
    public interface IUpdateStep
    {
        /// <summary>
        /// Raised when a step's completion condition is met, separate from the callback passed to
        /// StartUpdateStep.
        /// </summary>
        event CompleteStepEventHandler CompleteStepEvent;

        /// <summary>
        /// 开始步骤
        /// </summary>
        /// <param name="parameter">参数</param>
        void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack);
    }
}
