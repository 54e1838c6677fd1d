namespace CloudConfigManager
{
    /// <summary>
    /// 制造商
    /// </summary>
    public class Manufacturer
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
    }
}
