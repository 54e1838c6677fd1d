/*
 * Answers register-style reads and writes from local files instead of forwarding every queued
 * message to the server window. On construction it creates three per-user data folders and seeds
 * them once from the application's own folders, then points all later file access at those copies.
 * The overridden send loop hands each queued package to SpecialHandle. Packages for device type 0
 * are answered from, or written to, sender files chosen by the high register address, with the low
 * address used as a byte offset. Packages for device types 1 and 2, and entries without a package,
 * go out through APIMessage.SendMessage.
 */
using System;

using System.Security.Permissions;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using Nova.Runtime.InteropServices;
using Nova.Message.Common;
using Nova.Lct.Framework.Common.Log;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// Subclass of LCTServerMessageProxy that replaces its send loop so that device type 0 traffic
    /// is served from local data files; the path fields its file helpers read are fixed by the
    /// constructor.
    /// </summary>
    public class LCTServerMessageProxySpecial : LCTServerMessageProxy
    {
        /// <summary>
        /// Per-user application data folder plus a fixed subpath; the trailing backslash lets the
        /// folder names Scanner, Sender and FunCard be appended directly.
        /// </summary>
        public static readonly string APPDATA_PATH =
            System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SyveTra 2012\\Config\\CommonData\\Demonstrate\\"; 

        /// <summary>
        /// Raised for every package SpecialHandle completes locally, right after the package's own
        /// completion callback and with a fresh args object; packages passed on to SendMessage do
        /// not raise it here.
        /// </summary>
        public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent1;

        /// <summary>
        /// The three path fields start as relative fragments with a leading backslash;
        /// InitializeTest briefly prefixes them with the application folder so CreatDataFolder can
        /// copy from there, then replaces them with the per-user folders used by every read and
        /// write.
        /// </summary>
        string ScannerFilePath = "\\CommonData\\Demonstrate\\Scanner\\";
        string SenderFilePath = "\\CommonData\\Demonstrate\\Sender\\";
        string FuncardFilePath = "\\CommonData\\Demonstrate\\FunCard\\";
        /// <summary>
        /// The folders must be seeded and the paths switched before packages are handled, since the
        /// write helpers only update files that already exist in the per-user folders and reads of
        /// absent files come back as 0xFF.
        /// </summary>
        public LCTServerMessageProxySpecial()
        {
            AllowMeesageForVistaAbove();
            InitializeTest(true, System.Windows.Forms.Application.StartupPath);
        }
        /// <summary>
        /// With isCopyFile true the fields first hold the application-side source folders, e.g.
        /// startup folder + "\CommonData\Demonstrate\Sender\", which CreatDataFolder reads; the
        /// assignments after the if run in both cases, so moving them above CreatDataFolder would
        /// make it list the destination folders instead of the sources.
        /// </summary>
        private void InitializeTest(bool isCopyFile, string appPath)
        {
            if (isCopyFile)
            {
                ScannerFilePath = appPath + ScannerFilePath;
                SenderFilePath = appPath + SenderFilePath;
                FuncardFilePath = appPath + FuncardFilePath;
                // Must run while the fields still hold the application-side paths.
                CreatDataFolder();
            }

            // Runs whether or not copying was requested; from here on every file helper resolves
            // names against the per-user folders.
            ScannerFilePath = APPDATA_PATH + "Scanner\\";
            SenderFilePath = APPDATA_PATH + "Sender\\";
            FuncardFilePath = APPDATA_PATH + "FunCard\\";

        }
        /// <summary>
        /// Creates the three per-user folders if absent, then copies each top-level file of the
        /// matching application-side folder into them; subfolders are not descended into.
        /// DirectoryInfo.GetFiles throws if an application-side folder does not exist, and that
        /// exception propagates out of the constructor.
        /// </summary>
        private void CreatDataFolder()
        {
            if (!System.IO.Directory.Exists(APPDATA_PATH + "Scanner"))
            {
                System.IO.Directory.CreateDirectory(APPDATA_PATH + "Scanner");
            }

            if (!System.IO.Directory.Exists(APPDATA_PATH + "Sender"))
            {
                System.IO.Directory.CreateDirectory(APPDATA_PATH + "Sender");
            }

            if (!System.IO.Directory.Exists(APPDATA_PATH + "FunCard"))
            {
                System.IO.Directory.CreateDirectory(APPDATA_PATH + "FunCard");
            }

            // ScannerFilePath still holds the application-side folder here because InitializeTest
            // calls this method before overwriting it.
            DirectoryInfo dirInfo = new DirectoryInfo(ScannerFilePath);

            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                // 拷贝文件
                CopyDirectory(fileInfo.FullName, APPDATA_PATH + "Scanner\\");
            }

            dirInfo = new DirectoryInfo(SenderFilePath);
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                // 拷贝文件
                CopyDirectory(fileInfo.FullName, APPDATA_PATH + "Sender\\");
            }

            dirInfo = new DirectoryInfo(FuncardFilePath);
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                // 拷贝文件
                CopyDirectory(fileInfo.FullName, APPDATA_PATH + "FunCard\\");
            }
        }
        /// <summary>
        /// 拷贝文件，如果不存在则创建
        /// </summary>
        /// <param name="oldFileName">原文件名及完整路径</param>
        /// <param name="newFilePath">新目录及完整路径</param>
        private void CopyDirectory(String oldFileName, String newFilePath)
        {
            // 获取文件名称（不包括路径）
            string FileName = Path.GetFileName(oldFileName);

            // 当目录不存在时创建
            if (!Directory.Exists(newFilePath))
                Directory.CreateDirectory(newFilePath);

            // 当文件不存在时拷贝
            if (!File.Exists(newFilePath + FileName))
            {
                // Copying only when the target name is absent keeps any per-user file already
                // changed by earlier write requests; the overwrite flag only matters if the file
                // appears between the check and the copy.
                File.Copy(oldFileName, newFilePath + FileName, true);
            }
        }

        /// <summary>
        /// Answers one package locally. The begin callback fires, a 20 ms pause follows, AckCode is
        /// set to 0, and for device type 0 the data is read from or written to the sender files.
        /// Device types 1 and 2 return false right after the begin callback, which makes the send
        /// loop forward the message instead, and no completion is raised. Any other device type, or
        /// a package type other than read or write, skips the file work but still completes. A null
        /// package returns true without raising anything.
        /// </summary>
        private bool SpecialHandle(PackageBase pack)
        {
            if (pack != null)
            {
                pack.OnBeginRequest(this, new BeginPackageRequestEventArgs(pack));
                System.Threading.Thread.Sleep(20);
                pack.AckCode = 0;
                if (pack.PackageType == PackTypes.read)
                {
                    PackageRequestRead read = pack as PackageRequestRead;
                    if (read.ReadType == ReadTypes.data)
                    {
                        PackageRequestReadData data = read as PackageRequestReadData;
                        // The reply length becomes the package's data length; with ReplyDataLength
                        // 16, GetSenderData fills a 16-byte buffer that is then copied into the
                        // front of data.Data.
                        data.DataLength = data.ReplyDataLength;
                        if (read.DeviceType == 1)
                        {
                            return false;
                        }
                        else if (read.DeviceType == 0)
                        {
                            byte[] senderData = new byte[data.ReplyDataLength];
                            GetSenderData(data.HighAddr, data.LowAddr, ref senderData, 0, data.ReplyDataLength);
                            Array.Copy(senderData, data.Data, senderData.Length);
                        }
                        else if (read.DeviceType == 2)
                        {
                            return false;
                        }

                    }
                    else if (read.ReadType == ReadTypes.file)
                    {
                        PackageRequestReadFile file = read as PackageRequestReadFile;
                        if (read.DeviceType == 1)
                        {
                            return false;
                        }
                        else if (read.DeviceType == 0)
                        {
                            // The bytes read from the sender file are saved to the path named in
                            // the package, replacing whatever that file held.
                            GetSenderFile(file.HighAddr, file.LowAddr, file.ReplyDataLength, file.FileNameWithPath);
                        }
                        else if (read.DeviceType == 2)
                        {
                            return false;
                        }
                    }
                }
                else if (pack.PackageType == PackTypes.write)
                {
                    PackageRequestWrite write = pack as PackageRequestWrite;
                    if (write.WriteType == WriteTypes.data)
                    {
                        PackageRequestWriteData wData = write as PackageRequestWriteData;
                        if (write.DeviceType == 1)
                        {
                            return false;
                        }
                        else if (write.DeviceType == 0)
                        {
                            byte[] data = new byte[wData.DataLength];
                            // The whole wData.Data array is written starting at LowAddr, since
                            // WriteSenderData writes data.Length bytes regardless of DataLength.
                            WriteSenderData(wData.HighAddr, wData.LowAddr, wData.Data, 0, wData.DataLength);
                        }
                        else if (write.DeviceType == 2)
                        {
                            return false;
                        }
                    }
                    else if (write.WriteType == WriteTypes.file)
                    {
                        PackageRequestWriteFile wFile = write as PackageRequestWriteFile;
                        if (write.DeviceType == 1)
                        {
                            return false;
                        }
                        else if (write.DeviceType == 0)
                        {
                            // The contents of the file named in the package are copied into the
                            // sender file at LowAddr; a missing source or target file leaves
                            // everything unchanged, but the package still completes.
                            WriteSenderFile(wFile.HighAddr, wFile.LowAddr, 0, wFile.FileNameWithPath);
                        }
                        else if (write.DeviceType == 2)
                        {
                            return false;
                        }
                    }
                }
                // Completion goes to the package first and then to BroadcastRecvedReplyEvent1
                // subscribers, each with its own args object.
                pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
                if (BroadcastRecvedReplyEvent1 != null)
                    BroadcastRecvedReplyEvent1(this, new CompletePackageRequestEventArgs(pack));
            }
            return true;
        }

        /// <summary>
        /// Replaces the base loop: it sleeps on the auto-reset event while the queue is empty, then
        /// drains it front to back. Each entry is read from the head under _sendListObj but removed
        /// only after it has been handled, so it stays in the list while SpecialHandle or
        /// SendMessage runs.
        /// </summary>
        protected override void SendThreadFun()
        {
            while (!_bSendTeminate)
            {
                if (_sendList.Count == 0)
                {
                    try
                    {
                        // ThreadInterruptedException is logged and the loop goes on to the
                        // termination check rather than ending the thread.
                        _sendListAutoResetEvent.WaitOne();
                    }
                    catch (ThreadInterruptedException ex)
                    {
                        Log.LogException(ex);
                    }
                }
                // Checked right after waking, so a wake-up with the terminate flag set returns
                // before any queued entry is handled.
                if (_bSendTeminate)
                {
                    return;
                }

                lock (_sendListMutexObj)
                {
                    // continue goes back to the outer while, which waits again if the list is
                    // still empty.
                    if (_sendList.Count == 0)
                        continue;
                }

                while (_sendList.Count != 0)
                {

                    string sndInf = null;
                    NotifyStruct notif = null;

                    lock (_sendListObj)
                    {
                        if (!(_sendList.Count > 0))
                        {
                            break;
                        }
                        notif = _sendList[0];
                    }

                    if (notif == null)
                        break;

                    int uMsg = (int)notif.SendID;
                    sndInf = notif.Info;

                    string msg;
                    msg = String.Format("发送消息-APIMessage.SendMessage: MsgID-{0},Info-{1}", notif.SendID.ToString(), sndInf);
                    TraceInfo(msg, LogProxyLeval.OFF);

                    try
                    {
                        // Entries without a package always go to the server window; entries with
                        // one go there only when SpecialHandle declines, e.g. device type 1, so a
                        // locally answered package never produces a window message.
                        if (notif.Packe == null || !SpecialHandle(notif.Packe))
                            APIMessage.SendMessage(_wndHandler, _serverWndName, uMsg, sndInf, ref _cds);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from either path are logged and the entry is still removed
                        // below, so one failing package does not stop the rest of the queue.
                        Log.LogException(ex);
                    }
                    // When termination is set during handling, the loop leaves before the removal,
                    // so the handled entry remains at the head.
                    if (_bSendTeminate)
                        break;

                    lock (_sendListObj)
                    {
                        // The count check keeps RemoveAt from being called on an empty list.
                        if (_sendList.Count > 0)
                            _sendList.RemoveAt(0);
                    }
                }
            }
        }

        #region Special
        #region Private Method

        /// <summary>
        /// Fills requestLen bytes of data from offset with bytes from the sender file chosen by
        /// regHigh, starting at byte regLow. If the file is missing, if the name is empty because
        /// regHigh falls in no mapped range, or if the file is shorter than regLow + requestLen,
        /// the whole span is set to 0xFF. For example regHigh 0x0215, regLow 0x10 and requestLen 4
        /// read bytes 16 to 19 of Sender\200 and need that file to be at least 20 bytes long.
        /// </summary>
        private void GetSenderData(ushort regHigh, ushort regLow, ref byte[] data, int offset, int requestLen)
        {
            string filename = "";
            filename = GetSenderCardFile(regHigh);
            filename = SenderFilePath + filename;

            if (!System.IO.File.Exists(filename))
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xFF;
                }
            }
            else
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);

                // A read that runs partly past the end is not returned in part: any shortfall
                // turns all requestLen bytes into 0xFF.
                if (fileInfo.Length < regLow + requestLen)
                {
                    for (int i = 0; i < requestLen; i++)
                    {
                        data[offset + i] = 0xFF;
                    }
                }
                else
                {
                    using (System.IO.FileStream openStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                    {
                        openStream.Seek(regLow, SeekOrigin.Begin);
                        openStream.Read(data, offset, requestLen);
                    }
                }
            }
        }

        /// <summary>
        /// FileMode.Create truncates the target, so after the write the file holds only the
        /// requested data.
        /// </summary>
        private void GetSenderFile(ushort regHigh, ushort regLow, int requestLen, string fileName)
        {
            // Creates the target's folder first so the FileStream below can create the file.
            CreatDic(fileName);
            byte[] data = new byte[requestLen];
            GetSenderData(regHigh, regLow, ref data, 0, requestLen);

            using (System.IO.FileStream openStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
            {
                openStream.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Mirrors GetSenderData for function card files, with one fixed answer: regHigh 0 with
        /// regLow 2 never touches a file and yields 0x01 followed by 0x81 bytes, so requestLen 3
        /// gives 01 81 81 at offset. Other addresses are read from FunCard files named by
        /// GetFunCardDataFile, with the same 0xFF fill for missing or short files.
        /// </summary>
        private void GetFunCardData(ushort regHigh, ushort regLow, ref byte[] data, int offset, int requestLen)
        {
            string filename = "";
            if (regHigh == 0 && regLow == 2)
            {
                for (int i = 0; i < requestLen; i++)
                {
                    if (i == 0)
                        data[offset + i] = 0x01;
                    else
                        data[offset + i] = 0x81;
                }

            }
            else
            {
                filename = "";
                filename = GetFunCardDataFile(regHigh);
                filename = FuncardFilePath + filename;

                if (!System.IO.File.Exists(filename))
                {
                    for (int i = 0; i < requestLen; i++)
                    {
                        data[offset + i] = 0xFF;
                    }
                }
                else
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);

                    if (fileInfo.Length < regLow + requestLen)
                    {
                        for (int i = 0; i < requestLen; i++)
                        {
                            data[offset + i] = 0xFF;
                        }
                    }
                    else
                    {
                        using (System.IO.FileStream openStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                        {
                            openStream.Seek(regLow, SeekOrigin.Begin);
                            openStream.Read(data, offset, requestLen);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as GetSenderFile but through GetFunCardData, so the target file is truncated and
        /// receives exactly requestLen bytes.
        /// </summary>
        private void GetFunCardFile(ushort regHigh, ushort regLow, int requestLen, string fileName)
        {
            CreatDic(fileName);
            byte[] data = new byte[requestLen];
            GetFunCardData(regHigh, regLow, ref data, 0, requestLen);

            using (System.IO.FileStream openStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
            {
                openStream.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Ensures the folder part of a file path exists; used before a file is created with
        /// FileMode.Create.
        /// </summary>
        private void CreatDic(string fileName)
        {
            string dirPath = System.IO.Path.GetDirectoryName(fileName);
            if (!System.IO.Directory.Exists(dirPath))
            {
                System.IO.Directory.CreateDirectory(dirPath);
            }
        }

        /// <summary>
        /// 写发送卡数据到文件
        /// </summary>
        private void WriteSenderData(ushort regHigh, ushort regLow, byte[] data, int offset, int requestLen)
        {
            string filename = "";
            filename = GetSenderCardFile(regHigh);
            filename = SenderFilePath + filename;

            // Only existing sender files are updated: a missing file, including the empty name
            // returned for an unmapped regHigh, ends the call, so OpenOrCreate below only ever
            // opens.
            if (!System.IO.File.Exists(filename))
            {
                return;
            }
            else
            {
                try
                {
                    using (System.IO.FileStream openStream
                        = new System.IO.FileStream(filename, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                    {
                        openStream.Seek(regLow, SeekOrigin.Begin);
                        // Writes the entire data array beginning at byte regLow, overwriting bytes
                        // in place and lengthening the file when regLow + data.Length passes its
                        // end; requestLen is not consulted. E.g. a 4-byte array at regLow 30 in a
                        // 32-byte file makes it 34 bytes.
                        openStream.Write(data, offset, data.Length);
                    }
                }
                catch (System.Exception exc)
                {
                    // Any exception is caught and discarded, so a failed write is not reported to
                    // SpecialHandle, which still completes the package.
                    exc.ToString();
                }
            }
        }

        /// <summary>
        /// 写发送卡页文件
        /// </summary>
        private void WriteSenderFile(ushort regHigh, ushort regLow, int offset, string fileName)
        {
            byte[] data = null;

            // Reads the whole source file into memory and writes it into the sender file for
            // regHigh at byte regLow; a missing source or target file returns without any change.
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    data = new byte[fs.Length];
                    // SpecialHandle passes offset 0, so the buffer receives the file from its
                    // first byte.
                    fs.Read(data, offset, data.Length);
                }

                string filename = "";
                filename = GetSenderCardFile(regHigh);
                filename = SenderFilePath + filename;

                if (!System.IO.File.Exists(filename))
                {
                    return;
                }
                using (System.IO.FileStream openStream
                   = new System.IO.FileStream(filename, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                {
                    openStream.Seek(regLow, SeekOrigin.Begin);
                    openStream.Write(data, 0, data.Length);
                }
            }
            catch (System.Exception exc)
            {
                // As in WriteSenderData, exceptions are dropped and the caller sees no failure.
                exc.ToString();
            }
        }

        /// <summary>
        /// 写功能卡数据到文件
        /// </summary>
        private void WriteFunCardData(ushort regHigh, ushort regLow, byte[] data, int offset, int requestLen)
        {
            string filename = "";
            filename = GetFunCardDataFile(regHigh);
            filename = FuncardFilePath + filename;

            // Same rules as WriteSenderData, but against FunCard files named by
            // GetFunCardDataFile; unlike GetFunCardData there is no special case for regHigh 0
            // with regLow 2, so such a write goes to FunCard\0000.
            if (!System.IO.File.Exists(filename))
            {
                return;
            }
            else
            {
                try
                {
                    using (System.IO.FileStream openStream
                        = new System.IO.FileStream(filename, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                    {
                        openStream.Seek(regLow, SeekOrigin.Begin);
                        openStream.Write(data, offset, data.Length);
                    }
                }
                catch (System.Exception exc)
                {
                    exc.ToString();
                }
            }
        }

        /// <summary>
        /// 写功能卡页文件
        /// </summary>
        private void WriteFunCardFile(ushort regHigh, ushort regLow, int offset, string fileName)
        {
            byte[] data = null;

            // Same steps as WriteSenderFile, copying the whole source file into the FunCard file
            // for regHigh at byte regLow.
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    data = new byte[fs.Length];
                    fs.Read(data, offset, data.Length);
                }

                string filename = "";
                filename = GetFunCardDataFile(regHigh);
                filename = FuncardFilePath + filename;

                if (!System.IO.File.Exists(filename))
                {
                    return;
                }
                using (System.IO.FileStream openStream
                   = new System.IO.FileStream(filename, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                {
                    openStream.Seek(regLow, SeekOrigin.Begin);
                    openStream.Write(data, 0, data.Length);
                }
            }
            catch (System.Exception exc)
            {
                exc.ToString();
            }
        }

        #endregion

        #region Help Method

        /// <summary>
        /// Maps regHigh to the name of its 0x100-wide block, written in lowercase hex without
        /// leading zeros, e.g. 0x0a35 gives "a00" and 0x1b20 gives "1b00". Values below 0x200, from
        /// 0xc00 to 0xdff, from 0x1100 to 0x1aff and from 0x1c00 up get an empty string.
        /// </summary>
        private static string GetScanBdFileName(ushort regHigh)
        {
            string fileName = "";
            if (regHigh >= 0x200 && regHigh < 0x300)
            {
                fileName = "200";
            }
            else if (regHigh >= 0x300 && regHigh < 0x400)
            {
                fileName = "300";
            }
            else if (regHigh >= 0x400 && regHigh < 0x500)
            {
                fileName = "400";
            }
            else if (regHigh >= 0x500 && regHigh < 0x600)
            {
                fileName = "500";
            }
            else if (regHigh >= 0x600 && regHigh < 0x700)
            {
                fileName = "600";
            }
            else if (regHigh >= 0x700 && regHigh < 0x800)
            {
                fileName = "700";
            }
            else if (regHigh >= 0x800 && regHigh < 0x900)
            {
                fileName = "800";
            }
            else if (regHigh >= 0x900 && regHigh < 0xa00)
            {
                fileName = "900";
            }
            else if (regHigh >= 0xa00 && regHigh < 0xb00)
            {
                fileName = "a00";
            }
            else if (regHigh >= 0xb00 && regHigh < 0xc00)
            {
                fileName = "b00";
            }
            else if (regHigh >= 0xe00 && regHigh < 0xf00)
            {
                fileName = "e00";
            }
            else if (regHigh >= 0xf00 && regHigh < 0x1000)
            {
                fileName = "f00";
            }
            else if (regHigh >= 0x1000 && regHigh < 0x1100)
            {
                fileName = "1000";
            }
            else if (regHigh >= 0x1b00 && regHigh < 0x1c00)
            {
                fileName = "1b00";
            }
            return fileName;
        }


        /// <summary>
        /// Sender card files are not all 0x100 wide: 0x220 to 0x22F has its own file "220" cut out
        /// of the "200" block, and the 0x300 and 0x400 blocks split after 0x10, so 0x305 gives
        /// "300" but 0x345 gives "310". Values from 0x0010 to 0x01FF, from 0x600 to 0x7FF and from
        /// 0xa00 up yield an empty name, which the callers treat as a missing file. The regHigh
        /// &gt;= 0 test is always true for a ushort.
        /// </summary>
        private static string GetSenderCardFile(ushort regHigh)
        {
            string fileName = "";
            if (regHigh >= 0x0000 && regHigh < 0x0010)
            {
                fileName = "0000";
            }
            else if ((regHigh >= 0x200 && regHigh < 0x220) || (regHigh >= 0x230 && regHigh < 0x300))
            {
                fileName = "200";
            }
            else if (regHigh >= 0x220 && regHigh < 0x230)
            {
                fileName = "220";
            }
            else if (regHigh >= 0x300 && regHigh < 0x310)
            {
                fileName = "300";
            }
            else if (regHigh >= 0x310 && regHigh < 0x400)
            {
                fileName = "310";
            }
            else if (regHigh >= 0x400 && regHigh < 0x410)
            {
                fileName = "400";
            }
            else if (regHigh >= 0x410 && regHigh < 0x500)
            {
                fileName = "410";
            }
            else if (regHigh >= 0x500 && regHigh < 0x600)
            {
                fileName = "500";
            }
            else if (regHigh >= 0x800 && regHigh < 0x900)
            {
                fileName = "800";
            }
            else if (regHigh >= 0x900 && regHigh < 0xa00)
            {
                fileName = "900";
            }
            return fileName;
        }


        /// <summary>
        /// Same layout as GetSenderCardFile except that 0x200 to 0x2FF is one "200" file and 0x600
        /// to 0x7FF map to "600" and "700"; e.g. 0x0650 gives "600", while 0x0010 to 0x01FF and
        /// 0xa00 up give an empty name.
        /// </summary>
        private static string GetFunCardDataFile(ushort regHigh)
        {
            string fileName = "";
            if (regHigh >= 0x0000 && regHigh < 0x0010)
            {
                fileName = "0000";
            }
            else if (regHigh >= 0x200 && regHigh < 0x300)
            {
                fileName = "200";
            }
            else if (regHigh >= 0x300 && regHigh < 0x310)
            {
                fileName = "300";
            }
            else if (regHigh >= 0x310 && regHigh < 0x400)
            {
                fileName = "310";
            }
            else if (regHigh >= 0x400 && regHigh < 0x410)
            {
                fileName = "400";
            }
            else if (regHigh >= 0x410 && regHigh < 0x500)
            {
                fileName = "410";
            }
            else if (regHigh >= 0x500 && regHigh < 0x600)
            {
                fileName = "500";
            }
            else if (regHigh >= 0x600 && regHigh < 0x700)
            {
                fileName = "600";
            }
            else if (regHigh >= 0x700 && regHigh < 0x800)
            {
                fileName = "700";
            }
            else if (regHigh >= 0x800 && regHigh < 0x900)
            {
                fileName = "800";
            }
            else if (regHigh >= 0x900 && regHigh < 0xa00)
            {
                fileName = "900";
            }
            return fileName;
        }

        #endregion

        #endregion Special
    }

    /// <summary>
    /// Bit flags with the same values as the Win32 SendMessageTimeout SMTO_ constants; they combine
    /// with |, e.g. SMTO_BLOCK | SMTO_ABORTIFHUNG is 0x3, and SMTO_NORMAL, being 0, adds nothing to
    /// a combination.
    /// </summary>
    [Flags()]
    internal enum SendMessageTimeoutFlags : uint
    {
        SMTO_NORMAL = 0x0,
        SMTO_BLOCK = 0x1,
        SMTO_ABORTIFHUNG = 0x2,
        SMTO_NOTIMEOUTIFNOTHUNG = 0x8,
        SMTO_ERRORONEXIT = 0x20
    }
}
