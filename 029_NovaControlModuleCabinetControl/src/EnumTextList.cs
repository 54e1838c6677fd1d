using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Language;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 枚举显示文本表：列表下标即枚举值减去起始值，末项为“未知”（下拉框不显示末项）
    /// </summary>
    internal static class EnumTextList
    {
        internal static List<string> Build(Type enumType, int firstValue, ProtocalLanguageParser parser)
        {
            List<string> list = new List<string>();
            for (int v = firstValue; Enum.IsDefined(enumType, Enum.ToObject(enumType, v)); ++v)
            {
                list.Add(parser.GetProtocalEnumParseString(Enum.GetName(enumType, Enum.ToObject(enumType, v))));
            }
            list.Add(parser.GetProtocalEnumParseString("Unknown"));
            return list;
        }

        internal static string Text(List<string> list, int index, object value)
        {
            return (index >= 0 && index < list.Count - 1) ? list[index] : value.ToString();
        }

        internal static string Join(byte[] data)
        {
            return data == null ? "" : string.Join(",", Array.ConvertAll(data, b => b.ToString()));
        }
    }
}
