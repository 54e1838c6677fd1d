/*
 * Locates update packages for the hardware upgrade UI and keeps the outcome in shared static
 * state. MatchingImgProgramPath walks the folder tree under a chosen folder for a file whose path
 * contains "img". MatchingChipProgramPath does one of two things: it picks a package from the
 * group config by the chip code that LoadMatchingChip reads from ChipID.cfg, or it searches
 * subfolders for a hardware config that yields a file list. Both use getFilesPath, which lists
 * directories rather than files. Results live in the static fields and properties, so callers read
 * MatchingImgPath, MatchingChipPath and the flags after a call, and each call overwrites earlier
 * values.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using SyveTra.FloorTileScreen.Common;
    using SyveTra.GigabitSystem.Common.ChipData;
    using SyveTra.GigabitSystem.HardwareUpdate;
    using SyveTra.GigabitSystem.Log;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Matching chip model
    /// </summary>
    public static class MatchingChipModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether matching v image program
        /// </summary>
        public static bool IsMatchingChipProgram = false;
        /// <summary>
        /// Gets or sets MatchingChipName value.
        /// </summary>
        public static string MatchingChipName;

        /// <summary>
        /// Gets or sets MatchingChipPath value.
        /// </summary>
        public static string MatchingChipPath;

        /// <summary>
        /// Gets or sets ImgPath value.
        /// </summary>
        public static string MatchingImgPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether img file
        /// </summary>
        public static bool IsImgFile { get; set; } = false;

        /// <summary>
        /// Gets or sets a value indicating whether all matching path
        /// </summary>
        public static bool IsAllMatchingPath = false;
        /// <summary>
        /// Every hardware config read in MatchingChipProgramPath deserializes into this object by
        /// ref. It is shared by all calls, so it holds whichever package was read last.
        /// </summary>
        private static DataPackage dataPack = new DataPackage();

        /// <summary>
        /// 匹配Img路径
        /// </summary>
        /// <param name="selectedPath">选择路径</param>
        /// <returns>Flag</returns>
        public static bool MatchingImgProgramPath(string selectedPath)
        {
            // MatchingImgPath starts as the chosen folder and keeps that value when nothing
            // matches or an exception is caught.
            MatchingImgPath = selectedPath;
            IsImgFile = false;
            try
            {
                List<string> imgPathList = getFilesPath(selectedPath);
                for (int j = 0; j < imgPathList.Count; j++)
                {
                    DirectoryInfo di = new DirectoryInfo(imgPathList[j]);
                    FileInfo[] dri = di.GetFiles();
                    foreach (var item in dri)
                    {
                        // This is a case-sensitive substring test on the full path, so a folder
                        // name containing the text also matches. Directories are checked in
                        // getFilesPath order, and the first hit wins.
                        if (item.FullName.Contains("img"))
                        {
                            IsImgFile = true;
                            // The matching directory, not the file, becomes MatchingImgPath.
                            MatchingImgPath = imgPathList[j];
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"MatchingChipModel >> MatchingImgProgramPath: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 匹配硬件升级路径
        /// </summary>
        /// <param name="selectedPath">选择路径</param>
        /// <param name="_fileInfoList">文件信息列表</param>
        /// <returns>Flag</returns>
        public static bool MatchingChipProgramPath(string selectedPath, out List<HWFileInfo> _fileInfoList)
        {
            // _fileInfoList, MatchingChipPath and IsAllMatchingPath are reset before either
            // branch. IsMatchingChipProgram is cleared only in the branch without a group config.
            _fileInfoList = new List<HWFileInfo>();
            MatchingChipPath = selectedPath;
            IsAllMatchingPath = false;
            // With a group config in the chosen folder, the package is picked by chip code;
            // otherwise the folder tree is searched for hardware config files.
            var nodePath = selectedPath + "\\" + GroupPackConfigName;

            List<MatchResult> matchResults = new List<MatchResult>();
            if (File.Exists(nodePath))
            {
                // A file that cannot be read or parsed, or whose entries lack a key or hold a
                // code that is not hex, is logged and reported as false.
                try
                {
                    // The .ini file is parsed as JSON. A ScannerConfig array is read whose entries
                    // carry PackagePath and a ChipSupports array of ChipCode/ChipType pairs; a
                    // missing ScannerConfig leaves no results, which ends in false.
                    var json = (JToken)Newtonsoft.Json.JsonConvert.DeserializeObject(File.ReadAllText(nodePath, Encoding.UTF8));
                    dynamic config = json?.ToObject<object>();
                    if (config == null)
                    {
                        SystemLogCtrl.Error("ini文件异常");
                        return false;
                    }
                    JObject[] scannerConfig = (config?.ScannerConfig as JToken)?.ToObject<JObject[]>();
                    if (scannerConfig != null)
                    {
                        foreach (var item in scannerConfig.Select(x => x.Properties().ToDictionary(k => k.Name)))
                        {
                            var support = item["ChipSupports"].Value.Cast<JToken>().Select(x => x.ToObject<JObject>());
                            if (support.Count() > 0)
                            {
                                // Codes are hex strings, so ChipCode "1A" becomes 26. Each result
                                // pairs the entry's PackagePath with all of its (code, type)
                                // pairs, and an entry with an empty ChipSupports adds nothing.
                                matchResults.AddRange(support.Select(x => new MatchResult()
                                {
                                    PackagePath = (string)item["PackagePath"].Value,
                                    ChipTuples = item["ChipSupports"].Value.ToObject<JObject[]>().Select(k => new Tuple<int, int>(Convert.ToInt32((string)k.Property("ChipCode").Value, 16), Convert.ToInt32((string)k.Property("ChipType").Value, 16))).ToList()
                                }));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    return false;
                }

                string path = string.Empty;
                // Results are searched from the last backwards, so a later config entry wins over
                // an earlier one. A result matches when any pair has type 0 and a code equal to
                // what LoadMatchingChip reads; if ChipID.cfg gives 26, the pair (26, 0) matches
                // but (26, 1) does not.
                for (int i = matchResults.Count - 1; i >= 0; i--)
                {
                    var item = matchResults[i];
                    path = item.ChipTuples.Where(tuple => tuple.Item2 == 0 && tuple.Item1 == LoadMatchingChip(MatchingFileNamePath)).Count() > 0 ? matchResults[i].PackagePath : String.Empty;
                    if (!string.IsNullOrEmpty(path))
                    {
                        break;
                    }
                }
                // This returns false once every entry has failed, or when the list is empty.
                if (string.IsNullOrEmpty(path))
                {
                    return false;
                }
                // On success MatchingChipPath becomes the package path from the config, replacing
                // the chosen folder.
                MatchingChipPath = path;
                IsMatchingChipProgram = true;
            }
            else
            {
                try
                {
                    IsMatchingChipProgram = false;
                    // A hardware config directly in the chosen folder counts as success, with an
                    // empty file list.
                    if (File.Exists(HardwareFileHandle.GetHardwareConfigFilePath(selectedPath)))
                    {
                        return true;
                    }

                    List<string> filePath = new List<string>();  // 匹配路径
                    DirectoryInfo di = new DirectoryInfo(selectedPath);
                    var dri = di.GetDirectories();
                    foreach (var item in dri)
                    {
                        filePath.Add(selectedPath + "\\" + item.Name);
                    }

                    // A folder without subfolders also returns true with nothing matched.
                    if (filePath.Count == 0)
                    {
                        return true;
                    }
                    // With one subfolder the whole tree under the chosen folder is searched. The
                    // first directory whose hardware config deserializes and yields a file list
                    // sets IsAllMatchingPath, MatchingChipPath and IsMatchingChipProgram.
                    if (filePath.Count == 1)
                    {
                        List<string> filesPath = new List<string>();
                        filesPath = getFilesPath(selectedPath);
                        for (int i = 0; i < filesPath.Count; i++)
                        {
                            if (HardwareFileHandle.ParamDeSerializedXmlFromFile<DataPackage>(HardwareFileHandle.GetHardwareConfigFilePath(filesPath[i]), ref dataPack))
                            {
                                if (CommonMethod.GetFileInfoListFromDataPack(dataPack, out _fileInfoList))
                                {
                                    IsAllMatchingPath = true;
                                    MatchingChipPath = filesPath[i];
                                    IsMatchingChipProgram = true;
                                    return true;
                                }
                            }
                        }
                    }
                    else if (filePath.Count > 1)
                    {
                        // With several subfolders each one's tree is searched in turn. The first
                        // directory yielding a file list is stored in MatchingChipPath and its
                        // list is handed back through _fileInfoList, while the method returns
                        // false and sets no flag.
                        for (int i = 0; i < filePath.Count; i++)
                        {
                            List<string> filesPath = new List<string>();
                            filesPath = getFilesPath(filePath[i]);
                            for (int j = 0; j < filesPath.Count; j++)
                            {
                                if (HardwareFileHandle.ParamDeSerializedXmlFromFile<DataPackage>(HardwareFileHandle.GetHardwareConfigFilePath(filesPath[j]), ref dataPack))
                                {
                                    if (CommonMethod.GetFileInfoListFromDataPack(dataPack, out _fileInfoList))
                                    {
                                        MatchingChipPath = filesPath[j];
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    return false;
                }
            }
            // This is reached after a group-config match, or when no directory searched yields a
            // file list.
            return true;
        }

        /// <summary>
        /// ChipID.cfg in the application base directory, which is the file passed to
        /// LoadMatchingChip when matching by chip code.
        /// </summary>
        private static string MatchingFileNamePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChipID.cfg");

        /// <summary>
        /// Name of the group config looked for directly in the chosen folder.
        /// </summary>
        private static string GroupPackConfigName = "GroupPackConfig.ini";

        /// <summary>
        /// 读取匹配芯片类型
        /// </summary>
        public static int LoadMatchingChip(string fileNamePath)
        {
            string sec = "ChipID";
            var iniFile = new ConfigIni(65535);
            // When ChipID.cfg is absent, 0 is returned and MatchingChipName keeps its previous
            // value.
            if (!File.Exists(MatchingFileNamePath))
            {
                return 0;
            }

            // A missing ChipID section gives an empty sequence rather than null.
            var item = iniFile.GetSections(fileNamePath).FirstOrDefault(x => x.Name == sec)?.Items ?? Enumerable.Empty<ConfigIni.Item>();
            if (item != null)
            {
                // The section must hold exactly one item, keyed MatchingChip, whose value is JSON
                // deserialized into MatchingChip. Its ChipType is returned and its ChipName is
                // stored in MatchingChipName.
                if (item.Count() == 1)
                {
                    var chipType = JsonConvert.DeserializeObject(item.FirstOrDefault(x => x.Key == "MatchingChip")?.Value ?? string.Empty, new MatchingChip().GetType()) as MatchingChip;
                    if (chipType != null)
                    {
                        var type = chipType.ChipType;
                        MatchingChipName = chipType.ChipName;
                        return type;
                    }
                }
            }

            // Any other content sets MatchingChipName to a fixed error text and returns 0, the
            // same value as a missing file.
            MatchingChipName = "获取异常";
            return 0;
        }

        /// <summary>
        /// Returns directories, not files, depth-first: each subfolder's descendants come before
        /// the subfolders themselves, and pathName is always last. A directory can appear more than
        /// once; for a root with one empty subfolder B, the result is [B, B, root].
        /// </summary>
        private static List<string> getFilesPath(string pathName)
        {
            List<string> stock = new List<string>();
            string[] DirPaths = Directory.GetDirectories(pathName);
            foreach (string DirPath in DirPaths)//递归读取子目录。     
            {
                stock.AddRange(getFilesPath(DirPath));//在递归函数中调用自身    
            }

            stock.AddRange(DirPaths);//获取当前目录下的子目录,添加到stock里.
            stock.AddRange(new string[] { pathName });
            return stock;
        }
        /// <summary>
        /// One candidate package from the group config: its path and the (ChipCode, ChipType) pairs
        /// it supports, as integers.
        /// </summary>
        internal struct MatchResult
        {
            public string PackagePath
            {
                get;
                set;
            }
            public IEnumerable<Tuple<int, int>> ChipTuples { get; set; }
        }
    }
}
