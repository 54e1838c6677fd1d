/*
 * Maps one monitor-reader configuration per screen to a ScreenMonitorConfig row keyed by the
 * GetDBKey string. Each operation makes a single call on that set with no transaction.
 */
using Monitor.BLL.Common;
using Monitor.Persistance.Shared;

namespace Monitor.Persistance.Core
{
    public class ScreenMonitorConfigRepository:RepositoryBase,IScreenMonitorConfigRepository
    {
        public bool DeleteMonitorConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            // True only if at least one row with the key was removed.
            return Context.ScreenMonitorConfig.Delete(cfg => cfg.ScreenKey == findkey) > 0;
           
        }

        public ScreenMonitorReaderConfig GetMonitorConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            // When no row matches, model is null and the method returns null.
            var model= Context.ScreenMonitorConfig.GetModel(cfg => cfg.ScreenKey == findkey);
            var dto= model?.ToDTO();
            if(dto!=null)
            {
                // The result takes its address from the argument rather than from the stored row.
                dto.ScreenAddress = address;
            }
            return dto;
        }

        public bool InsertMonitorConfig(ScreenMonitorReaderConfig dto)
        {
            string findkey = dto.ScreenAddress.GetDBKey();
            return Context.ScreenMonitorConfig.Insert(dto.ToModel(findkey));
        }

        public bool UpdateMonitorConfig(ScreenMonitorReaderConfig dto)
        {
            string findkey = dto.ScreenAddress.GetDBKey();
            return Context.ScreenMonitorConfig.Update(dto.ToModel(findkey));
        }
    }
}
