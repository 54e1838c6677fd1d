/*
 * Converts the update package's file configuration entries into UI file rows and reports which
 * rows are unchecked. It also reads a key=hex-value video mode file into a lookup table.
 * GetFileInfoListFromDataPack builds the rows with every row checked, and GetUnSendFileList later
 * collects the names of rows whose Check was cleared. Both signal failure by returning false and
 * leaving a null out list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public class HWFileInfo
    {
        /// <summary>
        /// 是否发送该文件
        /// </summary>
        public bool Check { get; set; }
        /// <summary>
        /// 文件标识符
        /// </summary>
        public string FileLabel { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件版本号
        /// </summary>
        public string Version { get; set; }
    }

    public class CommonMethod
    {
        /// <summary>
        /// 从列表中读取未发送文件列表
        /// </summary>
        /// <param name="fileInfoList"></param>
        /// <param name="unSendFileList"></param>
        /// <returns></returns>
        public static bool GetUnSendFileList(List<HWFileInfo> fileInfoList,out List<string> unSendFileList)
        {
            // The out list stays null on failure, so callers must check the return value first.
            unSendFileList = null;
            var tampUnSendFileList= new List<string>();

            if (fileInfoList == null)
            {
                return false;
            }

            // Collects unchecked rows in list order. An empty input still returns true with an
            // empty list, and duplicate names are kept.
            fileInfoList.FindAll(s => { return !s.Check; }).ForEach(s =>
                {
                    tampUnSendFileList.Add(s.FileName);
                });
            
            unSendFileList = tampUnSendFileList;
            return true;
        }
        /// <summary>
        /// 从数据包中获取list
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="fileInfoList"></param>
        /// <returns></returns>
        public static bool GetFileInfoListFromDataPack(DataPackage pack, out List<HWFileInfo> fileInfoList)
        {
            fileInfoList = null;
            // A pack with no entries counts as failure and leaves the out list null, not empty.
            if (pack.FileConfigInfoList == null || pack.FileConfigInfoList.Count == 0)
            {
                return false;
            }

            fileInfoList = new List<HWFileInfo>();

            foreach (var info in pack.FileConfigInfoList)
            {
                var file = new HWFileInfo();
                // Every row starts checked, so by default every file in the package is marked for
                // sending.
                file.Check = true;
                file.FileLabel = info.FileLabel;
                file.FileName = info.FileName;
                file.Version = info.Version;
                fileInfoList.Add(file);
            }
            return true;
        }

        /// <summary>
        /// 解析视频模式文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static System.Collections.Generic.Dictionary<int, string> ParseVideoControlConfig(string fileName)
        {
            System.Collections.Generic.Dictionary<int, string> videoControlConfigDict = new System.Collections.Generic.Dictionary<int, string>();

            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    using (System.IO.StreamReader streamReader = new System.IO.StreamReader(fileName))
                    {
                        while (!streamReader.EndOfStream)
                        {
                            string lineStr = streamReader.ReadLine().Trim();
                            // Lines beginning with # are skipped. Only the text before the first =
                            // becomes the key, and only the segment after it is parsed.
                            if (lineStr.Contains("=") && !lineStr.StartsWith("#"))
                            {
                                string[] strs = lineStr.Split(new char[] { '=' });
                                string strKey = strs[0].Trim();
                                // The value is parsed as hex with an optional 0x prefix in either
                                // case, e.g. 'A = 0x1F' stores 31 mapped to A.
                                int value = int.Parse(strs[1].ToUpper().Replace("0X", ""), System.Globalization.NumberStyles.HexNumber);
                                // Keyed by the number, so a later line with the same value
                                // replaces the earlier name.
                                videoControlConfigDict[value] = strKey;
                            }
                        }
                    }
                }

                return videoControlConfigDict;

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                SystemLogCtrl.Error("解析视频配置文件失败");
            }

            // Read or parse errors are logged and return null, while a missing file returns an
            // empty table.
            return null;
        }
    }
}
