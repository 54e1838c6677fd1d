/*
 * Reads, replaces and removes single key/value entries in Context.KeyValue, matching rows by Key.
 */
using Monitor.Persistance.Shared;

namespace Monitor.Persistance.Core
{
    public class KeyValueRepository : RepositoryBase, IKeyValueRepository
    {
        public bool Delete(string key)
        {
            // True only when the delete reports exactly one removed row.
            return Context.KeyValue.Delete(kv => kv.Key == key) == 1;
        }

        public KeyValueDTO Get(string key)
        {
            return Context.KeyValue.GetModel(m => m.Key == key).ToDTO();
        }

        public bool Set(KeyValueDTO dto)
        {
            // Deleting before inserting makes Set a replace. Both steps run in the delegate given
            // to RunTransaction, whose result is returned.
            return Context.KeyValue.RunTransaction(() =>
            {
                Context.KeyValue.Delete(kv => kv.Key == dto.Key);
                Context.KeyValue.Insert(dto.ToModel());
            });
        }
    }
}
