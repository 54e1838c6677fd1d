/*
 * Packs files and folders into zip archives and unpacks archives from disk or from byte arrays,
 * using SharpZipLib streams and one shared 4096-byte copy buffer. Each public ZipFiles, UnZipFiles
 * and UnZipBytes overload first checks its paths, then either runs the matching private worker at
 * once (Immediate) or queues a job and sets a ManualResetEvent so a single, lazily created thread
 * drains the queues (BackGround). On each wake-up that thread empties the zip queue first, then
 * the file-unzip queue, then the byte-unzip queue. It raises OneEntryEndZipEvent after every job
 * and calls the start and stop callbacks around each pass. The three queues share one lock object,
 * while the result field and the copy buffer are instance state used by both immediate calls and
 * the thread.
 */
namespace SyveTra.GigabitSystem.UI
{
    using ICSharpCode.SharpZipLib.Checksum;
    using ICSharpCode.SharpZipLib.Zip;
    using SyveTra.GigabitSystem.Log;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;

    internal class ZipFile
    {
        /// <summary>
        /// Guards the three job lists while a public call adds a job and while the worker reads or
        /// removes the head job.
        /// </summary>
        private object LockZipFileObj = new object();
        /// <summary>
        /// Pending compression jobs: FilePathList holds the sources and DirFilePath the target
        /// archive.
        /// </summary>
        private List<ZipInfo> _zipfile = new List<ZipInfo>();
        /// <summary>
        /// Pending file-unzip jobs: FilePathList[0] is the archive, DirFilePath the destination
        /// folder and IsConvert whether existing files may be replaced.
        /// </summary>
        private List<ZipInfo> _unZipFile = new List<ZipInfo>();
        private List<UnZipByteList> _unZipByteList = new List<UnZipByteList>();
        /// <summary>
        /// Created by the first BackGround request and started only while Unstarted, so one worker
        /// serves every later request.
        /// </summary>
        private Thread _zipEntryThread;
        /// <summary>
        /// Constructed signaled, but each place that creates the thread resets it before starting
        /// it, so the worker blocks until a job has been queued and Set is called.
        /// </summary>
        private ManualResetEvent _zipFileEvent = new ManualResetEvent(true);
        /// <summary>
        /// Used by every copy loop with a read size of 0x1000, which matches its length and
        /// BUFSIZE.
        /// </summary>
        private byte[] _buffer = new byte[4096];
        private const int BUFSIZE = 0x1000;
        /// <summary>
        /// Holds the outcome of the most recent zip or unzip run; immediate calls return it and the
        /// worker passes it to OneEntryEndZipEvent.
        /// </summary>
        private bool _bResult;
        private bool IsDisposed;

        /// <summary>
        /// Raised on the worker thread after each queued job with that job's paths and result;
        /// byte-array jobs pass a null path list.
        /// </summary>
        public event OneEntryEndZipHandle OneEntryEndZipEvent;

        /// <summary>
        /// Raised after all three queues are empty, just before the worker resets the event and
        /// waits again.
        /// </summary>
        public event ZipThreadStopHandle CallBackZipThreadStop;

        /// <summary>
        /// Raised each time the worker wakes, before it looks at any queue.
        /// </summary>
        public event ZipThreadStartHandle CallBackZipThreadStart;

