namespace Monitor.HWAccesser.Common
{
    /// <summary>
    /// 电源操作
    /// </summary>
    public enum PowerOperate
    {
        /// <summary>
        /// 打开
        /// </summary>
        Start = 0,

        /// <summary>
        /// 关闭
        /// </summary>
        Stop = 1,
        // Name the function-card accesser (405) uses
        PowerOff = Stop,
        // Names the power action (401) uses.
        On = Start,
        Off = Stop,
    }
}
