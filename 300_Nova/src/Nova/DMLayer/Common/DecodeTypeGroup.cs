/*
 * Turns a decode type plus a sub-type number into a display name, using a static nested
 * dictionary. Only DecodeICN2018_ICN2019 has entries, for sub-types 0 and 1.
 */
using System.Collections.Generic;

namespace Nova.DMLayer.Common
{
    public static class DecodeTypeGroup
    {
        private static readonly Dictionary<ModuleDecodeType, Dictionary<int, string>> decodeTypeMappings =    //解码类型映射表
                          new Dictionary<ModuleDecodeType, Dictionary<int, string>>()
                          {
                              {
                                  ModuleDecodeType.DecodeICN2018_ICN2019, new Dictionary<int, string>()
                                  {
                                      {0, "ICN2018/ICN2019"},
                                      {1, "ICN3018/ICN3019"}
                                  }
                              }
                          };
        /// <summary>
        /// 调用此方法前请先做解码类型是否需要特殊处理的判断
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="decodeTypePro"></param>
        /// <returns></returns>
        public static string GetDecodeTypeNameByTypePro(ModuleDecodeType decodeType, int decodeTypePro)
        {
            Dictionary<int, string> decodeTypePros;
            string proName;
            // Both lookups must succeed, or an empty string comes back rather than null. Example:
            // (DecodeICN2018_ICN2019, 1) gives "ICN3018/ICN3019", while (Decode138, 0) gives "".
            return decodeTypeMappings.TryGetValue(decodeType, out decodeTypePros)
                && decodeTypePros.TryGetValue(decodeTypePro, out proName)
                ? proName
                : "";
        }
    }
}
