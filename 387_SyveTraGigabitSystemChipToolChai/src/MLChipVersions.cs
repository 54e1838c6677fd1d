/*
 * Loads chip data from local files into static maps. The first map links each chip id to its
 * chip-version and required-ML-version pairs, minus ignored ids. A second holds chip names from
 * the data accessor plus ChipDomainChipGroups.ExChipNameMap, and a third is a plain list of ML
 * versions. LoadMLChipList must run before GetChipName or GetAllVaildChipId return anything, and
 * LoadMLVersionList before IsMLVersionExist. Importing and downloading firmware are passed on to
 * the shell's versions manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using Newtonsoft.Json;
using RalsaTia.Shell;
using RalsaTia.Data;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// Pairs one chip version with the ML version it requires.
    /// </summary>
    public struct MLChipReqVersion
    {
        public string ChipVersion { get; set; }

        public string MLVersionRequired { get; set; }

    }

    /// <summary>
    /// Shape of one element of the JSON chip-list array: a chip id with its version pairs.
    /// </summary>
    public class MLChipVersions
    {
        public int ChipId { get; set; }

        public MLChipReqVersion[] ChipVersions { get; set; }

    }

    public static class MLChipVersionsManager
    {
        /// <summary>
        /// 键为芯片类型ID,值为芯片对应版本与ML版本对应List项
        /// </summary>
        public static System.Collections.Generic.IDictionary<int, System.Collections.Generic.List<MLChipReqVersion>> AllChipReqVersions
        {
            // Returns the live map itself, so changes made by callers affect every later lookup.
            get => _ChipVersionsMap;
        }

        /// <summary>
        /// Resolved from ChipDomainShellServices on every access.
        /// </summary>
        public static ChipDomainVersionsManager CDVersMgr { get => ChipDomainShellServices.VersionsManager; }

        private static readonly Dictionary<int, List<MLChipReqVersion>> _ChipVersionsMap = new Dictionary<int, List<MLChipReqVersion>>();//键为芯片类型ID,值为芯片对应版本与ML版本对应List项

        private static readonly List<string> _ChipMLVersionsList = new List<string>();

        /// <summary>
        /// 获取所有的芯片版本信息
        /// </summary>
        public static void LoadMLChipList()
        {
            // Only the version map is cleared here. If either file is missing, the method returns
            // with that map empty and the name map still holding whatever the previous load put
            // there.
            _ChipVersionsMap.Clear();
            if (!File.Exists(Define.ChipMLChipListFileName))
            {
                return;
            }

            string json = File.ReadAllText(Define.ChipMLChipListFileName);

            if (!File.Exists(Define.ChipMLChipIgnoreListFileName))
            {
                return;
            }

            // Each line is read as hexadecimal, so "1A" becomes id 26. The ignore file must exist,
            // even if empty, for any chip to load.
            int[] ignoreIds = File.ReadAllLines(Define.ChipMLChipIgnoreListFileName).Select(x => Convert.ToInt32(x, 16)).ToArray();

            MLChipVersions[] chipVers = JsonConvert.DeserializeObject<MLChipVersions[]>(json);

            foreach (MLChipVersions mLChipVersions in chipVers)
            {
                if (ignoreIds.Contains(mLChipVersions.ChipId))
                {
                    continue;
                }

                // A ChipId that appears twice in the JSON throws ArgumentException from Add. The
                // version array is copied into a new list.
                _ChipVersionsMap.Add(mLChipVersions.ChipId, new List<MLChipReqVersion>(mLChipVersions.ChipVersions));
            }

            // The name map is rebuilt from both sources. An id present in both makes the second
            // Add throw.
            _ChipsNameMap.Clear();
            IDictionary<int, string> allChipsNameMap = ChipDomainShellServices.DataAccessor.GetAllChipNameMap();

            foreach (var item in allChipsNameMap)
            {
                _ChipsNameMap.Add(item.Key, item.Value);
            }

            foreach (var item in ChipDomainChipGroups.ExChipNameMap)
            {
                _ChipsNameMap.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// 获取所有由规则芯片文件确定的可用芯片列表ID
        /// </summary>
        public static IEnumerable<int> GetAllVaildChipId() => _ChipVersionsMap.Keys;

        /// <summary>
        /// Exact, case-sensitive match against the lines loaded by LoadMLVersionList.
        /// </summary>
        public static bool IsMLVersionExist(string mlVersion) => _ChipMLVersionsList.Contains(mlVersion);

        public static void LoadMLVersionList()
        {
            _ChipMLVersionsList.Clear();
            if (!File.Exists(Define.ChipMLVersionsFileName))
            {
                return;
            }

            string[] lines = File.ReadAllLines(Define.ChipMLVersionsFileName);

            // Lines are trimmed, so surrounding spaces in the file do not prevent a match. A blank
            // line becomes an empty entry.
            foreach (string item in lines.Select(x => x.Trim()))
            {
                _ChipMLVersionsList.Add(item);
            }
        }

        public static string GetChipName(int chipId)
        {
            // Ids that are not in the loaded name map fall back to "Unknown Chip".
            if (_ChipsNameMap.ContainsKey(chipId)) return _ChipsNameMap[chipId];

            return "Unknown Chip";
        }

        #region Chip Domain

        private static readonly IDictionary<int, string> _ChipsNameMap = new Dictionary<int, string>();

        public static string GetCloudChipName(int chipId) => ChipDomainShellServices.Cloud.GetCloudChipName(chipId);

        /// <summary>
        /// 导入本地芯片固件
        /// </summary>
        /// <param name="binFileName">芯片固件文件名称</param>
        /// <param name="chipHeader">芯片固件头结构体</param>
        /// <returns>bool</returns>
        public static bool ImportChipBin(string binFileName, out ChipHeader chipHeader) => MLChipVersionsManager.CDVersMgr.ImportChipBin(binFileName, out chipHeader);

        /// <summary>
        /// 从DB中获取指定芯片名称和版本的固件数据并下载到指定路径
        /// </summary>
        /// <param name="chipName">The name of chip.</param>
        /// <param name="chipVersion">The version of chip.</param>
        /// <param name="downloadFileName">下载完成后固件绝对路径名</param>
        /// <param name="header">下载芯片文件的文件头信息</param>
        /// <returns>如果下载成功，返回true；否则返回false</returns>
        public static bool DownloadChipBin(string chipName, string chipVersion, out string downloadFileName, out ChipHeader header)
        {
            // The out values are set before the call, so a failed download leaves the caller with
            // this placeholder name and a null header.
            downloadFileName = "invaild fileName";
            header = null;
            if (MLChipVersionsManager.CDVersMgr.DownloadChipPackageFromCloud(chipName, chipVersion, out ChipHeader hd))
            {
                header = hd;
                // The header name has '/' replaced by '&' and is joined by plain concatenation, so
                // "A/B" gives the folder string followed by "A&B.bin". The folder string must
                // already end with its separator.
                downloadFileName = Define.ChipPackagesFolder + hd.Name.Replace('/', '&') + ".bin";
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
