using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 清晰显示菜单成对通信设置
    /// </summary>
    public class ClearViewValuePair
    {
        /// <summary>
        /// 主色值
        /// </summary>
        public int MasterValue = 0;
        /// <summary>
        /// 从色值
        /// </summary>
        public int SlaveValue = 0;
    }
}
