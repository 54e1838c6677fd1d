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

        /// <summary>
        /// 升级文件库的目录
        /// </summary>
        public FolderOperation FolderOp { get; } = new FolderOperation();

        /// <summary>
        /// 标记的升级文件名
        /// </summary>
        public string GetMarkProgram()
        {
            return fileOp.MarkProgram;
        }

        /// <summary>
        /// 升级文件列表中的程序，按列表顺序
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Nova.DMLayer.Object.ScanBoard.Program> GetPrograms(List<ProgramFile> files)
        {
            var programs = new System.Collections.ObjectModel.ObservableCollection<Nova.DMLayer.Object.ScanBoard.Program>();
            foreach (var file in files ?? new List<ProgramFile>())
            {
                programs.Add(new Nova.DMLayer.Object.ScanBoard.Program
                {
                    Number = file.Number,
                    ProgramName = file.FileName,
                    ProgramFilePath = file.FilePath,
                    ProgramIniFilePath = file.FileIniPath,
                    ProgramNameWithExtension = Path.GetFileName(file.FilePath),
                    FileTypeStr = file.FileTypeStr,
                    FileModel = file.FileModel,
                    Version = file.Version,
                    IniInfo = file.IniInfo,
                    MCUVersion = file.MCUVersion,
                    MCUNote = file.MCUNote,
                    FPGAVersion = file.FPGAVersion,
                    FPGANote = file.FPGANote,
                    FolderId = file.FolderId,
                    PrograTime = file.ModifyTime,
                });
            }
            return programs;
        }

        /// <summary>
        /// 导入升级文件到升级文件夹（ScanFilePath）并登记到列表。.zip 程序包与包内同名的 .ini
        /// 成对保存（needIni 为 true 时没有 .ini 的包导入失败）；其它文件（.image）原样保存。
        /// 已登记的同名程序只在 isCover 为 true 时被替换。folderId 为程序所在目录（null 不变）。
        /// 任一文件失败时返回 false，msg 为原因（每个文件一行）。
        /// </summary>
        public bool Improt(string[] files, ref string msg, bool isCover, bool needIni, string folderId)
        {
            var errors = new StringBuilder();
            foreach (var path in files ?? new string[0])
            {
                string name = Path.GetFileNameWithoutExtension(path);
                if (!isCover && fileOp.ScanFiles.Exists(c => c.FileName == name))
                {
                    errors.AppendLine(name + ": 程序已存在");
                    continue;
                }
                try
                {
                    byte[] data = File.ReadAllBytes(path);
                    if (Path.GetExtension(path).Equals(LibCommon.ZipExtension, StringComparison.OrdinalIgnoreCase))
                    {
                        var dic = new Dictionary<string, byte[]> { { name + LibCommon.ZipExtension, data } };
                        using (var zip = new System.IO.Compression.ZipArchive(new MemoryStream(data)))
                        {
                            var ini = zip.Entries.FirstOrDefault(e => e.Name.EndsWith(LibCommon.IniExtension, StringComparison.OrdinalIgnoreCase));
                            if (ini != null)
                            {
                                using (var stream = ini.Open())
                                using (var copy = new MemoryStream())
                                {
                                    stream.CopyTo(copy);
                                    dic[name + LibCommon.IniExtension] = copy.ToArray();
                                }
                            }
                            else if (needIni)
                            {
                                errors.AppendLine(name + ": 缺少ini文件");
                                continue;
                            }
                        }
                        Dictionary<string, string> failed, saved;
                        SaveProgramData(dic, dic.Keys.Where(k => k.EndsWith(LibCommon.IniExtension)).ToList(), LibCommon.ScanFilePath, out failed, out saved);
                        foreach (var f in failed)
                        {
                            errors.AppendLine(f.Key + ": " + f.Value);
                        }
                        if (!dic.ContainsKey(name + LibCommon.IniExtension))
                        {
                            Register(name, SaveFile(path, data), folderId);
                        }
                        else if (saved.ContainsKey(name))
                        {
                            Register(name, saved[name], folderId);
                        }
                    }
                    else
                    {
                        Register(name, SaveFile(path, data), folderId);
                    }
                }
                catch (Exception ex)
                {
                    errors.AppendLine(name + ": " + ex.Message);
                }
            }
            msg = errors.ToString().TrimEnd();
            return errors.Length == 0;
        }

        private static string SaveFile(string path, byte[] data)
        {
            Directory.CreateDirectory(LibCommon.ScanFilePath);
            string target = Path.Combine(LibCommon.ScanFilePath, Path.GetFileName(path));
            File.WriteAllBytes(target, data);
            return target;
        }

        private void Register(string name, string filePath, string folderId)
        {
            var file = fileOp.ScanFiles.Find(c => c.FileName == name);
            if (file == null)
            {
                file = new ProgramFile() { Number = fileOp.ScanFiles.Count + 1, FileName = name };
                fileOp.ScanFiles.Add(file);
            }
            file.FilePath = filePath;
            file.ModifyTime = File.GetLastWriteTime(filePath).ToString("yyyy-MM-dd HH:mm:ss");
            if (folderId != null)
            {
                file.FolderId = folderId;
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
