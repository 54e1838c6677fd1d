using System.Collections.Generic;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// 扩展类型
    /// </summary>
    public static class ExtensionHelper2
    {
        /// <summary>
        /// 检查空类型并替换为空类型对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static IEnumerable<T> CheckNull<T>(this IEnumerable<T> list)
        {
            if (list != null) return list;
            IEnumerable<T> t = new List<T>(0);
            return t;
        }

    }
}
