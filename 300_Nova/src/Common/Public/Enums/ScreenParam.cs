using System;

namespace Common.Public.Enums
{
    /// <summary>
    /// 控件句柄
    /// </summary>
    public static class ScreenParam
    {
        /// <summary>
        /// 获取或设置父容器的句柄.
        /// </summary>
        public static IntPtr Context { get; set; }
    }
}
