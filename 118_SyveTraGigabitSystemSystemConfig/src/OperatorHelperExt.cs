/*
 * An extension wrapper, so any string, even a null reference, can call string.IsNullOrEmpty.
 */
using System;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// 操作类扩展
    /// </summary>
    public static class OperatorHelperExt
    {
        public static bool IsNullOrEmpty(this String sourStr)
        {
            return string.IsNullOrEmpty(sourStr);
        }
        

    }
}
