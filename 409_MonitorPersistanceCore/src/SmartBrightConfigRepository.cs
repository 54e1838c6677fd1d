/*
 * Keeps one smart-brightness configuration row per screen key in the SmartBrightConfig set. Rows
 * are converted to the DTO using the screen address supplied by the caller.
 */
using Monitor.BLL.Common;
using Monitor.Persistance.Shared;

namespace Monitor.Persistance.Core
{
    public class SmartBrightConfigRepository:RepositoryBase,ISmartBrightConfigRepository
    {
        public bool DeleteSmartBrightConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            // True only if a row with the key was deleted.
            return Context.SmartBrightConfig.Delete((alarm)=>alarm.ScreenKey==findkey)>0;
        }

        public SmartBrightConfig GetSmartBrightConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            var model= Context.SmartBrightConfig.GetModel((alarm)=>alarm.ScreenKey==findkey);
            // A missing row gives null. Otherwise the address argument is passed into the
            // conversion.
            var dto = model?.ToDTO(address);
            return dto;
        }

        public bool InsertSmartBrightConfig(SmartBrightConfig dto)
        {
            string findkey = dto.Address.GetDBKey();
            return Context.SmartBrightConfig.Insert(dto.ToModel(findkey));
        }

        public bool UpdateSmartBrightConfig(SmartBrightConfig dto)
        {
            string findkey = dto.Address.GetDBKey();
            return Context.SmartBrightConfig.Update(dto.ToModel(findkey));
        }
    }
}
