/*
 * Turns upgrade package data into per-file selection records, turns those records back into the
 * names of files left unselected, and reads a key=hex-value port configuration into a lookup.
 * GetFileInfoListFromDataPack builds the list with every file marked for sending, and
 * GetUnSendFileList later collects the files the user has unchecked. ParseVideoControlConfig
 * stands apart and reads only the file it is given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.Log;
namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 硬件文件信息类
    /// </summary>
    public class HWFileInfo
    {
        /// <summary>
        /// 文件是否选中，即是否需要发送此文件
        /// </summary>
        public bool Check { get; set; }
        /// <summary>
        /// 文件标签
        /// </summary>
        public string FileLabel { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件版本
        /// </summary>
        public string Version { get; set; }
    }

    public static class CommonMethod
    {
        /// <summary>
        /// 获取发送卡未发送文件名称列表
        ///  文件信息列表
        ///  可升级文件信息列表
        ///  不可升级文件信息列表
        /// </summary>
        /// <param name="fileInfoList">文件信息列表</param>
        /// <param name="unSendFileList">未发送文件名列表</param>
        /// <returns>是否获取到未发送文件】</returns>
        public static bool GetUnSendFileList(List<HWFileInfo> fileInfoList, out List<string> unSendFileList)
        {
            // The out list stays null only when the input is null; any non-null input, even an
            // empty one, yields a list and true.
            unSendFileList = null;
            List<string> tampUnSendFileList = new List<string>();
            if (fileInfoList == null)
            {
                return false;
            }
            // Input order is kept: files A (checked), B (unchecked) and C (unchecked) give [B, C].
            fileInfoList.FindAll(s => s.Check == false).ForEach(s =>
            {
                tampUnSendFileList.Add(s.FileName);
            });
            unSendFileList = tampUnSendFileList;
            return true;
        }
        /// <summary>
        /// 根据DataPackage包获取内含更新文件的信息列表
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="fileInfoList">文件信息列表</param>
        /// <returns>有没有文件信息</returns>
        public static bool GetFileInfoListFromDataPack(DataPackage pack, out List<HWFileInfo> fileInfoList)
        {
            fileInfoList = null;
            // A package with no file entries returns false and leaves the out list null rather
            // than empty.
            if (pack.FileConfigInfoList == null || pack.FileConfigInfoList.Count == 0)
            {
                return false;
            }
            fileInfoList = new List<HWFileInfo>();
            foreach (FileConfigInfo item in pack.FileConfigInfoList)
            {
                HWFileInfo fi = new HWFileInfo();
                // Every file starts selected, so an untouched list makes GetUnSendFileList return
                // an empty list.
                fi.Check = true;
                fi.FileLabel = item.FileLabel;
                fi.FileName = item.FileName;
                fi.Version = item.Version;
                fileInfoList.Add(fi);
            }
            return true;
        }
        /// <summary>
        /// 解析视频输入配置文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <returns></returns>
        public static Dictionary<int, string> ParseVideoControlConfig(string fileName)
        {
            Dictionary<int, string> portDic = new Dictionary<int, string>();
            try
            {
                // A missing file is not an error here: it yields an empty dictionary, not null.
                if (File.Exists(fileName))
                {
                    using (StreamReader sr = new StreamReader(fileName))
                    {
                        while (!sr.EndOfStream)
                        {
                            string strLine = sr.ReadLine().Trim();
                            // 如果该行有等于号，且该行不是以井号开头
                            if (strLine.Contains("=") && !strLine.StartsWith("#"))
                            {
                                // Only the text around the first '=' is used, and the value is hex
                                // with an optional 0x prefix, so "IN1 = 0x1A" maps 26 to "IN1";
                                // HexNumber style also accepts the surrounding spaces.
                                var temp = strLine.Split('=');
                                string key = temp[0].Trim();
                                int value = int.Parse(temp[1].ToUpper().Replace("0X", ""), NumberStyles.HexNumber);
                                // Keyed by the number, so when two lines carry the same value the
                                // later name replaces the earlier one.
                                portDic[value] = key;
                            }
                        }
                    }
                }
                return portDic;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                SystemLogCtrl.Error("解析视频配置文件失败");
            }
            // A non-hex value or a read failure throws away everything parsed so far and returns
            // null, so callers must tell null apart from an empty dictionary.
            return null;
        }



    }
}
