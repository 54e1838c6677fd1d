namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 云端工厂类型树的一项(服务端返回的原始字段名)
    /// </summary>
    public class LevelItem
    {
        public int id { get; set; }

        /// <summary>
        /// 父节点id, 0为工厂根节点
        /// </summary>
        public int pid { get; set; }

        public string name { get; set; }
    }
}
