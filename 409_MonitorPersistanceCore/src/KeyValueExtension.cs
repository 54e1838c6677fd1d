/*
 * Converts key/value entries between the T_KeyValue row and KeyValueDTO in both directions, using
 * the maps registered in AutoMapperContext.Current.
 */
using Monitor.DB.Shared;
using Monitor.Persistance.Shared;

namespace Monitor.Persistance.Core
{
    public static class KeyValueExtension
    {
        public static KeyValueDTO ToDTO(this T_KeyValue model)
        {
            return AutoMapperContext.Current.Map<KeyValueDTO>(model);
        }

        public static T_KeyValue ToModel(this KeyValueDTO dto)
        {
            return AutoMapperContext.Current.Map<T_KeyValue>(dto);
        }
    }
}
