using Monitor.BLL.Common;
using Monitor.Persistance.Shared;
using Monitor.Persistance.Shared.Contracts;
using Newtonsoft.Json;
using System;

namespace Monitor.Persistance.Core.Implements
{
    /// <summary>
    /// The Nova Care config, kept as JSON in the key-value table under its config token (the
    /// database has no table of its own for it).
    /// </summary>
    public class NovaICareConfigRepository : INovaICareConfigRepository
    {
        private const string ConfigKey = SystemConfigToken.NovaICareConfigToken;

        public NovaICareConfig GetFrist(Func<NovaICareConfig, bool> filter)
        {
            KeyValueDTO row = new KeyValueRepository().Get(ConfigKey);
            NovaICareConfig config = row == null || row.Value == null ? null : JsonConvert.DeserializeObject<NovaICareConfig>(row.Value);
            return config != null && filter(config) ? config : null;
        }

        public bool Update(NovaICareConfig dto)
        {
            KeyValueRepository repository = new KeyValueRepository();
            if (repository.Get(ConfigKey) == null)
            {
                return false;
            }
            return repository.Set(new KeyValueDTO(ConfigKey) { Value = JsonConvert.SerializeObject(dto) });
        }
    }
}
