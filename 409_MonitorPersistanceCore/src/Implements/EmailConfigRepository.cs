using Monitor.BLL.Common;
using Monitor.Persistance.Shared;
using Monitor.Persistance.Shared.Contracts;
using Newtonsoft.Json;
using System;

namespace Monitor.Persistance.Core.Implements
{
    /// <summary>
    /// The mail config, kept as JSON in the key-value table under its class name (the database
    /// has no table of its own for it); an insert replaces the row.
    /// </summary>
    public class EmailConfigRepository : IEmailConfigRepository
    {
        private const string ConfigKey = "EmailConfig";

        public EmailConfig GetFrist(Func<EmailConfig, bool> filter)
        {
            KeyValueDTO row = new KeyValueRepository().Get(ConfigKey);
            EmailConfig config = row == null || row.Value == null ? null : JsonConvert.DeserializeObject<EmailConfig>(row.Value);
            return config != null && filter(config) ? config : null;
        }

        public bool Insert(EmailConfig dto)
        {
            return new KeyValueRepository().Set(new KeyValueDTO(ConfigKey) { Value = JsonConvert.SerializeObject(dto) });
        }
    }
}
