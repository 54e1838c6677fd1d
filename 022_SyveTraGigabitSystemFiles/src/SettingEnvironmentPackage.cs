namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 设置环境包：扫描板智能模式的取值
    /// </summary>
    public class SettingEnvironmentPackage
    {
        /// <summary>
        /// 智能模式：0 outside smart mode and 1 in it, the values the chips' GetSmartMode send
        /// (no code for these names was found in the tree)
        /// </summary>
        public enum SmartModeType : byte
        {
            /// <summary>
            /// 普通
            /// </summary>
            普通 = 0,

            /// <summary>
            /// 类智能
            /// </summary>
            类智能 = 1,
        }
    }
}
