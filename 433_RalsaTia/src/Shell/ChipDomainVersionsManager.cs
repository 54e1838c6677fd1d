using RalsaTia.Common;
using RalsaTia.Core;
using RalsaTia.Data;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片版本表：每个芯片Id已读取的版本，按读取顺序排列
    /// </summary>
    public sealed class ChipDomainVersionsManager
    {
        private readonly Dictionary<int, List<string>> versionsTable = new Dictionary<int, List<string>>();
        private readonly object locker = new object();

        public static ChipDomainVersionsManager Instance { get; } = new ChipDomainVersionsManager();

        private ChipDomainVersionsManager()
        {
        }

        /// <summary>
        /// 清空版本表，之后读取的芯片模型逐个登记
        /// </summary>
        public void InitChipVersionsTable()
        {
            lock (locker)
            {
                versionsTable.Clear();
            }
        }

        public void UpdateChipVersion(int chipId, string version)
        {
            lock (locker)
            {
                if (!versionsTable.TryGetValue(chipId, out var versions))
                {
                    versions = new List<string>();
                    versionsTable.Add(chipId, versions);
                }
                if (!versions.Contains(version))
                    versions.Add(version);
            }
        }

        /// <summary>
        /// 导入芯片工程包（.bin）并登记其版本
        /// </summary>
        public bool ImportChipBin(string binFileName, out ChipHeader header)
        {
            if (!SingletonInternal<InternalResource>.Instance.ImportChipPackageFromBin(binFileName, out header))
                return false;
            UpdateChipVersion(header.Id, header.Version);
            return true;
        }

        /// <summary>
        /// 云端各芯片的版本表（ChipDomainCloud.RefershCloudChipsInfo 刷新）
        /// </summary>
        public ChipVersionsTable CloudChipVersions { get; } = new ChipVersionsTable();

        /// <summary>
        /// 从云端下载芯片工程包并导入、登记其版本
        /// </summary>
        public bool DownloadChipPackageFromCloud(string chipName, string chipVersion, out ChipHeader header)
        {
            header = null;
            return ChipDomainShellServices.Cloud.DownloadChipPackage(chipName, chipVersion, out var binFileName)
                && ImportChipBin(binFileName, out header);
        }

        /// <summary>
        /// 版本在该芯片版本列表中的序号，不存在时为-1
        /// </summary>
        public int FindVersionIndex(int chipId, string version)
        {
            lock (locker)
            {
                return versionsTable.TryGetValue(chipId, out var versions) ? versions.IndexOf(version) : -1;
            }
        }
    }
}
