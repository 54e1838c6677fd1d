/*
 * Decides which folder under a chosen directory holds the upgrade package to use, and records that
 * choice in static properties that other code reads afterwards. When the folder has a
 * GroupPackConfig.ini, its JSON ScannerConfig list becomes package paths paired with (chip code,
 * chip type) tuples, and the chip value read from ChipID.cfg beside the program picks a package.
 * Without that file, the folder itself, or its subfolders searched recursively, are probed for a
 * hardware config that deserializes into a package with files.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyveTra.FloorTileScreen.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipData;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// All state is static, so one call's results stay visible until the next call changes them;
    /// each return of MatchingChipProgramPath has to be read together with the MatchingChipPath,
    /// IsMatchingChipProgram and IsAllMatchingPath values it leaves behind.
    /// </summary>
    public static class MatchingChipModel
    {
        /// <summary>
        /// 升级包数据
        /// </summary>
        private static DataPackage dataPack = new DataPackage();
        /// <summary>
        /// 是否需序切换
        /// </summary>
        public static bool IsMatchingChipProgram { get; set; }

        /// <summary>
        /// 芯片类名称
        /// </summary>
        public static string MatchingChipName { get; set; }

        /// <summary>
        /// 序切换芯片路径
        /// </summary>
        public static string MatchingChipPath { get; set; }

        /// <summary>
        /// 所有芯片路径
        /// </summary>
        public static bool IsAllMatchingPath { get; set; }

        /// <summary>
        /// 芯片类配置文件默认路径
        /// </summary>
        private static string MatchingFileNamePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChipID.cfg"); //序列切换类型文件路径

     
        /// <summary>
        /// 芯片类拿取类型文件名
        /// </summary>
        private static string GroupPackConfigName = "GroupPackConfig.ini";

        /// <summary>
        /// 芯片获取远匹配结果
        /// </summary>
        internal struct MatchResult
        {
            /// <summary>
            /// 芯片包路径
            /// </summary>
            public string PackagePath { get; set; }
            /// <summary>
            /// 芯片包内拿取类型元祖
            /// </summary>
            public IEnumerable<Tuple<int, int>> ChipTuples { get; set; }
        }

        /// <summary>
        /// 判断升级目标路径是匹配的芯片包
        /// </summary>
        /// <param name="openFolder"></param>
        /// <param name="_fileInfoList"></param>
        /// <returns></returns>
        public static bool MatchingChipProgramPath(FolderBrowserDialog openFolder, out List<HWFileInfo> _fileInfoList)
        {
          

            // 初始化芯片类消息拿去类型文件列表列表
            _fileInfoList = new List<HWFileInfo>();
            // 目标芯片类文件升级打开芯片类匹配模式
            if (openFolder == null)
            {
                // The out list is already empty here, so a null dialog gives false with no static
                // property changed.
                return false;
            }
            // Set before any check, so every later return that does not overwrite it leaves the
            // selected folder as the path.
            MatchingChipPath = openFolder.SelectedPath;   //赋值芯片类升级路径
            IsAllMatchingPath = false; //设置芯片类未全部匹配
            string tempPath = Path.Combine(openFolder.SelectedPath, GroupPackConfigName);//获取文件Group配置文件路径
            // 通过匹配文件和匹配成功组芯片类包信息序列
            List<MatchResult> results = new List<MatchResult>();

            #region 判断芯片类型列表

            // 判断是否存在分组配置文件-存在则解析后进行匹配
            if (File.Exists(tempPath))
            {
                // 存在分组配置文件
                try
                {
                    // When this chain yields null, ParseProgramFile adds nothing and the search
                    // below returns false; malformed JSON throws and is caught below.
                    JObject[] deserializeObject = (((JToken)JsonConvert.DeserializeObject(File.ReadAllText(tempPath, Encoding.UTF8))).ToObject<dynamic>()?.ScannerConfig as JToken)?.ToObject<JObject[]>(); //拿到Group下的配置包列表-基本信息包

                    // 解析分组中的升级芯片类型列表
                    ParseProgramFile(results, deserializeObject);
                }
                catch (Exception ex)
                {
                    // Errors from reading the file, parsing the JSON or parsing hex inside
                    // ParseProgramFile all end here with false.
                    SystemLogCtrl.Error(ex.ToString());
                    return false;
                }

                // 芯片切换路径
                string path = string.Empty;

                // 芯片序切换步骤

                //  寻找满足要求的芯片序切换升级包

                // 匹配可用的path，且下标从长度-1开始，直到0结束
                for (int i = results.Count - 1; i >= 0; i--)
                {
                    // A pair counts only if its type is 0 and its code equals what
                    // LoadMatchingChip returns, and ChipID.cfg is read again for each pair tested.
                    // With ChipID.cfg giving 26, (26, 0) matches and (26, 1) does not; if
                    // ChipID.cfg is absent the value is 0, so only (0, 0) can match.
                    path = results[i].ChipTuples.Where(item => item.Item2 == 0 && item.Item1 == LoadMatchingChip(MatchingFileNamePath)).Count() > 0 ? results[i].PackagePath : string.Empty;
                    if (!string.IsNullOrEmpty(path))
                    {
                        break;
                    }
                }
                // Results are scanned from last to first; once every entry has been tried
                // without a match, or when there is none, the method returns false.
                if (string.IsNullOrEmpty(path)) //未寻找到匹配的芯片包
                {
                    return false;
                }

                // 对应芯片的路径
                MatchingChipPath = path;
                // In this branch the out list stays empty on success, and the caller gets the
                // package through MatchingChipPath.
                IsMatchingChipProgram = true;

            }
            else
            {
                // 不存在分组配置文件
                try
                {
                    IsMatchingChipProgram = false;
                    // 非芯片切换文件目录情况
                    if (File.Exists(HardwareFileHandle.GetHardwareConfigFilePath(openFolder.SelectedPath)))
                    {
                        // The selected folder itself holds a package config, so it is used as it
                        // is, with MatchingChipPath already pointing at it.
                        return true; // 升级目标路径下还有升级配置文件
                    }
                    List<string> filesPath = new List<string>();
                    DirectoryInfo directory = new DirectoryInfo(openFolder.SelectedPath);

                    // 文件夹下继续读取文件夹
                    foreach (DirectoryInfo dir in directory.GetDirectories()) //读取绝对路径下文件夹
                    {
                        filesPath.Add(openFolder.SelectedPath + "\\" + dir.Name); //拿到每一个芯片的绝对路径
                    }

                    #region 判断芯片文件目录列表是否为空和为空情况
                    // 没有芯片文件湖动情况
                    if (filesPath.Count == 0)
                    {
                        // No subfolders and no config: true is returned although no package was
                        // found, and the out list stays empty.
                        return true;
                    }
                    else if (filesPath.Count == 1)
                    {
                        // 存在唯一芯片文件目录
                        List<string> arr = getFilesPath(openFolder.SelectedPath);
                        // getFilesPath lists descendants before their parents and puts the
                        // selected folder last, so the deepest folder holding a usable package
                        // wins.
                        for (int i = 0; i < arr.Count; i++)
                        {
                            // dataPack is passed by ref and reused, so it holds whatever the last
                            // probe loaded. A failed GetFileInfoListFromDataPack sets the out list
                            // to null, so after an unmatched search the caller can receive null
                            // instead of an empty list.
                            if ((HardwareFileHandle.ParamDeSerializedXmlFromFile(HardwareFileHandle.GetHardwareConfigFilePath(arr[i]), ref dataPack))
                                && (CommonMethod.GetFileInfoListFromDataPack(dataPack, out _fileInfoList)))
                            {

                                // Only this case marks the match as complete.
                                IsAllMatchingPath = true;
                                MatchingChipPath = arr[i];
                                IsMatchingChipProgram = true;
                                return true;
                            }
                        }
                    }
                    else if (filesPath.Count > 1)
                    {
                        #region 存在多个芯片文件目录
                        // Subfolders are taken in the order GetDirectories returns them, each
                        // searched deepest-first, and the first usable package ends the search.
                        for (int j = 0; j < filesPath.Count; j++)
                        {
                            List<string> arr = getFilesPath(filesPath[j]); //获取文件子目录
                            for (int k = 0; k < arr.Count; k++)
                            {
                                if ((HardwareFileHandle.ParamDeSerializedXmlFromFile(HardwareFileHandle.GetHardwareConfigFilePath(arr[k]), ref dataPack))
                                    && (CommonMethod.GetFileInfoListFromDataPack(dataPack, out _fileInfoList)))
                                {
                                    MatchingChipPath = arr[k];
                                    // A usable package is reported here with false while
                                    // IsMatchingChipProgram stays false, so callers must read
                                    // MatchingChipPath and the out list, not just the return
                                    // value.
                                    return false;   //序切换方式 目标路径下有多个子目录下的升级文件
                                }
                                continue;
                            }
                            continue;
                        }
                        #endregion
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    return false;
                }
            }
            #endregion

            // Reached after a grouped match, or when no subfolder package was found; in the second
            // case true comes back with the selected folder as the path.
            return true;
        }

        /// <summary>
        /// 拿到相应芯片类对应的类型分类键
        /// </summary>
        /// <param name="targets"></param>
        /// <returns></returns>
        private static void ParseProgramFile(List<MatchResult> results, JObject[] targets)
        {
            // 判断目标升级文件
            if (targets != null)
            {
                // 遍历芯片信息列表
                foreach (Dictionary<string, JProperty> item in (from x in targets select x.Properties().ToDictionary(k => k.Name)))
                {
                    // An entry without ChipSupports throws KeyNotFoundException, which the
                    // caller's try turns into a false result.
                    IEnumerable<JObject> chipsSupports = from JToken x in item["ChipSupports"].Value.Cast<JToken>() select x.ToObject<JObject>();

                    // 利用元祖判断芯片类型是否匹配
                    if (chipsSupports.Any() && chipsSupports.Count() > 0)
                    {
                        // One MatchResult is added per ChipSupports element, each holding the
                        // package's full pair list, so a package with three supports appears three
                        // times with equal content. ToList makes the parsing run at once.
                        results.AddRange(from JObject x in chipsSupports
                                         select new MatchResult
                                         {
                                             // ChipCode and ChipType are hex strings, parsed here so
                                             // that a bad entry fails inside the caller's try. Example:
                                             // "1A" becomes 26, and "0" becomes type 0, which is
                                             // the only type the search accepts.
                                             PackagePath = (string)item["PackagePath"].Value,
                                             ChipTuples = (from JObject k in item["ChipSupports"].Value.ToObject<JObject[]>() select new
                                                 Tuple<int, int>(Convert.ToInt32((string)k.Property("ChipCode").Value, 16),Convert.ToInt32((string)k.Property("ChipType").Value,16))).ToList()});
                    }
                }
            }

        }
        /// <summary>
        /// 获取目标升级文件中的芯片类型
        /// </summary>
        /// <param name="fileNamePath"></param>
        /// <returns></returns>
        public static int LoadMatchingChip(string fileNamePath)
        {
            string section = "ChipID";
            ConfigIni configIni = new ConfigIni(0xffff);
            // Existence is checked on the static ChipID.cfg path, which is also the only argument
            // this code passes. A missing file returns 0 without touching MatchingChipName.
            if (!File.Exists(MatchingFileNamePath))
            {
                return 0;
            }

            // A missing ChipID section gives an empty sequence, never null, and falls through to
            // the error result.
            IEnumerable<ConfigIni.Item> items = configIni.GetSections(fileNamePath).FirstOrDefault(x => x.Name == section)?.Items ?? Enumerable.Empty<ConfigIni.Item>();
            // The ChipID section must hold exactly one item, and its key must be "MatchingChip"
            // with a value, otherwise the error name is set and 0 is returned.
            if (items != null && items.Count() == 1)
            {
                MatchingChip chip = (MatchingChip)JsonConvert.DeserializeObject(items.FirstOrDefault(item => item.Key == "MatchingChip")?.Value ?? string.Empty, new MatchingChip().GetType());
                if (chip != null)
                {
                    int type = chip.ChipType;
                    // The name is stored only on success; every failure after the file check
                    // writes the fixed error text instead.
                    MatchingChipName = chip.ChipName;
                    return type;
                }
            }
            // 处理错误状态
            MatchingChipName = "获取异常";
            // Every failure returns 0, so the search above treats a failure as chip code 0.
            return 0;
        }
  
        /// <summary>
        /// 获取对应的路径的子目录
        /// </summary>
        /// <param name="pathName">路劲名称</param>
        /// <returns></returns>
        private static List<string> getFilesPath(string pathName)
        {
            // Builds the list recursively: for folder S with child A and grandchild B it returns
            // [B, B, A, A, S], so each subfolder appears twice, children come before parents and
            // the argument comes last. Directory access errors pass up to the caller.
            List<string> list = new List<string>();
            string[] dirctory = Directory.GetDirectories(pathName);
            foreach (string item in dirctory)
            {
                list.AddRange(getFilesPath(item));
            }
            list.AddRange(dirctory);//存目录
            list.AddRange(new string[] { pathName });//存本身
            return list;
        }
    }


}
