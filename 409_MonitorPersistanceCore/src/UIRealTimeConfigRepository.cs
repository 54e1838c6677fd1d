/*
 * Stores real-time UI configuration in Context.UIRealTimeConfig, matching rows by the ScreenKey
 * that ScreenAddress.GetDBKey produces. Each method derives that key from an address, so calls for
 * the same screen reach the same rows.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.Persistance.Shared;

namespace Monitor.Persistance.Core
{
    public class UIRealTimeConfigRepository : RepositoryBase, IUIRealTimeConfigRepository
    {
        public bool DeleteMonitorConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            return Context.UIRealTimeConfig.Delete(cfg => cfg.ScreenKey == findkey) > 0;
        }

        public SystemUIRealTimeConfig GetMonitorConfig(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            var modelrs = Context.UIRealTimeConfig.GetModel(cfg => cfg.ScreenKey == findkey);

            // A missing row yields null; otherwise the caller's address is attached to the mapped
            // config.
            var config = modelrs?.ToDTO();
            if (config != null)
            {
                config.Address = address;
            }
            return config;
        }

        public bool InsertMonitorConfig(SystemUIRealTimeConfig dto)
        {

            // Insert and update need dto.Address set, since the row's ScreenKey is derived from
            // it.
            var key = dto.Address.GetDBKey();


            return Context.UIRealTimeConfig.Insert(dto.ToModel(key));
        }
        /// <summary>
        /// 使用了.ScreenKey , .ScreenIndex
        /// 对应数据库的主键ID需要主要设置
        /// </summary>
        public bool UpdateMonitorConfig(SystemUIRealTimeConfig dto)
        {
            string key = dto.Address.GetDBKey();

            return Context.UIRealTimeConfig.Update(dto.ToModel(key));

        }
    }
}
