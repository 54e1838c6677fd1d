namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// 键值对
    /// </summary>
    public class KeyValueDTO
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
