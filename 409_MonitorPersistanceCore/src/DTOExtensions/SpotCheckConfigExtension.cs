/*
 * Converts between the spot-check config DTO and its database row through the shared AutoMapper
 * context. After mapping, each direction sets the screen link itself: the address object on the
 * DTO, or the key string on the row.
 */
using AutoMapper;
using Monitor.BLL.Common;
using Monitor.DB.Shared.Models;

namespace Monitor.Persistance.Core.DTOExtensions
{
    public static class SpotCheckConfigExtension
    {
        public static SpotCheckConfig ToDTO(this T_SpotCheckConfig model, ScreenAddress address)
        {
            var dto=AutoMapperContext.Current.Map<SpotCheckConfig>(model);
            dto.Screen = address;
            return dto;
        }

        public static T_SpotCheckConfig ToModel(this SpotCheckConfig dto,string ScreenId)
        {
            var model= AutoMapperContext.Current.Map<T_SpotCheckConfig>(dto);
            model.ScreenKey = ScreenId;
            return model;
        }
    }
}
