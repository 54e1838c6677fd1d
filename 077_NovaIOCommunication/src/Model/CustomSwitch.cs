namespace Nova.IO.Communication.Model
{
    /// <summary>
    /// 请求自定义开关
    /// </summary>
    public class CustomSwitch
    {
        /// <summary>
        /// 是否为屏体控制卡
        /// </summary>
        public int islcd { get; set; }

        /// <summary>
        /// 自定义开关
        /// </summary>
        public int state { get; set; }
    }
}
