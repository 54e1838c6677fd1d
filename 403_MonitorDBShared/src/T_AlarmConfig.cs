namespace Monitor.DB.Shared
{
    /// <summary>
    /// 当前屏幕报警配置表
    /// </summary>
    public class T_AlarmConfig : ScreenIsPrimaryModelBase
    {
        /// <summary>
        /// 是否开启报警
        /// </summary>
        public bool AlarmEnable { get; set; }


    }
}
