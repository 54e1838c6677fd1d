/*
 * Maps screen topology between T_ScreenTopology rows and SystemScreenTopology through AutoMapper.
 * ToModel stamps the given screen id as the row's ScreenKey after mapping, overriding any mapped
 * value.
 */
using Monitor.BLL.Common;
using Monitor.DB.Shared;

namespace Monitor.Persistance.Core
{
    public static class ScreenTopologyExtension
    {
        public static SystemScreenTopology ToDTO(this T_ScreenTopology model)
        {

            return AutoMapperContext.Current.Map<SystemScreenTopology>(model);
        }

        public static T_ScreenTopology ToModel(this SystemScreenTopology dto, string screenId)
        {
            var model = AutoMapperContext.Current.Map<T_ScreenTopology>(dto);
            model.ScreenKey = screenId;
            return model;
        }




    }
}
