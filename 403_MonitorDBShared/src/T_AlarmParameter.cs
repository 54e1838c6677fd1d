namespace Monitor.DB.Shared
{
    /// <summary>
    /// 当前屏幕的报警参数表
    /// </summary>
    public class T_AlarmParameter : ScreenIsPrimaryModelsBase
    {
        /// <summary>
        /// 是否开启报警
        /// </summary>
        public bool AlarmEnable { get; set; }

        /// <summary>
        /// 序列化之后的实际阈值表
        /// </summary>
        public string ThresholdTableSerilize { get; set; }



        /// <summary>
        /// monitorParameter所属的总读取类型
        /// </summary>
        public string ReadType { get; set; }
    }
}
