namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// 键值对
    /// </summary>
    public class KeyValueDTO
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public KeyValueDTO()
        {
        }

        /// <summary>
        /// The row of the key (as the monitor database service (401) makes it).
        /// </summary>
        public KeyValueDTO(string key)
        {
            Key = key;
        }
    }
}
