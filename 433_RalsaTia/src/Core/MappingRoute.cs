/*
 * Turns a property route into a PropertyFieldKey. "group/field" keeps both parts, while a lone
 * field gets the group "chipheader" ("Name" gives chipheader, Name), and three or more segments
 * throw ArgumentException.
 */
using RalsaTia.Common;
using System;

namespace RalsaTia.Core
{
    static class MappingRoute
    {
        public static PropertyFieldKey GetPropertyFieldKeyByBuffer(string buffer)
        {
            var infoes = buffer.Split('/');
            if (infoes.Length != 2 && infoes.Length != 1)
            {
                throw new ArgumentException("错误的属性路由");
            }
            if (infoes.Length == 1)
                return new PropertyFieldKey("chipheader", infoes[0]);

            var key = new PropertyFieldKey(infoes[0], infoes[1]);
            return key;
        }
    }
}