        /// <summary>
        /// Writes one file as the only entry of a new archive at the stream's default level. The
        /// entry is named by the file name alone and stamped with the current time, and File.Create
        /// replaces any file already at zipFilePath. Any exception is logged and turns into false.
        /// </summary>
        private bool Zipfile(string srcFilePath, string zipFilePath)
        {
            try
            {
                using (ZipOutputStream stream = new ZipOutputStream(File.Create(zipFilePath)))
                {
                    ZipEntry entry = new ZipEntry(Path.GetFileName(srcFilePath));
                    entry.DateTime = DateTime.Now;
                    stream.PutNextEntry(entry);
                    FileStream sourceFile = File.OpenRead(srcFilePath);
                    int count = 0;
                    // Copies 4096 bytes at a time; the last pass reads zero bytes and writes
                    // nothing, which ends the loop.
                    do
                    {
                        count = sourceFile.Read(this._buffer, 0, 0x1000);
                        stream.Write(this._buffer, 0, count);
                    }
                    while (count > 0);
                    // Finish completes the archive before the using block disposes the stream.
                    stream.Finish();
                    stream.Close();
                    sourceFile.Close();
                }
                SystemLogCtrl.Info("压缩文件完成！");
                return true;
            }
            catch (Exception exception)
            {
                SystemLogCtrl.Error(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs a folder and its subfolders into one archive at compression level 6. Entry names
        /// are taken relative to the folder.
        /// </summary>
        private bool ZipFolder(string strFile, string zipFilePath)
        {
            // The trailing separator matters for naming: AddFolderEntries cuts names after the
            // last backslash of this string, so "C:\data" becomes "C:\data\" and entries start at
            // the first child name.
            if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar)
            {
                strFile = strFile + Path.DirectorySeparatorChar;
            }
            try
            {
                using (ZipOutputStream stream = new ZipOutputStream(File.Create(zipFilePath)))
                {
                    // Level 6 here, while ZipMoreFiles uses level 9.
                    stream.SetLevel(6);
                    // The root is passed twice: once as the folder to walk and once as the prefix
                    // that is cut from every entry name. A single Crc32 is reused and reset for
                    // each file.
                    this.AddFolderEntries(stream, strFile, strFile, new Crc32());
                    stream.Finish();
                    stream.Close();
                }
                SystemLogCtrl.Info("压缩文件完成！");
                return true;
            }
            catch (Exception exception)
            {
                SystemLogCtrl.Error(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds the files of folder and of its subfolders to the open stream, named from strFile on.
        /// </summary>
        private void AddFolderEntries(ZipOutputStream stream, string folder, string strFile, Crc32 crc)
        {
            // Only files become entries, so an empty subfolder adds nothing to the archive.
            foreach (string fileSystemEntry in Directory.GetFileSystemEntries(folder))
            {
                if (Directory.Exists(fileSystemEntry))
                {
                    this.AddFolderEntries(stream, fileSystemEntry, strFile, crc);
                }
                else
                {
                    FileStream sourceFile = File.OpenRead(fileSystemEntry);
                    crc.Reset();
                    // Example: with strFile "C:\data\" the last backslash is at its end, so
                    // "C:\data\sub\x.txt" is stored as "sub\x.txt".
                    ZipEntry entry = new ZipEntry(fileSystemEntry.Substring(strFile.LastIndexOf(@"\") + 1));
                    entry.DateTime = DateTime.Now;
                    stream.PutNextEntry(entry);
                    int count = 0;
                    do
                    {
                        count = sourceFile.Read(this._buffer, 0, 0x1000);
                        // The CRC is updated over exactly the bytes written to the entry, and the
                        // value is assigned to the entry once its data is complete.
                        crc.Update(new ArraySegment<byte>(this._buffer, 0, count));
                        stream.Write(this._buffer, 0, count);
                    }
                    while (count > 0);
                    entry.Crc = crc.Value;
                    sourceFile.Close();
                }
            }
        }

        /// <summary>
        /// Packs every non-empty path as a top-level entry named by its file name, at level 9.
        /// Empty strings in the list are skipped rather than rejected.
        /// </summary>
        private bool ZipMoreFiles(List<string> filePathList, string zipFilePath)
        {
            foreach (string str in filePathList)
            {
                // Every non-empty path is checked before anything is created, so a missing source
                // leaves no partial archive.
                if ((str != "") && !File.Exists(str))
                {
                    SystemLogCtrl.Info("源文件不存在！");
                    return false;
                }
            }
            string fullName = Directory.GetParent(zipFilePath).FullName;
            // File.Exists is false for a directory, so Create runs unless a file has that name;
            // creating a folder that already exists has no effect.
            if (!File.Exists(fullName))
            {
                DirectoryInfo info = new DirectoryInfo(fullName);
                info.Create();
            }
            // An existing archive is refused here rather than overwritten.
            if (new FileInfo(zipFilePath).Exists)
            {
                SystemLogCtrl.Info("该文件已存在！需要重新选择路径");
                return false;
            }
            int num = 0;
            // Holds the non-empty paths in their original order.
            List<string> list = new List<string>();
            for (int i = 0; i < filePathList.Count; i++)
            {
                if (filePathList[i] != "")
                {
                    list.Add(filePathList[i]);
                    num++;
                }
            }
            try
            {
                using (ZipOutputStream stream = new ZipOutputStream(File.Create(zipFilePath)))
                {
                    stream.SetLevel(9);
                    foreach (string filePath in list)
                    {
                        ZipEntry entry = new ZipEntry(Path.GetFileName(filePath));
                        entry.DateTime = DateTime.Now;
                        stream.PutNextEntry(entry);
                        using (FileStream sourceFile = File.OpenRead(filePath))
                        {
                            int count;
                            do
                            {
                                count = sourceFile.Read(this._buffer, 0, 0x1000);
                                stream.Write(this._buffer, 0, count);
                            }
                            while (count > 0);
                        }
                    }
                    stream.Finish();
                    stream.Close();
                }
                SystemLogCtrl.Info("压缩文件完成！");
                // Clears the caller's list after success. A queued ZipInfo holds that same list
                // object, so the worker reports an empty list for a successful multi-file job.
                filePathList.Clear();
                return true;
            }
            catch (Exception exception)
            {
                SystemLogCtrl.Error(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Extracts every entry of an archive file under entryPath, creating folders from entry
        /// directory names. Entries that would land outside entryPath are logged and skipped. When
        /// a target file exists and isconvert is false, it returns false at once and keeps the
        /// files already written. Other exceptions are logged and give false, and the finally block
        /// closes the stream on every exit.
        /// </summary>
        private bool UnZipFiles(string zipFilePath, string entryPath, bool isconvert)
        {
            ZipInputStream stream = new ZipInputStream(File.OpenRead(zipFilePath.Trim()));
            try
            {
                ZipEntry nextEntry;
                string path = entryPath;
                string firstFolder = " ";
                while ((nextEntry = stream.GetNextEntry()) != null)
                {
                    // Rejects names such as "..\x.txt" that resolve outside entryPath, before any
                    // folder or file is made for them.
                    if (!IsInsideFolder(entryPath, nextEntry.Name))
                    {
                        SystemLogCtrl.Error("解压路径超出目标文件夹：" + nextEntry.Name);
                        continue;
                    }
                    // firstFolder keeps only the first folder segment plus its backslash. For example,
                    // "a\b" becomes "a\". A single-level name such as "a" has no backslash, so it
                    // stays as it is and equals directoryName below.
                    firstFolder = Path.GetDirectoryName(nextEntry.Name);
                    if (firstFolder.IndexOf(@"\") >= 0)
                    {
                        firstFolder = firstFolder.Substring(0, firstFolder.IndexOf(@"\") + 1);
                    }
                    // For "a\b\c.txt" this gives "a\b" and "c.txt"; a folder entry such as "a\b\"
                    // gives an empty file name, so no file is written for it.
                    string directoryName = Path.GetDirectoryName(nextEntry.Name);
                    string fileName = Path.GetFileName(nextEntry.Name);
                    if (directoryName != " ")
                    {
                        // Creates the entry's folder under entryPath and points path at it only
                        // when that folder was missing.
                        if (!Directory.Exists(entryPath + @"\" + directoryName))
                        {
                            path = entryPath + @"\" + directoryName;
                            Directory.CreateDirectory(path);
                        }
                    }
                    else if ((directoryName == " ") && (fileName != ""))
                    {
                        path = entryPath;
                    }
                    else if (((directoryName != " ") && (fileName != "")) && (directoryName.IndexOf(@"\") > 0))
                    {
                        path = entryPath + @"\" + directoryName;
                    }
                    // When the directory name has just one level, path is reset to that folder.
                    // For example "a\x.txt" gives entryPath\a, and a top-level "x.txt" gives
                    // entryPath followed by a backslash.
                    if (directoryName == firstFolder)
                    {
                        path = entryPath + @"\" + firstFolder;
                    }
                    if (fileName != string.Empty)
                    {
                        // An existing file is either a stop with false or is deleted and
                        // recreated, depending on isconvert.
                        if (File.Exists(path + @"\" + fileName))
                        {
                            if (!isconvert)
                            {
                                return false;
                            }
                            File.Delete(path + @"\" + fileName);
                        }
                        FileStream outputFile = File.Create(path + @"\" + fileName);
                        int count = 0;
                        // Read returns only the current entry's data and reaches 0 at that entry's
                        // end, so each output file gets exactly one entry.
                        while ((count = stream.Read(this._buffer, 0, 0x1000)) > 0)
                        {
                            outputFile.Write(this._buffer, 0, count);
                        }
                        outputFile.Close();
                    }
                }
                stream.Close();
                SystemLogCtrl.Info("解压文件完成！");
                return true;
            }
            catch (Exception exception)
            {
                SystemLogCtrl.Error("解压文件出错！" + exception.Message);
                return false;
            }
            finally
            {
                // Runs after both returns and after the catch, so the archive file is released in
                // every case.
                stream.Close();
                stream.Dispose();
            }
        }

        /// <summary>
        /// Applies the same path rules as the file version to an in-memory archive. A failure while
        /// writing one entry is logged by the inner catch, and extraction goes on with the next
        /// entry. A name collision with isconvert false still returns false at once.
        /// </summary>
        private bool UnZipBytes(byte[] buffer, string entryPath, bool isconvert)
        {
            try
            {
                ZipInputStream stream = new ZipInputStream(new MemoryStream(buffer));
                ZipEntry nextEntry;
                string path = entryPath;
                string firstFolder = " ";
                while ((nextEntry = stream.GetNextEntry()) != null)
                {
                    if (!IsInsideFolder(entryPath, nextEntry.Name))
                    {
                        SystemLogCtrl.Error("解压路径超出目标文件夹：" + nextEntry.Name);
                        continue;
                    }
                    firstFolder = Path.GetDirectoryName(nextEntry.Name);
                    if (firstFolder.IndexOf(@"\") >= 0)
                    {
                        firstFolder = firstFolder.Substring(0, firstFolder.IndexOf(@"\") + 1);
                    }
                    string directoryName = Path.GetDirectoryName(nextEntry.Name);
                    string fileName = Path.GetFileName(nextEntry.Name);
                    if (directoryName != " ")
                    {
                        if (!Directory.Exists(entryPath + @"\" + directoryName))
                        {
                            path = entryPath + @"\" + directoryName;
                            Directory.CreateDirectory(path);
                        }
                    }
                    else if ((directoryName == " ") && (fileName != ""))
                    {
                        path = entryPath;
                    }
                    else if (((directoryName != " ") && (fileName != "")) && (directoryName.IndexOf(@"\") > 0))
                    {
                        path = entryPath + @"\" + directoryName;
                    }
                    if (directoryName == firstFolder)
                    {
                        path = entryPath + @"\" + firstFolder;
                    }
                    // Kept outside the inner try so the finally can close whatever file was
                    // opened, including when the early return below leaves the loop.
                    FileStream outputFile = null;
                    try
                    {
                        if (fileName != string.Empty)
                        {
                            if (File.Exists(path + @"\" + fileName))
                            {
                                if (!isconvert)
                                {
                                    return false;
                                }
                                File.Delete(path + @"\" + fileName);
                            }
                            outputFile = File.Create(path + @"\" + fileName);
                            int count = 0;
                            while ((count = stream.Read(this._buffer, 0, 0x1000)) > 0)
                            {
                                outputFile.Write(this._buffer, 0, count);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        SystemLogCtrl.Error("ZipFile>>>>UnZipBytes:" + exception.Message);
                    }
                    finally
                    {
                        if (outputFile != null)
                        {
                            outputFile.Close();
                        }
                    }
                }
                stream.Close();
                SystemLogCtrl.Info("解压文件完成！");
                return true;
            }
            catch (Exception exception2)
            {
                SystemLogCtrl.Error("解压文件出错！" + exception2.Message);
                return false;
            }
        }

        /// <summary>
        /// Extracts only the first entry of the archive to entryFilePath plus the entry name,
        /// replacing any file already there, after the same outside-folder check as the other
        /// extractors.
        /// </summary>
        private void UnZipfile(string zipFilePath, string entryFilePath)
        {
            FileStream stream = new FileStream(zipFilePath, FileMode.Open, FileAccess.Read);
            ZipInputStream zipStream = new ZipInputStream(stream);
            ZipEntry entry = zipStream.GetNextEntry();
            // On rejection both streams are closed before returning, since no output file was
            // opened.
            if (!IsInsideFolder(entryFilePath, entry.Name))
            {
                SystemLogCtrl.Error("解压路径超出目标文件夹：" + entry.Name);
                zipStream.Close();
                stream.Close();
                return;
            }
            FileStream outputFile = new FileStream(entryFilePath + @"\" + entry.Name, FileMode.Create, FileAccess.Write);
            int count = 0;
            do
            {
                count = zipStream.Read(this._buffer, 0, 0x1000);
                outputFile.Write(this._buffer, 0, count);
            }
            while (count > 0);
            zipStream.Close();
            outputFile.Close();
            stream.Close();
        }

        /// <summary>
        /// Resolves both paths to absolute form and accepts the entry only if it still begins with
        /// the base folder plus a separator, ignoring case. With base "C:\out", "a\b.txt" gives
        /// "C:\out\a\b.txt" (inside) and "..\x.txt" gives "C:\x.txt" (outside).
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string entryName)
        {
            string root = Path.GetFullPath(baseDir + @"\");
            string target = Path.GetFullPath(baseDir + @"\" + entryName);
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Loops for the life of the thread. Each pass waits for the event, processes the three
        /// queues in a fixed order, raises the callbacks and resets the event.
        /// </summary>
        private void zipFileThread()
        {
            while (this._zipFileEvent.WaitOne())
            {
                if (this.CallBackZipThreadStart != null)
                {
                    this.CallBackZipThreadStart();
                }
                // The head job is read under the lock but processed outside it, and removed only
                // afterwards, so callers can queue more work while a job runs.
                while (this._zipfile.Count >= 1)
                {
                    object lockZipFileObj;
                    ZipInfo info;
                    lock (lockZipFileObj = this.LockZipFileObj)
                    {
                        info = this._zipfile[0];
                    }
                    // A single path is packed by ZipFolder when its attributes equal Directory and
                    // by Zipfile otherwise. Any longer list goes to ZipMoreFiles.
                    if (info.FilePathList.Count == 1)
                    {
                        FileInfo info2 = new FileInfo(info.FilePathList[0]);
                        if (info2.Attributes == FileAttributes.Directory)
                        {
                            this._bResult = false;
                            this._bResult = this.ZipFolder(info.FilePathList[0], info.DirFilePath);
                        }
                        else
                        {
                            this._bResult = false;
                            this._bResult = this.Zipfile(info.FilePathList[0], info.DirFilePath);
                        }
                    }
                    else
                    {
                        this._bResult = false;
                        this._bResult = this.ZipMoreFiles(info.FilePathList, info.DirFilePath);
                    }
                    if (this.OneEntryEndZipEvent != null)
                    {
                        this.OneEntryEndZipEvent(info.FilePathList, info.DirFilePath, this._bResult);
                    }
                    lock (lockZipFileObj = this.LockZipFileObj)
                    {
                        this._zipfile.Remove(info);
                    }
                }
                // Unzip jobs start only after the zip queue is empty.
                while (this._unZipFile.Count >= 1)
                {
                    object lockZipFileObj;
                    ZipInfo info3;
                    lock (lockZipFileObj = this.LockZipFileObj)
                    {
                        info3 = this._unZipFile[0];
                    }
                    this._bResult = false;
                    this._bResult = this.UnZipFiles(info3.FilePathList[0], info3.DirFilePath, info3.IsConvert);
                    if (this.OneEntryEndZipEvent != null)
                    {
                        this.OneEntryEndZipEvent(info3.FilePathList, info3.DirFilePath, this._bResult);
                    }
                    lock (lockZipFileObj = this.LockZipFileObj)
                    {
                        this._unZipFile.Remove(info3);
                    }
                }
                // Byte-array jobs run last and report a null path list, since they have no source
                // file.
                while (this._unZipByteList.Count >= 1)
                {
                    object lockZipFileObj;
                    UnZipByteList list;
                    lock (lockZipFileObj = this.LockZipFileObj)
                    {
                        list = this._unZipByteList[0];
                    }
                    this._bResult = false;
                    this._bResult = this.UnZipBytes(list.ByteArr, list.DirfilePath, list.IsconVert);
                    if (this.OneEntryEndZipEvent != null)
                    {
                        this.OneEntryEndZipEvent(null, list.DirfilePath, this._bResult);
                    }
                    lock (lockZipFileObj = this.LockZipFileObj)
                    {
                        this._unZipByteList.Remove(list);
                    }
                }
                if (this.CallBackZipThreadStop != null)
                {
                    this.CallBackZipThreadStop();
                }
                // After the reset the next WaitOne blocks until a public call queues work and sets
                // the event again.
                this._zipFileEvent.Reset();
                SystemLogCtrl.Info("线程挂起！");
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Set wakes the worker for another pass, and Join waits up to 3000 ms (0xbb8) for the
        /// thread to end. The thread is aborted and dropped only when that wait times out.
        /// IsDisposed is set even when disposing is false.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!this.IsDisposed && disposing)
            {
                if (this._zipEntryThread != null)
                {
                    this._zipFileEvent.Set();
                    if (!this._zipEntryThread.Join(0xbb8))
                    {
                        this._zipEntryThread.Abort();
                        this._zipEntryThread = null;
                    }
                }
            }
            this.IsDisposed = true;
        }

        /// <summary>
        /// Packs one file or folder. Immediate runs the work and returns its result, while
        /// BackGround queues it and returns true once it is queued, with the outcome arriving
        /// through OneEntryEndZipEvent. Any other OperateType returns false without work.
        /// </summary>
        public bool ZipFiles(string strFile, string strZip, OperateType operateType, bool isCover)
        {
            FileInfo info = new FileInfo(strFile);
            // The attribute test selects whether the existence check is for a folder or for a
            // file.
            if (info.Attributes == FileAttributes.Directory)
            {
                if (!Directory.Exists(strFile))
                {
                    SystemLogCtrl.Info("源文件不存在！");
                    return false;
                }
            }
            else if (!File.Exists(strFile))
            {
                SystemLogCtrl.Info("源文件不存在！");
                return false;
            }
            // The archive's parent folder is created when missing. When it already exists and so
            // does the archive, isCover decides between refusing and deleting the old archive.
            string fullName = Directory.GetParent(strZip).FullName;
            if (!Directory.Exists(fullName))
            {
                Directory.CreateDirectory(fullName);
            }
            else if (File.Exists(strZip))
            {
                if (!isCover)
                {
                    SystemLogCtrl.Info("输入的压缩文件名已存在，且不可以将其覆盖，返回！");
                    return false;
                }
                File.Delete(strZip);
                Directory.CreateDirectory(fullName);
            }
            if (operateType == OperateType.BackGround)
            {
                // The first BackGround call creates the thread and resets the event so the worker
                // will wait instead of running on an empty queue.
                if (this._zipEntryThread == null)
                {
                    this._zipEntryThread = new Thread(new ThreadStart(this.zipFileThread));
                    this._zipFileEvent.Reset();
                }
                if (this._zipEntryThread.ThreadState == ThreadState.Unstarted)
                {
                    this._zipEntryThread.Start();
                }
                // The job is added under the lock before the event is set, so the woken worker
                // finds it.
                lock (this.LockZipFileObj)
                {
                    ZipInfo item = new ZipInfo(new List<string> { strFile }, strZip, false);
                    this._zipfile.Add(item);
                }
                this._zipFileEvent.Set();
                SystemLogCtrl.Info("压缩文件线程启用！");
                return true;
            }
            if (operateType != OperateType.Immediate)
            {
                return false;
            }
            // The immediate path applies the same folder-or-file choice as the worker.
            if (info.Attributes == FileAttributes.Directory)
            {
                this._bResult = false;
                this._bResult = this.ZipFolder(strFile, strZip);
            }
            else
            {
                this._bResult = false;
                this._bResult = this.Zipfile(strFile, strZip);
            }
            return this._bResult;
        }

        /// <summary>
        /// Packs several files into one archive. The queued job keeps the caller's list object, so
        /// changes to it before the worker runs alter the job. A one-element list queued in
        /// BackGround goes to Zipfile or ZipFolder in the worker, while Immediate always uses
        /// ZipMoreFiles.
        /// </summary>
        public bool ZipFiles(List<string> filePathList, string strZip, OperateType operateType, bool isCover)
        {
            foreach (string str in filePathList)
            {
                // Empty strings are allowed and skipped, so only non-empty paths must exist.
                if ((str != "") && !File.Exists(str))
                {
                    SystemLogCtrl.Info("源文件不存在！");
                    return false;
                }
            }
            string fullName = Directory.GetParent(strZip).FullName;
            if (!Directory.Exists(fullName))
            {
                Directory.CreateDirectory(fullName);
            }
            else if (File.Exists(strZip))
            {
                if (!isCover)
                {
                    SystemLogCtrl.Info("输入的压缩文件名已存在，且不可以将其覆盖，返回！");
                    return false;
                }
                File.Delete(strZip);
                Directory.CreateDirectory(fullName);
            }
            if (operateType == OperateType.BackGround)
            {
                if (this._zipEntryThread == null)
                {
                    this._zipEntryThread = new Thread(new ThreadStart(this.zipFileThread));
                    this._zipFileEvent.Reset();
                }
                if (this._zipEntryThread.ThreadState == ThreadState.Unstarted)
                {
                    this._zipEntryThread.Start();
                }
                lock (this.LockZipFileObj)
                {
                    // The list is stored as is, not copied.
                    ZipInfo item = new ZipInfo(filePathList, strZip, false);
                    this._zipfile.Add(item);
                }
                this._zipFileEvent.Set();
                SystemLogCtrl.Info("压缩文件线程启用！");
                return true;
            }
            if (operateType != OperateType.Immediate)
            {
                return false;
            }
            this._bResult = false;
            this._bResult = this.ZipMoreFiles(filePathList, strZip);
            return this._bResult;
        }

        /// <summary>
        /// Extracts an archive file into fileDir, either at once or through the worker queue.
        /// isCover becomes the IsConvert flag that decides whether existing files are replaced.
        /// </summary>
        public bool UnZipFiles(string zipFile, string fileDir, OperateType operateType, bool isCover)
        {
            if (!File.Exists(zipFile))
            {
                SystemLogCtrl.Info("源文件不存在！");
                return false;
            }
            FileInfo info = new FileInfo(fileDir);
            // The OR leaves Attributes unchanged only when the Directory flag is already set, so
            // this branch runs when fileDir is not an existing folder. A missing path is then
            // created, and a file at that path refuses the call.
            if ((info.Attributes | FileAttributes.Directory) != info.Attributes)
            {
                if (!Directory.Exists(fileDir))
                {
                    if (!File.Exists(fileDir))
                    {
                        Directory.CreateDirectory(fileDir);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            if (operateType == OperateType.BackGround)
            {
                if (this._zipEntryThread == null)
                {
                    this._zipEntryThread = new Thread(new ThreadStart(this.zipFileThread));
                    this._zipFileEvent.Reset();
                }
                if (this._zipEntryThread.ThreadState == ThreadState.Unstarted)
                {
                    this._zipEntryThread.Start();
                }
                lock (this.LockZipFileObj)
                {
                    // The archive path is queued as a one-element list, matching the worker's use
                    // of FilePathList[0].
                    ZipInfo item = new ZipInfo(new List<string> { zipFile }, fileDir, isCover);
                    this._unZipFile.Add(item);
                }
                this._zipFileEvent.Set();
                SystemLogCtrl.Info("解压文件线程启用！");
                return true;
            }
            if (operateType != OperateType.Immediate)
            {
                return false;
            }
            this._bResult = false;
            this._bResult = this.UnZipFiles(zipFile, fileDir, isCover);
            return this._bResult;
        }

        /// <summary>
        /// Extracts a zip held in memory into fileDir. A null or empty array is refused before any
        /// folder is created.
        /// </summary>
        public bool UnZipBytes(byte[] bytes, string fileDir, OperateType operateType, bool isCover)
        {
            if ((bytes == null) || (bytes.Length == 0))
            {
                SystemLogCtrl.Info("源数据为空！");
                return false;
            }
            FileInfo info = new FileInfo(fileDir);
            // When fileDir is not plainly a directory, a missing path is created and an existing
            // file refuses the call.
            if (info.Attributes != FileAttributes.Directory)
            {
                if (!Directory.Exists(fileDir))
                {
                    if (!File.Exists(fileDir))
                    {
                        Directory.CreateDirectory(fileDir);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            if (operateType == OperateType.BackGround)
            {
                if (this._zipEntryThread == null)
                {
                    this._zipEntryThread = new Thread(new ThreadStart(this.zipFileThread));
                    this._zipFileEvent.Reset();
                }
                if (this._zipEntryThread.ThreadState == ThreadState.Unstarted)
                {
                    this._zipEntryThread.Start();
                }
                lock (this.LockZipFileObj)
                {
                    // The job keeps a reference to the caller's array until the worker reaches it.
                    UnZipByteList item = new UnZipByteList(bytes, fileDir, isCover);
                    this._unZipByteList.Add(item);
                }
                this._zipFileEvent.Set();
                SystemLogCtrl.Info("解压文件线程启用！");
                return true;
            }
            if (operateType != OperateType.Immediate)
            {
                return false;
            }
            this._bResult = false;
            this._bResult = this.UnZipBytes(bytes, fileDir, isCover);
            return this._bResult;
        }
        /// <summary>
        /// Decompresses only the first entry into memory and returns its bytes through
        /// desByteArray. An archive with no entries gives an empty array and true, and a read error
        /// inside the loop ends the copy but still returns the bytes gathered so far with true.
        /// Null or empty input gives false with desByteArray null.
        /// </summary>
        public bool UnZipBytes(byte[] buffer, out byte[] desByteArray)
        {
            desByteArray = null;
            if ((buffer == null) || (buffer.Length == 0))
            {
                return false;
            }
            desByteArray = null;
            try
            {
                ZipInputStream stream = new ZipInputStream(new MemoryStream(buffer));
                MemoryStream outputStream = new MemoryStream();
                int count = 0;
                if (stream.GetNextEntry() != null)
                {
                    while (true)
                    {
                        try
                        {
                            count = stream.Read(this._buffer, 0, 0x1000);
                            if (count <= 0)
                            {
                                break;
                            }
                            outputStream.Write(this._buffer, 0, count);
                        }
                        catch (Exception)
                        {
                            break;
                        }
                    }
                }
                desByteArray = outputStream.ToArray();
                outputStream.Close();
                stream.Close();
                SystemLogCtrl.Info("解压文件完成！");
                return true;
            }
            catch (Exception exception)
            {
                SystemLogCtrl.Error("解压文件出错！" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// filePathList is null for byte-array jobs and may be empty after a successful multi-file
        /// job, since ZipMoreFiles clears the shared list.
        /// </summary>
        public delegate void OneEntryEndZipHandle(List<string> filePathList, string dirFilePath, bool bResult);

        public delegate void ZipThreadStartHandle();

        public delegate void ZipThreadStopHandle();

        /// <summary>
        /// Queue item for a byte-array unzip job: the archive bytes, the destination folder and
        /// whether existing files are replaced.
        /// </summary>
        public class UnZipByteList
        {
            private byte[] _byteArr;
            private string _dirFilePath;
            private bool _isconVert;

            public byte[] ByteArr
            {
                get
                {
                    return this._byteArr;
                }
            }

            public string DirfilePath
            {
                get
                {
                    return this._dirFilePath;
                }
            }

            public bool IsconVert
            {
                get
                {
                    return this._isconVert;
                }
            }

            public UnZipByteList(byte[] byteArr, string dirFilePath, bool isconVert)
            {
                this._byteArr = byteArr;
                this._dirFilePath = dirFilePath;
                this._isconVert = isconVert;
            }
        }

        /// <summary>
        /// Queue item shared by zip and unzip jobs. For zipping, FilePathList holds the sources and
        /// DirFilePath the archive. For unzipping, FilePathList[0] is the archive, DirFilePath the
        /// destination and IsConvert the overwrite flag.
        /// </summary>
        public class ZipInfo
        {
            private List<string> _filePathList;
            private string _dirFilePath;
            private bool _isConvert;

            public ZipInfo(List<string> filePathList, string DirFilePath, bool isconvert)
            {
                this._filePathList = filePathList;
                this._dirFilePath = DirFilePath;
                this._isConvert = isconvert;
            }

            public List<string> FilePathList
            {
                get
                {
                    return this._filePathList;
                }
            }

            public string DirFilePath
            {
                get
                {
                    return this._dirFilePath;
                }
            }

            public bool IsConvert
            {
                get
                {
                    return this._isConvert;
                }
                set
                {
                    this._isConvert = value;
                }
            }
        }
    }
}
