/*
 * Persists a screen's parameter read-type table as many ParameterConfig rows that share one screen
 * key. A screen counts as having a config only while at least one row exists. That is why reads
 * return null on an empty table and update replaces the whole row set.
 */
using System.Linq;
using Monitor.BLL.Common;
using Monitor.Persistance.Shared;

namespace Monitor.Persistance.Core
{
    public class MonitorReadTypeConfigRepository:RepositoryBase,IMonitorReadTypeConfigRepository
    {
        public bool DeleteMonitorReadTypeConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            // True only when at least one row with the key was removed.
            return Context.ParameterConfig.Delete(cfg => cfg.ScreenKey == findkey) >0;
            
        }

        public MonitorReadTypeConfig GetMonitorReadTypeConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            var dto= new MonitorReadTypeConfig(address);
            dto.ConfigTable = Context.ParameterConfig.GetModels(cfg => cfg.ScreenKey == findkey)?.Select(m => m.ToDTO())?.ToList();
            // A screen with no stored rows is reported as having no config, so callers never get
            // an empty table from here.
            if(dto.ConfigTable==null||dto.ConfigTable.Count==0)
            {
                return null;
            }
            return dto;
        }

        public bool InsertMonitorReadTypeConfig(MonitorReadTypeConfig dto)
        {
            string findkey = dto.Address.GetDBKey();
            
            return Context.ParameterConfig.Insert(dto.ConfigTable?.Select(cfg => cfg?.ToModel(findkey)).ToList());
        }

        public bool UpdateMonitorReadTypeConfig(MonitorReadTypeConfig dto)
        {
            string findkey = dto.Address.GetDBKey();
            return Context.ParameterConfig.RunTransaction(() =>
            {
                // Deleting and then inserting inside one transaction replaces the full row set, so
                // rows dropped from ConfigTable are removed too.
                Context.ParameterConfig.Delete(cfg => cfg.ScreenKey == findkey);
                Context.ParameterConfig.Insert(dto.ConfigTable?.Select(cfg => cfg?.ToModel(findkey)).ToList());
            });
            
        }
    }
}
