/*
 * Stores spot-check configs keyed by the string that a screen address yields from GetDBKey. Reads
 * turn rows back into DTOs that carry the caller's address, and writes turn DTOs into rows stamped
 * with that key.
 */
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Monitor.Persistance.Core.DTOExtensions;
using Monitor.Persistance.Shared;
using Monitor.Persistance.Shared.Contracts;

namespace Monitor.Persistance.Core.Implements
{
    public class SpotCheckConfigRepository : RepositoryBase, ISpotCheckConfigRepository
    {
        public bool DeleteSpotCheckConfig(ScreenAddress address)
        {
            var findkey = address.GetDBKey();
            // Succeeds only if at least one row with the key was removed, so deleting a config
            // that does not exist returns false.
            return Context.SpotCheckConfig.Delete(alarm => alarm.ScreenKey == findkey)>0;
        }

        public SpotCheckConfig GetSpotCheckConfig(ScreenAddress address)
        {
            var findkey = address.GetDBKey();
            var model = Context.SpotCheckConfig.GetModel(alarm => alarm.ScreenKey == findkey);
            // The null-conditional returns null when no row matches, rather than mapping a missing
            // model.
            return model?.ToDTO(address);
        }

        public bool InsertSpotCheckConfig(SpotCheckConfig dto)
        {
            // dto.Screen has to be set, because the row's ScreenKey comes from it and not from the
            // mapped fields.
            var screenId = dto.Screen.GetDBKey();
            return Context.SpotCheckConfig.Insert(dto.ToModel(screenId));
        }

        public bool UpdateSpotCheckConfig(SpotCheckConfig dto)
        {
            var screenId = dto.Screen.GetDBKey();
            return Context.SpotCheckConfig.Update(dto.ToModel(screenId));
        }
    }
}
