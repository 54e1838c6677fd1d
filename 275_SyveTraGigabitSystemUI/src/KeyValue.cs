namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 键值对
    /// </summary>
    public class KeyValue
    {
        /// <summary>
        /// 键
        /// </summary>

        public object Key { get; set; }

        /// <summary>
        /// 显示名
        /// </summary>

        public string DisplayName { get; set; }
    }
}
