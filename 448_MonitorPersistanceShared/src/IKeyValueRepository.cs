namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the single key-value rows.
    /// </summary>
    public interface IKeyValueRepository : IRepository
    {
        bool Delete(string key);
        KeyValueDTO Get(string key);
        bool Set(KeyValueDTO dto);
    }
}
