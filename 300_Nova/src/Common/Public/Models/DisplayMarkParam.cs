/*
 * Process-wide static holder for a native handle, shared by every caller.
 */
using System;

namespace Common.Public.Models
{
    public static class DisplayMarkParam
    {
        /// <summary>
        /// 获取或设置父容器的句柄.
        /// </summary>
        public static IntPtr Context { get; set; }
    }
}
