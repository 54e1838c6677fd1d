using Nova.SampleFrameWork.Utilities;
using ProgramInfo.Entity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PDLayer.LibManage.ScanProvider
{
    /// <summary>
    /// 扫描板升级文件（程序包 .zip 与说明 .ini）库的操作入口
    /// </summary>
    public class Operation
    {
        private static readonly object syncRoot = new object();
        private static Operation instance;

        /// <summary>
        /// 升级文件列表
        /// </summary>
        public ScanFileOperation fileOp { get; } = new ScanFileOperation();

        private Operation()
        {
        }

        public static Operation GetInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new Operation();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 将包内的升级文件存入升级文件夹并登记到列表：每个给出的 ini 与包内同名的 .zip 程序包成对保存
        /// </summary>
        /// <param name="dic">包内的文件名与内容</param>
        /// <param name="iniFiles">要保存的升级文件的 ini 文件名</param>
        /// <param name="folder">保存到的文件夹</param>
        /// <param name="dicReplaceError">未能保存的升级文件名与原因</param>
        /// <param name="dicScanSuccess">保存成功的升级文件名与程序包路径</param>
        public void SaveProgramData(Dictionary<string, byte[]> dic, IEnumerable<string> iniFiles, string folder,
            out Dictionary<string, string> dicReplaceError, out Dictionary<string, string> dicScanSuccess)
        {
            dicReplaceError = new Dictionary<string, string>();
            dicScanSuccess = new Dictionary<string, string>();
            foreach (var ini in iniFiles)
            {
                string name = Path.GetFileNameWithoutExtension(ini);
                string package = dic.Keys.FirstOrDefault(k => Path.GetExtension(k) == LibCommon.ZipExtension
                    && Path.GetFileNameWithoutExtension(k) == name);
                if (package == null)
                {
                    dicReplaceError[name] = "程序包不存在";
                    continue;
                }
                string iniPath = Path.Combine(folder, name + LibCommon.IniExtension);
                string zipPath = Path.Combine(folder, name + LibCommon.ZipExtension);
                try
                {
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                    File.WriteAllBytes(iniPath, dic[ini]);
                    File.WriteAllBytes(zipPath, dic[package]);
                }
                catch (Exception ex)
                {
                    dicReplaceError[name] = ex.Message;
                    continue;
                }
                var file = fileOp.ScanFiles.Find(c => c.FileName == name);
                if (file == null)
                {
                    file = new ProgramFile() { Number = fileOp.ScanFiles.Count + 1, FileName = name };
                    fileOp.ScanFiles.Add(file);
                }
                file.FilePath = zipPath;
                file.FileIniPath = iniPath;
                file.IniInfo = JsonUtils.ToObject<ScanCardIni>(Encoding.UTF8.GetString(dic[ini]));
                file.FileModel = file.IniInfo?.basicInfo?.type;
                file.ModifyTime = File.GetLastWriteTime(zipPath).ToString("yyyy-MM-dd HH:mm:ss");
                dicScanSuccess[name] = zipPath;
            }
        }
    }

    /// <summary>
    /// 内存中的升级文件列表
    /// </summary>
    public class ScanFileOperation
    {
        /// <summary>
        /// 升级文件列表
        /// </summary>
        public List<ProgramFile> ScanFiles { get; set; } = new List<ProgramFile>();

        /// <summary>
        /// 标记的升级文件名
        /// </summary>
        public string MarkProgram { get; set; }
    }
}
