using SQLite;

namespace Monitor.DB.Shared
{
    /// <summary>
    /// 单个屏幕的实时监控UI界面配置
    /// </summary>
    public class T_UIRealTimeConfig : ScreenIsPrimaryModelBase
    {
        /// <summary>
        /// 是否显示关系
        /// </summary>
        public string RelationSharp { get; set; }


        /// <summary>
        /// 显示的报警状态
        /// </summary>
        public string ShowAlarmLevels { get; set; }


        /// <summary>
        /// 显示的标题
        /// </summary>
        public string ScreenTitle { get; set; }
    }
}
