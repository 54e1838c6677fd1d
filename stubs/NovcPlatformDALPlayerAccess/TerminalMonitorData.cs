// Stand-in for the player device access layer (see PlayerDevice.cs): the figures the terminal
// monitor replies.
namespace Novc.Platform.DAL.Player.Access.Common
{
    using System.Collections.Generic;

    /// <summary>A CPU or memory figure of the device.</summary>
    public class TerminalMonitorParam
    {
        public float Value { get; set; }
    }

    /// <summary>The storages of the device.</summary>
    public class TerminalDiskInfo
    {
        public List<StorageInfo> storageInfos { get; set; } = new List<StorageInfo>();
    }

    public class StorageInfo
    {
        public long DiskAvailableSize { get; set; }

        public long DiskTotalSize { get; set; }
    }
}
