/*
 * Stores a screen's strategy table as a list of Strategy rows under one GetDBKey string. Reads
 * wrap those rows in a StrategyConfig that carries the caller's address. Writes convert each table
 * entry to a row with that key.
 */
using Monitor.BLL.Common;
using Monitor.Persistance.Shared;
using System.Linq;

namespace Monitor.Persistance.Core
{
    public class StrategyConfigRepository:RepositoryBase,IStrategyConfigRepository
    {
        public bool DeleteStrategyConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            return Context.Strategy.Delete((alarm) => alarm.ScreenKey == findkey) >0;
        }

        public StrategyConfig GetStrategyConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            StrategyConfig dto = new StrategyConfig();
            dto.Address = address;
            // A null from GetModels short-circuits the whole chain, leaving StrategyTables null.
            dto.StrategyTables = Context.Strategy.GetModels(stategy => stategy.ScreenKey == findkey)?.Select(p => p.ToDTO()).ToList();
            // No rows means no config, so the method returns null rather than an empty table.
            if (dto.StrategyTables == null || dto.StrategyTables.Count == 0)
            {
                return null;
            }
            return dto;
        }

        public bool InsertStrategyConfig(StrategyConfig dto)
        {
            string findkey = dto.Address.GetDBKey();
            return Context.Strategy.Insert(dto.StrategyTables?.Select(p => p.ToModel(findkey)).ToList());
        }

        public bool UpdateStrategyConfig(StrategyConfig dto)
        {
            string findkey = dto.Address.GetDBKey();
            // Update sends the whole converted row list in a single call instead of deleting and
            // reinserting.
            return Context.Strategy.Update(dto.StrategyTables?.Select(p => p.ToModel(findkey)).ToList());
        }
    }
}
