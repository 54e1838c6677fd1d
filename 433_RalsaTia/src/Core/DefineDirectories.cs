using System;
using System.IO;

namespace RalsaTia.Core
{
    /// <summary>
    /// 芯片域默认的资源目录，均位于程序目录下
    /// </summary>
    internal static class DefineDirectories
    {
        public static string DefaultSharedDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChipDomain", "shared");

        public static string DefaultDataDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChipDomain", "data");
    }
}
