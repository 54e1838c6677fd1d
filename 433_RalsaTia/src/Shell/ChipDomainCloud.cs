using RalsaTia.Common;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// Stand-in for the chip-package cloud link (written for the build: the tree holds neither the
    /// cloud server's address nor its protocol, and the server is not part of this program). It
    /// reaches no server: a refresh finds no chip on the cloud, so the cloud version table stays
    /// empty, chip names fall back to the chip id, and every download fails.
    /// </summary>
    public sealed class ChipDomainCloud
    {
        private readonly Dictionary<int, string> cloudChipNames = new Dictionary<int, string>();

        /// <summary>
        /// 刷新云端芯片信息（芯片名称与版本表）
        /// </summary>
        public void RefershCloudChipsInfo()
        {
            cloudChipNames.Clear();
            ChipDomainVersionsManager.Instance.CloudChipVersions.Clear();
            MessageCenter.PushMessageByType("芯片云端不可用：没有云端芯片信息", EMessageClass.Information);
        }

        /// <summary>
        /// 芯片在云端的名称；云端没有该芯片时为芯片Id
        /// </summary>
        public string GetCloudChipName(int chipId)
        {
            return cloudChipNames.TryGetValue(chipId, out var name) ? name : chipId.ToString();
        }

        /// <summary>
        /// 从云端下载芯片工程包到本地文件；云端不可用，总是失败
        /// </summary>
        public bool DownloadChipPackage(string chipName, string chipVersion, out string binFileName)
        {
            binFileName = null;
            MessageCenter.PushMessageByType("芯片云端不可用：无法下载 " + chipName + "_" + chipVersion, EMessageClass.Error);
            return false;
        }
    }
}
