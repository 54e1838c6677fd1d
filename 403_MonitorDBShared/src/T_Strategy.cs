namespace Monitor.DB.Shared
{
    /// <summary>
    /// 策略表模型
    /// 一个屏幕只有一条策略
    /// </summary>
    public class T_Strategy : ScreenIsPrimaryModelBase
    {
        /// <summary>
        /// 策略类型
        /// </summary>
        public int StrategyType { get; set;}

        /// <summary>
        /// 策略规则
        /// 全部序列化为string
        /// </summary>
        public string RulesStr { get; set; }

        /// <summary>
        /// 策略下需要执行的命令
        /// 全部序列化为string
        /// </summary>
        public string ActionStr { get; set; }
    }
}
