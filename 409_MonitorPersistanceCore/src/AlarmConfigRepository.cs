/*
 * Stores an alarm configuration for one screen in two tables, the alarm row and its parameter
 * rows, both keyed by the string from ScreenAddress.GetDBKey(). Deletes and writes run both table
 * operations inside one RunTransaction call on the AlarmConfig set and return its bool result.
 * Reads fetch the alarm row first and load parameters only when that row exists.
 */
using Monitor.BLL.Common;
using Monitor.Persistance.Shared;
using System.Linq;

namespace Monitor.Persistance.Core
{
    public class AlarmConfigRepository : RepositoryBase,IAlarmConfigRepository
    {
        public bool DeleteAlarmConfig(ScreenAddress address)
        {
            string screenkey = address.GetDBKey();
            // Both deletes share one transaction so an alarm row and its parameters are removed
            // together. The result reports the transaction, not how many rows matched.
            return Context.AlarmConfig.RunTransaction(()=>
            {
                Context.AlarmConfig.Delete(alarm => alarm.ScreenKey == screenkey);
                Context.AlarmParameter.Delete(parm => parm.ScreenKey == screenkey);
            });
        }

        public AlarmConfig GetAlarmConfig(ScreenAddress address)
        {
            string screenkey = address.GetDBKey();
            var model = Context.AlarmConfig.GetModel(alarm => alarm.ScreenKey == screenkey);
            var dto = model?.ToDTO(address);
            if (dto != null)
            {
                // Parameters are attached only after a config row is found. If GetModels yields
                // null, AlarmParameters stays null rather than becoming an empty list.
                dto.AlarmParameters = Context.AlarmParameter.GetModels(param => param.ScreenKey == screenkey)?.Select(m => m.ToDTO())?.ToList();
            }
            return dto;
        }

        public bool InsertAlarmConfig(AlarmConfig dto)
        {
            string findkey = dto.Address.GetDBKey();
            return Context.AlarmConfig.RunTransaction(() =>
            {
                Context.AlarmConfig.Insert(dto.ToModel(findkey));
                Context.AlarmParameter.Insert(dto.AlarmParameters.Select(param => param.ToModel(findkey)).ToList());
            });
        }

        public bool UpdateAlarmConfig(AlarmConfig dto)
        {
            string findkey = dto.Address.GetDBKey();
            return Context.AlarmConfig.RunTransaction(() =>
            {
                Context.AlarmConfig.Update(dto.ToModel(findkey));
                Context.AlarmParameter.Update(dto.AlarmParameters.Select(param => param.ToModel(findkey)).ToList());
            });
        }
    }
}
