/*
 * Reads version data from LCTDictionary.xml files and finds ScanBoard firmware in a directory
 * tree. SearchLCTDictionaryFiles walks the tree and passes each matching file to
 * ParseLCTDictionary. ParseLCTDictionary reads the VersionInfo child values through GetNodeValue
 * and assigns a single firmware type with DetermineFirmwareType. The three Find methods each run a
 * fresh search, group the records by Name and take the first ScanBoardMCU and first ScanBoardFPGA
 * record in each group. All members are static and share no state. Failures are logged through
 * SystemLogCtrl.Error and come back as null or as an empty or partly filled list, not as
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// LCTDictionary.xml文件解析工具类
    /// </summary>
    public class LCTDictionaryParser
    {
        /// <summary>
        /// LCTDictionary.xml文件信息结构
        /// </summary>
        public class LCTDictionaryInfo
        {
            /// <summary>
            /// xml文件路径
            /// </summary>
            public string FilePath { get; set; }
            
            /// <summary>
            /// xml文件同目录中的升级程序路径
            /// </summary>
            public string FolderPath { get; set; }
            
            /// <summary>
            /// LCTDictionary.xml文件名称
            /// </summary>
            public string Name { get; set; }
            
            /// <summary>
            /// 固件类型：SenderMCU, SenderFPGA, ScanBoardMCU, ScanBoardFPGA
            /// </summary>
            public FirmwareType Type { get; set; }
            
            /// <summary>
            /// 发送卡MCU版本号
            /// </summary>
            public string SenderMCU { get; set; }
            
            /// <summary>
            /// 发送卡FPGA版本号
            /// </summary>
            public string SenderFPGA { get; set; }
            
            /// <summary>
            /// 收发卡MCU版本号
            /// </summary>
            public string ScanBoardMCU { get; set; }
            
            /// <summary>
            /// 收发卡FPGA版本号
            /// </summary>
            public string ScanBoardFPGA { get; set; }
        }

        /// <summary>
        /// 固件类型枚举
        /// </summary>
        public enum FirmwareType
        {
            /// <summary>
            /// 未知类型
            /// </summary>
            Unknown,
            
            /// <summary>
            /// 发送卡MCU固件
            /// </summary>
            SenderMCU,
            
            /// <summary>
            /// 发送卡FPGA固件
            /// </summary>
            SenderFPGA,
            
            /// <summary>
            /// 收发卡MCU固件
            /// </summary>
            ScanBoardMCU,
            
            /// <summary>
            /// 收发卡FPGA固件
            /// </summary>
            ScanBoardFPGA
        }

        /// <summary>
        /// 解析LCTDictionary.xml文件
        /// </summary>
        /// <param name="xmlFilePath">LCTDictionary.xml文件路径</param>
        /// <returns>解析结果，失败返回null</returns>
        public static LCTDictionaryInfo ParseLCTDictionary(string xmlFilePath)
        {
            // Any exception here, such as malformed XML or a file that cannot be read, is caught
            // below, logged, and turned into a null result.
            try
            {
                if (!File.Exists(xmlFilePath))
                {
                    SystemLogCtrl.Error("LCTDictionaryParser >> ParseLCTDictionary: 文件不存在 - " + xmlFilePath);
                    return null;
                }

                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources such as DTDs or external entities are not
                // fetched while the document loads.
                doc.XmlResolver = null;
                doc.Load(xmlFilePath);

                LCTDictionaryInfo info = new LCTDictionaryInfo
                {
                    FilePath = xmlFilePath,
                    FolderPath = Path.GetDirectoryName(xmlFilePath)
                };

                // 读取VersionInfo节点
                XmlNode versionInfoNode = doc.SelectSingleNode("//VersionInfo");
                // "//VersionInfo" matches the first VersionInfo element at any depth. A file
                // without one gives null, so the directory search skips it.
                if (versionInfoNode == null)
                {
                    SystemLogCtrl.Error("LCTDictionaryParser >> ParseLCTDictionary: 未找到VersionInfo节点 - " + xmlFilePath);
                    return null;
                }

                // 读取名称
                info.Name = GetNodeValue(versionInfoNode, "Name");
                
                // 读取各种版本信息
                info.SenderMCU = GetNodeValue(versionInfoNode, "SenderMCU");
                // A missing child element becomes an empty string through GetNodeValue, so none of
                // these fields is ever null after parsing.
                info.SenderFPGA = GetNodeValue(versionInfoNode, "SenderFPGA");
                info.ScanBoardMCU = GetNodeValue(versionInfoNode, "ScanBoardMCU");
                info.ScanBoardFPGA = GetNodeValue(versionInfoNode, "ScanBoardFPGA");

                // 根据节点内容确定固件类型
                info.Type = DetermineFirmwareType(info);

                // Name can still be empty here. The Find methods leave such records out of their
                // grouping.
                return info;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("LCTDictionaryParser >> ParseLCTDictionary: 解析XML文件失败 - " + xmlFilePath + ", 错误: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取XML节点值（去除前后空格）
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="nodeName">节点名称</param>
        /// <returns>节点值，不存在返回空字符串</returns>
        private static string GetNodeValue(XmlNode parentNode, string nodeName)
        {
            // A bare name in the XPath matches only direct child elements of parentNode, and only
            // the first one is returned.
            XmlNode node = parentNode.SelectSingleNode(nodeName);
            // Trimming makes a value like "  1.2 " become "1.2", and a whitespace-only value
            // becomes empty. A missing node also yields "".
            return node?.InnerText?.Trim() ?? string.Empty;
        }

        /// <summary>
        /// 根据版本信息确定固件类型
        /// </summary>
        /// <param name="info">LCTDictionary信息</param>
        /// <returns>固件类型</returns>
        private static FirmwareType DetermineFirmwareType(LCTDictionaryInfo info)
        {
            // 按优先级确定类型
            if (!string.IsNullOrEmpty(info.SenderMCU)) return FirmwareType.SenderMCU;
            // The checks run in a fixed priority, so exactly one type wins. A file with both
            // SenderMCU and ScanBoardFPGA values is typed SenderMCU. A ScanBoard type is chosen
            // only when both Sender fields are empty.
            if (!string.IsNullOrEmpty(info.SenderFPGA)) return FirmwareType.SenderFPGA;
            if (!string.IsNullOrEmpty(info.ScanBoardMCU)) return FirmwareType.ScanBoardMCU;
            if (!string.IsNullOrEmpty(info.ScanBoardFPGA)) return FirmwareType.ScanBoardFPGA;
            // Reached when all four version values are empty after trimming.
            return FirmwareType.Unknown;
        }

        /// <summary>
        /// 递归搜索目录中的LCTDictionary.xml文件
        /// </summary>
        /// <param name="rootPath">搜索根目录</param>
        /// <returns>找到的LCTDictionary文件列表</returns>
        public static List<LCTDictionaryInfo> SearchLCTDictionaryFiles(string rootPath)
        {
            // This list is returned on every path, so callers get an empty list, never null.
            List<LCTDictionaryInfo> result = new List<LCTDictionaryInfo>();

            try
            {
                if (!Directory.Exists(rootPath))
                {
                    SystemLogCtrl.Error("LCTDictionaryParser >> SearchLCTDictionaryFiles: 目录不存在 - " + rootPath);
                    // A root that does not exist gives an empty list after logging.
                    return result;
                }

                // Results are appended depth-first. A directory's own file comes before the files
                // of its subdirectories.
                SearchLCTDictionaryFilesRecursive(rootPath, result);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("LCTDictionaryParser >> SearchLCTDictionaryFiles: 搜索文件失败 - " + rootPath + ", 错误: " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 递归搜索LCTDictionary.xml文件的内部实现
        /// </summary>
        /// <param name="directory">当前搜索目录</param>
        /// <param name="result">搜索结果列表</param>
        private static void SearchLCTDictionaryFilesRecursive(string directory, List<LCTDictionaryInfo> result)
        {
            try
            {
                // 搜索当前目录中的LCTDictionary.xml文件
                string[] files = Directory.GetFiles(directory, "LCTDictionary.xml", SearchOption.TopDirectoryOnly);
                // Files that fail to parse return null and are skipped, so one bad file does not
                // stop the search.
                foreach (string file in files)
                {
                    LCTDictionaryInfo info = ParseLCTDictionary(file);
                    if (info != null)
                    {
                        result.Add(info);
                    }
                }

                // 递归搜索子目录
                string[] subDirectories = Directory.GetDirectories(directory);
                // Each subdirectory call catches its own errors. A failing subdirectory, for
                // example one that denies access, is logged and skipped, and its siblings are
                // still searched.
                foreach (string subDirectory in subDirectories)
                {
                    SearchLCTDictionaryFilesRecursive(subDirectory, result);
                }
            }
            catch (Exception ex)
            {
                // Only the rest of this directory is abandoned. Records already added to result
                // stay in the list.
                SystemLogCtrl.Error("LCTDictionaryParser >> SearchLCTDictionaryFilesRecursive: 搜索目录失败 - " + directory + ", 错误: " + ex.Message);
            }
        }

        /// <summary>
        /// 查找包含指定固件类型的目录（用于ScanBoard固件处理）
        /// </summary>
        /// <param name="rootPath">搜索根目录</param>
        /// <returns>包含ScanBoard固件的目录列表</returns>
        public static List<string> FindScanBoardFirmware(string rootPath)
        {
            List<string> scanBoardPaths = new List<string>();

            try
            {
                var files = SearchLCTDictionaryFiles(rootPath);
                
                // 按Name分组的文件
                var groupedByName = files.Where(f => !string.IsNullOrEmpty(f.Name)).GroupBy(f => f.Name).ToList();
                
                // Groups are keyed by the exact Name string, so records whose names differ only in
                // case or spacing form separate groups.
                foreach (var nameGroup in groupedByName)
                {
                    var groupFiles = nameGroup.ToList();
                    
                    // 寻找同名组合：ScanBoardMCU + ScanBoardFPGA
                    var mcuFile = groupFiles.FirstOrDefault(f => f.Type == FirmwareType.ScanBoardMCU);
                    // Only the first MCU and the first FPGA record of a group are used, in search
                    // order. Further records of the same type and Name are ignored.
                    var fpgaFile = groupFiles.FirstOrDefault(f => f.Type == FirmwareType.ScanBoardFPGA);
                    
                    // One ScanBoard record is enough here. A group holding only an MCU record
                    // still adds its folder.
                    if (mcuFile != null || fpgaFile != null)
                    {
                        // 如果同名组合中有ScanBoard相关固件，将相关文件夹添加到列表
                        if (mcuFile != null && !scanBoardPaths.Contains(mcuFile.FolderPath))
                        {
                            // The Contains checks keep each folder path in the list only once.
                            scanBoardPaths.Add(mcuFile.FolderPath);
                        }
                        if (fpgaFile != null && !scanBoardPaths.Contains(fpgaFile.FolderPath))
                        {
                            scanBoardPaths.Add(fpgaFile.FolderPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("LCTDictionaryParser >> FindScanBoardFirmware: 查找ScanBoard固件失败 - " + rootPath + ", 错误: " + ex.Message);
            }

            // The order follows the order in which group names first appear in the search, with
            // the MCU folder before the FPGA folder within a group.
            return scanBoardPaths;
        }

        /// <summary>
        /// 查找ScanBoard固件并返回详细信息
        /// </summary>
        /// <param name="rootPath">搜索根目录</param>
        /// <returns>包含ScanBoard固件详细信息的列表</returns>
        public static List<LCTDictionaryInfo> FindScanBoardFirmwareWithDetails(string rootPath)
        {
            List<LCTDictionaryInfo> scanBoardFiles = new List<LCTDictionaryInfo>();

            try
            {
                // This uses the same search and grouping as FindScanBoardFirmware but returns the
                // parsed records instead of folder paths.
                var files = SearchLCTDictionaryFiles(rootPath);
                var groupedByName = files.Where(f => !string.IsNullOrEmpty(f.Name)).GroupBy(f => f.Name).ToList();
                
                foreach (var nameGroup in groupedByName)
                {
                    var groupFiles = nameGroup.ToList();
                    
                    // 寻找同名组合：ScanBoardMCU + ScanBoardFPGA
                    var mcuFile = groupFiles.FirstOrDefault(f => f.Type == FirmwareType.ScanBoardMCU);
                    var fpgaFile = groupFiles.FirstOrDefault(f => f.Type == FirmwareType.ScanBoardFPGA);
                    
                    // As in FindScanBoardFirmware, a lone MCU or a lone FPGA record still counts.
                    if (mcuFile != null || fpgaFile != null)
                    {
                        // 如果同名组合中有ScanBoard相关固件，返回详细信息
                        if (mcuFile != null)
                        {
                            // There is no duplicate check here, but each record can be added at
                            // most once because it belongs to one group and matches only one type.
                            scanBoardFiles.Add(mcuFile);
                        }
                        if (fpgaFile != null)
                        {
                            scanBoardFiles.Add(fpgaFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("LCTDictionaryParser >> FindScanBoardFirmwareWithDetails: 查找ScanBoard固件失败 - " + rootPath + ", 错误: " + ex.Message);
            }

            // The result can hold an odd number of records when some groups have only one of the
            // two types.
            return scanBoardFiles;
        }

        /// <summary>
        /// 查找成对的ScanBoard固件（MCU + FPGA）
        /// </summary>
        /// <param name="rootPath">搜索根目录</param>
        /// <returns>成对的ScanBoard固件列表</returns>
        public static List<FirmwarePair> FindScanBoardFirmwarePairsWithDetails(string rootPath)
        {
            // Unlike the two methods above, this keeps only complete MCU and FPGA sets.
            List<FirmwarePair> firmwarePairs = new List<FirmwarePair>();

            try
            {
                var files = SearchLCTDictionaryFiles(rootPath);
                // Records with an empty Name are dropped before grouping, so unnamed firmware
                // never forms a pair.
                var groupedByName = files.Where(f => !string.IsNullOrEmpty(f.Name)).GroupBy(f => f.Name).ToList();
                
                foreach (var nameGroup in groupedByName)
                {
                    var groupFiles = nameGroup.ToList();
                    // When a group has several MCU or FPGA records, only the first of each type in
                    // search order goes into the pair.
                    var mcuFile = groupFiles.FirstOrDefault(f => f.Type == FirmwareType.ScanBoardMCU);
                    var fpgaFile = groupFiles.FirstOrDefault(f => f.Type == FirmwareType.ScanBoardFPGA);
                    
                    // 必须同时具备MCU和FPGA才能作为一组有效固件
                    if (mcuFile != null && fpgaFile != null)
                    {
                        // The group key is the Name shared by both records, so the pair's Name
                        // always equals ScanBoardMCU.Name and ScanBoardFPGA.Name.
                        firmwarePairs.Add(new FirmwarePair
                        {
                            Name = nameGroup.Key,
                            ScanBoardMCU = mcuFile,
                            ScanBoardFPGA = fpgaFile
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("LCTDictionaryParser >> FindScanBoardFirmwarePairsWithDetails: 查找固件对失败 - " + rootPath + ", 错误: " + ex.Message);
            }

            // The list is empty when no Name group holds both a ScanBoardMCU and a ScanBoardFPGA
            // record, or when the search found nothing.
            return firmwarePairs;
        }

        /// <summary>
        /// 固件对结构（同时包含MCU和FPGA）
        /// </summary>
        public class FirmwarePair
        {
            /// <summary>
            /// 固件名称
            /// </summary>
            public string Name { get; set; }
            
            /// <summary>
            /// ScanBoard MCU固件信息
            /// </summary>
            public LCTDictionaryInfo ScanBoardMCU { get; set; }
            
            /// <summary>
            /// ScanBoard FPGA固件信息
            /// </summary>
            public LCTDictionaryInfo ScanBoardFPGA { get; set; }
        }
    }
}
