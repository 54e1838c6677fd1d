/*
 * Plain data holder pairing a model id and an upgrade flag with a list of upgrade files, each
 * carrying a name, a path and a version type.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class CloudFirmwareList
    {
        public string FileName { get; set; }

        public string FilePath { get; set; }

        public int VersionType { get; set; }
    }
    public class CloudFirmwareInfo
    {
        public int ModelId { get; set; }

        public bool Upgrade { get; set; }

        public List<CloudFirmwareList> UpgradeFileInfo { get; set; }

    }
}
