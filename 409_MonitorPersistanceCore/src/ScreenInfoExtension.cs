/*
 * Converts screen information between T_ScreenInfo rows and SystemScreenInfo through AutoMapper,
 * and builds a ScreenAddress from a row by copying its identity fields.
 */
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using System;

namespace Monitor.Persistance.Core
{
    public static class ScreenInfoExtension
    {

        public static SystemScreenInfo ToDTO(this T_ScreenInfo model)
        {

            return AutoMapperContext.Current.Map<SystemScreenInfo>(model);
        }

        public static T_ScreenInfo ToModel(this SystemScreenInfo dto)
        {
            return AutoMapperContext.Current.Map<T_ScreenInfo>(dto);

        }

        public static ScreenAddress ToAddress(this T_ScreenInfo model)
        {
            // Built by hand rather than through AutoMapper. The row's Guid goes to ScreenGuid, and
            // the other five fields keep their names.
            return new ScreenAddress
            {
                ScreenGuid = model.Guid,
                Name = model.Name,
                Com = model.Com,
                SN = model.SN,
                FirstSenderSN = model.FirstSenderSN,
                ScreenIndex = model.ScreenIndex

            };
        }
    }
}
