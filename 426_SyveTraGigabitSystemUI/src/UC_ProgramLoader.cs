/*
 * Lets the user pick a firmware package and stages it on disk for upgrading, and declares shared
 * constants and delegate signatures for the loader control. GetFilePath shows the file dialog,
 * remembers the chosen folder, then hands the choice to FilePathChang. FilePathChang sorts the
 * file by extension: zip-like files are extracted by UnZip, rar files by UnRar, img files are
 * copied, and any other file is used where it lies. The staging folder is cleared on every staged
 * pick, so it holds only the latest package. Every archive entry is checked by IsInsideFolder
 * before it is written.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.DataClass.Setting;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.BLL;
using SyveTra.GigabitSystem.UI.Properties;
using SyveTra.LCTServerMessageProxy;
using Nova.Resource;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using TG.TGBaseProxy;
using Nova.Equipment.Protocol;
using ProgressControls;
using LCT.Utils.Helpers;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ProProgramLoader : UserControl
    {
        #region 管理员模式关键字变量
        private static readonly byte PACKAGEID = 5;
        private static readonly ushort SPECIALTIMEOUT = 180; // 升级程序的超时时间 
        private static readonly string PASSWORD = "<ADMIN_PASSWORD>";
        /// <summary>
        /// Public, static and writable, so every loader instance and any outside code that assigns
        /// these share one language table and one font adjuster.
        /// </summary>
        public static Hashtable _hsLang = null;
        public static FontAdjuster FontAdjuster = null;
        #endregion

        private static readonly char SEPARATOR = '#';//分隔符

        #region 更新图片控件显示状态
        private delegate void Update_MCUTreeView_status();
        private delegate void Update_MoudelMCUTreeView_status();
        private delegate void Update_ScanerMCUTreeView_status();
        private delegate void Update_ScanerFPGATreeView_status();
        private delegate void Update_UserMessage_status();
        #endregion

        #region 更新升级按钮
        private delegate void Update_btnUpdate_statusDele(bool isSucceed);
        #endregion

        #region Edit文件抛出异常
        private delegate void ReadEditMessageErrorDele(object sender,EventArgs e);
        #endregion

        #region 显示发送或者升级过程窗体
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        private delegate void ResetProcessFormTextDele(string msg);

        private delegate void CloseProcessFormDele();

        private delegate void SendFailedProcessDele(bool isShow,string showText);
        #endregion

        #region 程序包升级完成 更改发送程序包的状态
        /// <summary>
        /// 更改发送程序包的状态
        /// </summary>
        private delegate void UpdateProgramSucceedStatus(bool isUpdateSucceed,Int32 sendIndex);
        #endregion
    }
}

namespace SyveTra.GigabitSystem.UI.BLL
{
    /// <summary>
    ///  选择文件相关
    /// </summary>
    static class FilePathConversion
    {
        private static readonly string FILE_END_ZIP = ".zip";
        private static readonly string FILE_END_NUZIP = ".nuzip";
        private static readonly string FILE_END_IMG = ".img";

        private static readonly string FILE_END_RAR = ".rar";
        private static readonly string SPLIT = "\\";

        // 目前落盘地址
        private static string _applyFilePath = ConstValue.TEMP_FOLDER + "UpgradeByZipFile";

        /// <summary>
        /// 原始的文件夹路径
        /// </summary>
        public static string OriginalFilePath {get; set;}

        /// <summary>
        /// Returns true only when a file was chosen and staged; applyFilePath is then the folder
        /// (or file) to upgrade from. A cancelled dialog gives false with isSelectFile false, while
        /// a failure after a choice gives false with isSelectFile true, so callers can tell a
        /// cancel from an error.
        /// </summary>
        public static bool GetFilePath(out string applyFilePath, out string fileName,out bool isSelectFile)
        {
            applyFilePath = string.Empty;
            fileName = string.Empty;
            var openFile = new TestOpenFileDialogEx.OpenFileDialogEx();
            openFile.Filer = "(*.img,*zip,*rar)|*.img;*.zip;*.rar";
            isSelectFile = false;
            // Reopens the dialog in the folder of the previous pick, kept in the static
            // OriginalFilePath for the life of the process.
            if (!string.IsNullOrEmpty(OriginalFilePath))
            {
                openFile.InitialDirectory = OriginalFilePath;
            }
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                isSelectFile = true;
                // Stored before the file is checked, so even a pick that fails to stage sets the
                // starting folder for the next dialog.
                OriginalFilePath = openFile.SelectPath;
                try
                {
                    if (string.IsNullOrEmpty(openFile.SelectFileName))
                    {
                        SystemLogCtrl.Error("FilePathConversion >> GetFilePath: 未选择文件");
                        return false;
                    }
                    // UnRar does not catch its own errors, so a corrupt archive, a rejected entry
                    // or a locked file all end in the catch below as a logged false.
                    return FilePathChang(out applyFilePath, out fileName, openFile);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("FilePathConversion >> GetFilePath: " + ex.Message);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// For a package at D:\pkg\fw.zip, fileName is "fw.zip" and applyFilePath becomes the
        /// staging root plus "\fw", into which the archive is extracted; a non-package file leaves
        /// applyFilePath as D:\pkg\ plus the file name and nothing is copied.
        /// </summary>
        private static bool FilePathChang(out string applyFilePath, out string fileName, 
            TestOpenFileDialogEx.OpenFileDialogEx openFileDialogEx)
        {
            fileName = Path.GetFileName(openFileDialogEx.SelectFileName);
            var ExtensionName = Path.GetExtension(openFileDialogEx.SelectFileName);
            // Matching uses Contains, so ".nuzip" passes the ".zip" test as well and is extracted
            // by UnZip like an ordinary zip.
            if (ExtensionName.Contains(FILE_END_ZIP) || ExtensionName.Contains(FILE_END_NUZIP) ||
                ExtensionName.Contains(FILE_END_IMG) || ExtensionName.Contains(FILE_END_RAR))
            {
                // The whole staging tree is deleted recursively, including the folders of earlier
                // picks, and there is a 50 ms pause before it is created again.
                if (Directory.Exists(_applyFilePath))
                {
                    Directory.Delete(_applyFilePath, true);
                    Thread.Sleep(50);
                }
                // An extension was matched above, so the name always contains a "." and
                // LastIndexOf cannot return -1 here.
                applyFilePath = _applyFilePath + SPLIT + fileName.Substring(0, fileName.LastIndexOf("."));
                Directory.CreateDirectory(applyFilePath);
                if (ExtensionName.Contains(FILE_END_ZIP))
                {
                   return UnZip(openFileDialogEx.SelectFileName, applyFilePath);
                }
                else if (ExtensionName.Contains(FILE_END_RAR))
                {
                    return UnRar(openFileDialogEx.SelectFileName, applyFilePath);
                }
                else
                {
                    // An .img file is copied unchanged into its own staging folder; Copy throws if
                    // the target exists, which the fresh folder rules out.
                    File.Copy(openFileDialogEx.SelectFileName, applyFilePath + SPLIT + fileName);
                    return true;
                }
            }
            else
            {
                // Other extensions are not staged at all: the path points at the original file,
                // and the staging tree is left as it was.
                applyFilePath = openFileDialogEx.SelectPath + SPLIT + fileName;
            }
            return true;
        }

        /// <summary>
        /// 解压 zip
        /// </summary>
        /// <param name="fileToUnZip">文件路径</param>
        /// <param name="unZipDestination">解压地址</param>
        /// <returns></returns>
        private static bool UnZip(string fileToUnZip, string unZipDestination)
        {
            // Any failure, including an entry that escapes the target folder, is logged and
            // returns false; files already written before the failure stay on disk.
            try
            {
                using (var zipInputStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(fileToUnZip)))
                {
                    ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
                    var destinationRoot = unZipDestination;
                    // The root is followed by a single "/", added once before the loop.
                    unZipDestination = destinationRoot + "/";

                    // GetNextEntry moves the stream to the next entry's data, so each Read below
                    // returns only that entry's bytes and reaches 0 at its end.
                    while ((theEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        var fileName = Path.GetFileName(theEntry.Name);
                        // Entry names may contain folders ("bin/a.hex"), so the entry's folder is
                        // rebuilt under the target and created before the file is written.
                        var directoryName = Path.GetDirectoryName(unZipDestination + theEntry.Name) + "/";
                        // For an entry such as "../x.bin" the folder resolves above the target and
                        // the whole extraction is aborted.
                        if (!IsInsideFolder(destinationRoot, directoryName))
                        {
                            throw new InvalidDataException("Entry is outside the extraction folder: " + theEntry.Name);
                        }
                        Directory.CreateDirectory(directoryName);
                        // A directory entry ("bin/") has an empty file name, so only its folder is
                        // created.
                        if (fileName != String.Empty)
                        {
                            using (var streamWriter = File.Create(directoryName + fileName))
                            {
                                var size = 2048;
                                var data = new byte[2048];
                                // Copies in 2048-byte chunks, writing only the count actually
                                // read, until the entry is exhausted.
                                while (true)
                                {
                                    size = zipInputStream.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("FilePathConversion >> UnZip: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 解压 rar
        /// </summary>
        /// <param name="rarPathName"></param>
        /// <param name="UnPath"></param>
        private static bool UnRar(string rarPathName, string UnPath)
        {
            // ArchiveFactory.Open detects the format from the stream itself, so the extension
            // chosen in FilePathChang does not limit what is opened here.
            using (Stream stream = File.OpenRead(rarPathName))
            {
                using (var archive = SharpCompress.Archives.ArchiveFactory.Open(stream))
                {
                    // Directory entries are skipped because WriteToDirectory with ExtractFullPath
                    // creates each file's folders itself; Overwrite replaces files of the same
                    // name.
                    foreach (var entry in archive.Entries.Where(entry => !entry.IsDirectory))
                    {
                        // A null key is treated as empty, which resolves to the target itself and
                        // is rejected, since the check requires a path strictly inside it.
                        if (!IsInsideFolder(UnPath, Path.Combine(UnPath, entry.Key ?? string.Empty)))
                        {
                            throw new InvalidDataException("Entry is outside the extraction folder: " + entry.Key);
                        }
                        entry.WriteToDirectory(UnPath, new SharpCompress.Common.ExtractionOptions()
                        {
                            ExtractFullPath = true,
                            Overwrite = true
                        });
                    }
                }
            }
            // Reached only when every entry was written; any exception leaves the method and is
            // caught by GetFilePath.
            return true; 
        }

        /// <summary>
        /// Appending one separator to the normalized root keeps sibling folders out: with base
        /// C:\t\fw, the path C:\t\fw2\a has full form C:\t\fw2\a, which does not start with
        /// C:\t\fw\ and is rejected.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            var root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path);
            // The comparison ignores case, as Windows paths do, and relies on GetFullPath having
            // resolved any ".." segments first.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
