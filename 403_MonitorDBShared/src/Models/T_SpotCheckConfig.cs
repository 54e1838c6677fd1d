using Monitor.DB.Shared;

namespace Monitor.DB.Shared.Models
{
    /// <summary>
    /// 抽查配置表
    /// </summary>
    public class T_SpotCheckConfig : ScreenIsPrimaryModelBase
    {
        /// <summary>
        /// 抽查方式
        /// 序列化的 CycleConfig的List
        /// </summary>
        public string CycleConfigs { get; set; }
    }
}
