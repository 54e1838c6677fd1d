/*
 * Simulates a controller connection for a demonstration mode: request packages are not sent to
 * hardware but queued and answered on a background thread from flash-image files under the user's
 * application-data folder. Construction stores one equipment entry, built from app settings, under
 * the key "COM99", and can copy seed files from the application folder into the scanner, sender
 * and function-card folders. Initalize starts the reply thread, the Send* methods enqueue, and the
 * thread handles packages in arrival order, raising begin and completion events around a read or
 * write of the matching file. Device type 0, 1 or 2 picks the sender, scanner or function-card
 * file family, the register high address picks the file and the low address the byte offset inside
 * it. Terminate signals the thread and waits up to one second for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Nova.Message.Common;
using SyveTra.Message.Client;
using System.Configuration;
using SyveTra.GigabitSystem.Log;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Test
{
    public class LCTServerProxyTest : LCTServerMessageProxy
    {

        #region  保存文件路径

        /// <summary>
        /// These three paths start out relative. Initialize first prefixes them with the
        /// application path so they can serve as copy sources, then replaces them with folders
        /// under APPDATA_PATH, which every later read and write uses.
        /// </summary>
        private string ScannerFilePath   = @"\CommonData\Demonstrate\Scanner\";     //扫描板Flash
        private string SenderFilePath    = @"\CommonData\Demonstrate\Sender\";      //发送卡Flash
        private string FuncardFilePath   = @"\CommonData\Demonstrate\FunCard\";     //功能卡Flash
        /// <summary>
        /// Set by Register, cleared by UnRegister and Terminate, and exposed through IsRegisted.
        /// </summary>
        private bool _isRegisted = false;  //是否注册
        #endregion

        /// <summary>
        /// Root of the simulated flash files, under the per-user roaming application-data folder.
        /// It ends with a backslash so that "Scanner\", "Sender\" and "FunCard\" can be appended
        /// directly.
        /// </summary>
        public static readonly string APPDATA_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\SyveTra 2012\\Config\\CommonData\\Demonstrate\\";

        /// <summary>
        /// 发送卡级联数量
        /// </summary>
        public int EquipTypeCount
        {
            get;
            set;
        }

        #region 构造函数
        /// <summary>
        /// 构造
        /// </summary>
        public LCTServerProxyTest()
        {
            // The parameterless form always copies seed files from the executable's folder.
            Initialize(true,Application.StartupPath);
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="isCopyFile">是否拷贝文件</param>
        /// <param name="AppPath">应用程序路径</param>
        public LCTServerProxyTest(bool isCopyFile, string AppPath)
        {
            Initialize(isCopyFile,AppPath);
        }

        /// <summary>
        /// Builds the single equipment entry, then prepares the file folders. The order matters:
        /// CreatDataFolder enumerates ScannerFilePath and the others while they still point at the
        /// application-path sources. The assignments after the if then retarget them at the copies,
        /// so both constructors end up reading and writing under APPDATA_PATH whether or not
        /// copying ran.
        /// </summary>
        private void Initialize(bool isCopyFile, string appPath)
        {
            // The simulated sending-card chain. Its cascade count comes from configuration and is
            // mirrored into EquipTypeCount.
            EquipmentInfo equipTypeInfo = new EquipmentInfo();
            equipTypeInfo.EquipTypeCount = GetSenderCardCascadeCount();
            this.EquipTypeCount = equipTypeInfo.EquipTypeCount;
            equipTypeInfo.FirstSenderSN = "9912310000999999";
            equipTypeInfo.ModuleID = GetSenderCardModuleID();
            equipTypeInfo.EquipmentInfoList.Add(equipTypeInfo);
            EquipmentTable.Add("COM99", equipTypeInfo);
            // When this is false, no folders are created or filled here. Reads then return 0xff
            // and writes are skipped until files exist under APPDATA_PATH.
            if (isCopyFile)
            {
                ScannerFilePath = appPath + ScannerFilePath;
                SenderFilePath = appPath + SenderFilePath;
                FuncardFilePath = appPath + FuncardFilePath;
                CreatDataFolder();
            }
            ScannerFilePath   = APPDATA_PATH + @"Scanner\";
            SenderFilePath    = APPDATA_PATH + @"Sender\";
            FuncardFilePath   = APPDATA_PATH + @"FunCard\";
        }

        /// <summary>
        /// 获取发送卡级联数量
        /// </summary>
        private int GetSenderCardCascadeCount()
        {
            // A missing or empty setting becomes "1". A non-numeric value such as "abc" also
            // yields 1: TryParse sets its output to 0 on failure, so the explicit reset is what
            // keeps the default. Zero and negative values pass through unchanged.
            string strSenderCardCascadeCount = "";
            strSenderCardCascadeCount = ConfigurationManager.AppSettings["SenderCardCascadeCount"];
            if (strSenderCardCascadeCount == null || strSenderCardCascadeCount == "")
            {
                strSenderCardCascadeCount = "1";
            }
            int nSenderCascadeCount = 1;
            if (!int.TryParse(strSenderCardCascadeCount, out nSenderCascadeCount))
            {
                nSenderCascadeCount = 1;
            }
            return nSenderCascadeCount;
        }

        /// <summary>
        /// 获取发送卡模块编号
        /// </summary>
        private ushort GetSenderCardModuleID()
        {
            // Uses the same fallback pattern as the cascade count, with default 4355. The final
            // cast to ushort keeps only the low 16 bits in the default unchecked context, so a
            // setting of 65537 would give 1.
            string strSenderCardModuleID = "";
            strSenderCardModuleID = ConfigurationManager.AppSettings["SenderCardModuleID"];
            if (strSenderCardModuleID == null || strSenderCardModuleID == "")
            {
                strSenderCardModuleID = "4355";
            }
            int nSenderCardModuleID = 4355;
            if (!int.TryParse(strSenderCardModuleID, out nSenderCardModuleID))
            {
                nSenderCardModuleID = 4355;
            }
            return (ushort)nSenderCardModuleID;
        }
        #endregion
        /// <summary>
        /// 创建数据文件夹
        /// </summary>
        private void CreatDataFolder()
        {
            // Creates the three destination folders, then copies every top-level file of each
            // source folder into them; subfolders are not copied. If a source folder does not
            // exist, GetFiles throws DirectoryNotFoundException and the exception leaves the
            // constructor.
            if (!Directory.Exists(APPDATA_PATH + "Scanner"))
            {
                Directory.CreateDirectory(APPDATA_PATH + "Scanner");
            }
            if (!Directory.Exists(APPDATA_PATH + "Sender"))
            {
                Directory.CreateDirectory(APPDATA_PATH + "Sender");
            }
            if (!Directory.Exists(APPDATA_PATH + "FunCard"))
            {
                Directory.CreateDirectory(APPDATA_PATH + "FunCard");
            }

            //Scan
            DirectoryInfo p = new DirectoryInfo(ScannerFilePath);
            // Each file goes through CopyDirectory, which copies only when the destination name is
            // absent. Files already changed by earlier demo writes are therefore kept across
            // restarts.
            foreach (FileInfo pp in p.GetFiles())
            {
                CopyDirectory(pp.FullName, APPDATA_PATH + "Scanner\\");
            }

            //SendBd
            p = new DirectoryInfo(SenderFilePath);
            foreach (FileInfo pp in p.GetFiles())
            {
                CopyDirectory(pp.FullName, APPDATA_PATH + "Sender\\");
            }

            //功能卡
            p = new DirectoryInfo(FuncardFilePath);
            foreach (FileInfo pp in p.GetFiles())
            {
                CopyDirectory(pp.FullName,APPDATA_PATH+ "FunCard\\");
            }
        }

        /// <summary>
        /// Copies a single file into newFilePath. That path must end with a separator because the
        /// target name is joined by plain concatenation. An existing target is left as it is, so
        /// File.Copy runs only when nothing is there yet.
        /// </summary>
        private void CopyDirectory(string oldFileName, string newFilePath)
        {
            string newFileName = Path.GetFileName(oldFileName);
            if (!Directory.Exists(newFilePath))
            {
                Directory.CreateDirectory(newFilePath);
            }

            if (File.Exists(newFilePath + newFileName))
            {
            }
            else
            {
                File.Copy(oldFileName, newFilePath + newFileName, true);
            }
        }

        /// <summary>
        /// 是否已成功注册
        /// </summary>
        public override bool IsRegisted
        {
            get
            {
                return _isRegisted;
            }
        }


        /// <summary>
        /// Pending packages in arrival order. The list is shared by the Send* callers and the reply
        /// thread, and both lock the list object itself.
        /// </summary>
        List<PackageBase> _packageList = new List<PackageBase>();
        /// <summary>
        /// Created by the first Initalize call. A Thread can be started only once, so once it has
        /// run and stopped it is not started again, and the exit event stays set as well.
        /// </summary>
        Thread _replyThread = null;
        /// <summary>
        /// A manual-reset event, so once Terminate sets it, it stays signalled and every later
        /// WaitOne in the loop returns true at once.
        /// </summary>
        ManualResetEvent _exitThread = new ManualResetEvent(false);

        /// <summary>
        /// Reports a connection without opening anything.
        /// </summary>
        public override bool ConnectController()
       {
           return true;
       }
        /// <summary>
        /// Starts the reply thread only while it is still unstarted. Repeat calls, or calls after
        /// Terminate, find it running or stopped and do nothing.
        /// </summary>
        public override void Initalize()
        {

            if (_replyThread == null)
            {
                _replyThread = new Thread(new ThreadStart(ReplyThreadCallback));
            }

            if (_replyThread.ThreadState == ThreadState.Unstarted)
            {
                _replyThread.Start();
            }
        }

        /// <summary>
        /// The loop sees the signal within its 50 ms wait. A package already in progress takes at
        /// least 20 ms plus its file work and event handlers, and if the thread has not ended after
        /// 1000 ms it is aborted.
        /// </summary>
        public override void Terminate()
        {
            _isRegisted = false;
            if (_replyThread != null)
            {
                _exitThread.Set();
                if (!_replyThread.Join(1000))
                {
                    _replyThread.Abort();
                }
            }
        }

        /// <summary>
        /// Always succeeds and reports "test" as the server version; the window name is not used.
        /// </summary>
        public override bool Register(string serverWndName, out string serverVer)
        {
            serverVer = "test"; 
            _isRegisted = true;
            return true;
        }

        public override bool UnRegister()
        {
            _isRegisted = false;
            return true;
        }

        /// <summary>
        /// Queues a package under the queue's lock, as the reply loop takes under it: the Send*
        /// methods are called from any thread, the reply thread's completion handlers among them.
        /// </summary>
        private void Enqueue(PackageBase package)
        {
            lock (_packageList)
            {
                _packageList.Add(package);
            }
        }

        /// <summary>
        /// All single-package Send methods queue and return true at once. The answer comes later,
        /// on the reply thread, through the package's completion event.
        /// </summary>
        public override bool SendRequestReadData(PackageRequestReadData pack)
        {
            Enqueue(pack);
            return true;
        }

        public override bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            Enqueue(pack);
            return true;
        }

        public override bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
            Enqueue(pack);
            return true;
        }

        public override bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            Enqueue(pack);
            return true;
        }

        public override bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            Enqueue(pack);
            return true;
        }

        public override bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            Enqueue(pack);
            return true;
        }

        /// <summary>
        /// The members of a combination are queued one by one in list order. Each gets its own
        /// begin and completion events, and the combination package itself raises none.
        /// </summary>
        public override bool SendCombinationRequest(PackageRequestCombination pack)
        {
            for (int i = 0; i < pack.PackageList.Count; i++)
            {
                Enqueue(pack.PackageList[i]);
            }
            return true;
        }

        /// <summary>
        /// Runs synchronously, not through the queue. It writes four zero bytes at offset 0 of the
        /// sender file for high address 0x500, chosen by DesAddr: 0 gives "500", 1 to 4 give
        /// "500_2" to "500_5", and anything else gives "500".
        /// </summary>
        public void ClearScreenData(byte DesAddr)
        {
            WriteSenderData(0x500, 0, new byte[4],0,DesAddr);
        }
        /// <summary>
        /// Reports result 1 without queuing anything.
        /// </summary>
        public override bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            result = 1;
            return true;
        }


        /// <summary>
        /// Names the file "&lt;deviceType&gt;_&lt;highAddr as four upper-case hex digits&gt;"
        /// inside pathName; for example, device 1 at high address 0x200 gives "1_0200". The low
        /// address is the byte offset, and write errors are logged rather than thrown.
        /// </summary>
        private void WriteFileMappingAsHW(string pathName, byte deviceType, UInt16 highAddr, UInt16 lowAddr, byte[] data,int offset,int len)
        {
            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }

            string fileName = pathName + @"\" + deviceType.ToString() + @"_" + highAddr.ToString("X4");

            using (FileStream fileStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite,FileShare.Read))
            {
                try
                {
                    fileStream.Seek(lowAddr, SeekOrigin.Begin);
                    fileStream.Write(data, offset, len);
                }
                catch (Exception e)
                {
                    SystemLogCtrl.Error(e.ToString());
                }
                finally
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
        }


        /// <summary>
        /// Handles at most one package per pass and then waits 50 ms again, so each package takes
        /// at least about 70 ms. Everything, including the event handlers, runs on this thread.
        /// </summary>
        private void ReplyThreadCallback()
        {
            while (!_exitThread.WaitOne(50, false))
            {
                // Count is read outside the lock. Only this thread removes items, so a nonzero
                // count still holds once the lock is taken.
                if (_packageList.Count > 0)
                {
                    PackageBase package;
                    lock (_packageList)
                    {
                        package = _packageList[0];
                        _packageList.RemoveAt(0);
                    }
                    // A null entry is dropped without any events.
                    if (package == null)
                    {
                        continue;
                    }
                
                    package.OnBeginRequest(this, new BeginPackageRequestEventArgs(package));
                    // Puts a short delay between the begin and completion events.
                    Thread.Sleep(20);
                    package.AckCode = AckCodes.Success;

                    // AckCode is set to Success before any file work. A missing file, an unmapped
                    // address or an unknown device type still completes as a success.
                    if (package.PackageType == PackTypes.read)
                    {
                        PackageRequestRead requestREadPackage = (PackageRequestRead)package;
                        if (requestREadPackage.ReadType == ReadTypes.data)
                        {
                            PackageRequestReadData requestReadDataPackage = (PackageRequestReadData)requestREadPackage;
                            // A zero reply length logs and returns, which ends the reply loop.
                            // This package gets no completion event, and no later queued package
                            // is answered.
                            if (requestReadDataPackage.ReplyDataLength == 0)
                            {
                                SystemLogCtrl.Info("Failed to enter demo mode");
                                return;
                            }

                            // Array.Copy copies the whole ReplyDataLength buffer, so the package's
                            // Data must hold at least that many bytes.
                            requestReadDataPackage.DataLength = requestReadDataPackage.ReplyDataLength;
                            // Device type 1 is the scanner family, 0 the sender family (which is
                            // also keyed by DesAddr), and 2 the function-card family. Any other
                            // value leaves Data untouched.
                            if (requestREadPackage.DeviceType == 1)
                            {
                                byte[] data = new byte[requestReadDataPackage.ReplyDataLength];
                                GetScanBdData(requestReadDataPackage.HighAddr, requestReadDataPackage.LowAddr, ref data, 0, requestReadDataPackage.ReplyDataLength);
                                Array.Copy(data, requestReadDataPackage.Data, data.Length);
                            }
                            else if (requestREadPackage.DeviceType == 0)
                            {
                                byte[] data = new byte[requestReadDataPackage.ReplyDataLength];
                                GetSenderData(requestReadDataPackage.HighAddr, requestReadDataPackage.LowAddr, ref data, 0, requestReadDataPackage.ReplyDataLength, requestReadDataPackage.DesAddr);
                                Array.Copy(data, requestReadDataPackage.Data, data.Length);
                            }
                            else if(requestREadPackage.DeviceType == 2)
                            {
                                byte[] data = new byte[requestReadDataPackage.ReplyDataLength];
                                GetFunCardData(requestReadDataPackage.HighAddr, requestReadDataPackage.LowAddr, ref data, 0, requestReadDataPackage.ReplyDataLength);
                                Array.Copy(data, requestReadDataPackage.Data, data.Length);
                            }
                        }
                        else if (requestREadPackage.ReadType == ReadTypes.file)
                        {
                            // File reads generate the bytes the same way as data reads, then
                            // create or overwrite FileNameWithPath with them.
                            PackageRequestReadFile requestReadDataPackage =
                                (PackageRequestReadFile)requestREadPackage;
                            if (requestReadDataPackage.ReplyDataLength == 0)
                            {
                                SystemLogCtrl.Info("Failed to enter demo mode");
                                return;
                            }
                            if (requestREadPackage.DeviceType == 1)
                            {
                                GetScanBdFile(requestReadDataPackage.HighAddr, requestReadDataPackage.LowAddr, requestReadDataPackage.ReplyDataLength, requestReadDataPackage.FileNameWithPath);
                            }
                            else if (requestREadPackage.DeviceType == 0)
                            {
                                GetSenderFile(requestReadDataPackage.HighAddr, requestReadDataPackage.LowAddr, requestReadDataPackage.ReplyDataLength, requestReadDataPackage.FileNameWithPath,requestReadDataPackage.DesAddr);
                            }
                            else if(requestREadPackage.DeviceType == 2)
                            {
                                GetFunCardFile(requestReadDataPackage.HighAddr,requestReadDataPackage.LowAddr,requestReadDataPackage.ReplyDataLength, requestReadDataPackage.FileNameWithPath);
                            }
                        }
                    }
                    else if (package.PackageType == PackTypes.write)
                    {
                        // Writes update the simulated files in place, and only files that already
                        // exist.
                        PackageRequestWrite requestWirtePackage = (PackageRequestWrite)package;
                        if (requestWirtePackage.WriteType == WriteTypes.data)
                        {
                            PackageRequestWriteData requestWriteDataPackage =
                                (PackageRequestWriteData)requestWirtePackage;
                            if (requestWirtePackage.DeviceType == 1)
                            {
                                WriteScanBdData(requestWriteDataPackage.HighAddr, requestWriteDataPackage.LowAddr,
                                    requestWriteDataPackage.Data, 0, requestWriteDataPackage.DataLength);
                            }
                            else if (requestWirtePackage.DeviceType == 0)
                            {
                                // WriteSenderData takes no length, so it writes all of Data
                                // whatever DataLength says.
                                WriteSenderData(requestWriteDataPackage.HighAddr, requestWriteDataPackage.LowAddr,
                                    requestWriteDataPackage.Data, 0, requestWriteDataPackage.DesAddr);
                            }
                            else if(requestWirtePackage.DeviceType == 2)
                            {
                                WriteFunCardData(requestWriteDataPackage.HighAddr, requestWriteDataPackage.LowAddr,
                                    requestWriteDataPackage.Data, 0, requestWriteDataPackage.DataLength);
                            }
                        }
                        else if (requestWirtePackage.WriteType == WriteTypes.file)
                        {
                            PackageRequestWriteFile requestWriteDataPackage =
                                (PackageRequestWriteFile)requestWirtePackage;
                            if (requestWirtePackage.DeviceType == 1)
                            {
                                // File writes copy the full content of FileNameWithPath into the
                                // simulated file, starting at LowAddr.
                                WriteScanBdFile(requestWriteDataPackage.HighAddr, requestWriteDataPackage.LowAddr,
                                    0, requestWriteDataPackage.FileNameWithPath);
                            }
                            else if (requestWirtePackage.DeviceType == 0)
                            {
                                //把文件映射
                                WriteSenderFile(requestWriteDataPackage.HighAddr, requestWriteDataPackage.LowAddr,0, requestWriteDataPackage.FileNameWithPath);
                            }
                            else if(requestWirtePackage.DeviceType == 2)
                            {
                                WriteFunCardFile(requestWriteDataPackage.HighAddr, requestWriteDataPackage.LowAddr,
                                   0, requestWriteDataPackage.FileNameWithPath);
                            }
                            
                        }
                    }
                    package.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(package));
                    // The broadcast comes after the package's own completion and uses a new args
                    // object. Handlers run on the reply thread, so UI code has to marshal back to
                    // its own thread.
                    if (BroadcastRecvedReplyEvent1 != null)
                    {
                        BroadcastRecvedReplyEvent1(this, new CompletePackageRequestEventArgs(package));
                    }
                }
            }
        }
        /// <summary>
        /// Raised for every handled package that reaches the end of the loop body.
        /// </summary>
        public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent1;
        #region 获取模拟数的数据
        /// <summary>
        /// Resolves the file from the high and low address and fills the request with 0xff first.
        /// If the file is too short, it copies only the bytes that exist from regLow on. For
        /// example, with a 100-byte file, regLow 90 and requestLen 20, bytes 90 to 99 land at
        /// data[offset] to data[offset+9] and the other ten stay 0xff. An unmapped address gives an
        /// empty name, so the path is the folder itself, File.Exists is false, and the whole
        /// request is 0xff.
        /// </summary>
        private void GetScanBdData(ushort regHigh, ushort regLow, ref byte[] data, int offset, int requestLen)
        {
            string fileName = "";
            fileName = GetScanBdFileName(regHigh, regLow);
            fileName = ScannerFilePath + fileName;
            if (!File.Exists(fileName))
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }
                return;
            }

            System.IO.FileInfo info = new FileInfo(fileName);
            for (int i = 0; i < requestLen; i++)
            {
                data[offset + i] = 0xff;
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite,FileShare.ReadWrite))
            {
                //数据放在文件尾部，文件长度不足返回 0xff
                if (info.Length < regLow + requestLen)
                {
                    long temp = info.Length - regLow;
                    // When regLow is at or past the end of the file, nothing is read and the
                    // request stays all 0xff.
                    if (temp > 0)
                    {
                        fs.Seek(regLow, SeekOrigin.Begin);
                        fs.Read(data, offset, (int)temp);
                    }
                    return;
                }

                {
                    fs.Seek(regLow, SeekOrigin.Begin);
                    fs.Read(data, offset, requestLen);
                }
            }
        }
        /// <summary>
        /// Writes the simulated read to fileName. The file is recreated and holds only the data.
        /// </summary>
        private void GetScanBdFile(UInt16 regHigh, UInt16 regLow, Int32 requestLen, string fileName)
        {
            // The parent folder is created first because FileMode.Create does not create
            // directories.
            CreatDic(fileName);
            // The output always holds exactly requestLen bytes, with 0xff wherever the simulated
            // file had no data.
            byte[] data = new byte[requestLen];
            GetScanBdData(regHigh, regLow, ref data, 0, requestLen);
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                fs.Write(data, 0, data.Length);
            }
        }
        /// <summary>
        /// Unlike the scanner read, a file that is too short gives no partial data. With a 100-byte
        /// file, regLow 90 and requestLen 20, all 20 bytes are 0xff. senderAddr only matters for
        /// the 0x500 range, through GetSenderCardFile.
        /// </summary>
        private void GetSenderData(ushort regHigh, ushort regLow, ref byte[] data, int offset, int requestLen, byte senderAddr)
        {
            string fileName = "";
            fileName = GetSenderCardFile(regHigh, senderAddr);
            fileName = SenderFilePath + fileName;
            if (!File.Exists(fileName))
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset+i] = 0xff;
                }
                return;
            }

            System.IO.FileInfo info = new FileInfo(fileName);
            //数据放在文件尾部，文件长度不足返回 0xff
            if (info.Length < regLow + requestLen)
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset+i] = 0xff;
                }
                return;
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite,FileShare.ReadWrite))
            {
                fs.Seek(regLow, SeekOrigin.Begin);
                fs.Read(data, offset, requestLen);
            }
        }
        /// <summary>
        /// Builds the file the same way as GetScanBdFile, but from the sender files for the given
        /// address.
        /// </summary>
        private void GetSenderFile(UInt16 regHigh, UInt16 regLow, Int32 requestLen, string fileName, byte senderAddr)
        {
            CreatDic(fileName);
            byte[] data = new byte[requestLen];
            GetSenderData(regHigh, regLow, ref data, 0, requestLen, senderAddr);
            using (FileStream fs = new FileStream(fileName, FileMode.Create,FileAccess.ReadWrite,FileShare.ReadWrite))
            {
                fs.Write(data, 0, data.Length);
            }
        }
        /// <summary>
        /// High address 0 with low address 2 returns a fixed pattern without touching any file:
        /// 0x01 first, then 0x81 for every further byte, so requestLen 3 gives 01 81 81. Other
        /// addresses follow the sender rule, where a missing or too-short file gives all 0xff.
        /// </summary>
        private void GetFunCardData(ushort regHigh, ushort regLow, ref byte[] data, int offset, int requestLen)
        {

            if (regHigh == 0 && regLow == 2)
            {
                for (int i = 0; i < requestLen; i++)
                {
                    if (i == 0)
                    {
                        data[offset + i] = 0x01;
                    }
                    else
                    {
                        data[offset + i] = 0x81;
                    }
                }
                return;
            }

            string fileName = "";
            fileName = GetFunCardDataFile(regHigh);
            fileName = this.FuncardFilePath + fileName;
            if (!File.Exists(fileName))
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }
                return;
            }

            System.IO.FileInfo info = new FileInfo(fileName);
            //数据放在文件尾部，文件长度不足返回 0xff
            if (info.Length < regLow + requestLen)
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }
                return;
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                fs.Seek(regLow, SeekOrigin.Begin);
                fs.Read(data, offset, requestLen);
            }
        }
        /// <summary>
        /// Builds the file the same way as GetScanBdFile, but from the function-card files.
        /// </summary>
        private void GetFunCardFile(UInt16 regHigh, UInt16 regLow, Int32 requestLen, string fileName)
        {
            CreatDic(fileName);
            byte[] data = new byte[requestLen];
            GetFunCardData(regHigh, regLow, ref data, 0, requestLen);
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                fs.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Creates the folder that will contain fileName, if it is missing.
        /// </summary>
        private void CreatDic(string fileName)
        {
            string str = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(str))
            {
                Directory.CreateDirectory(str);
            }
        }
        #endregion

        #region 写入模拟数据

        /// <summary>
        /// Two register pairs are redirected: (0x100, 25) and (0x100, 94) become 8-byte blocks in
        /// the 0x200 file at offsets 141 and 234. They are applied as a masked merge, and only when
        /// data holds exactly 11 bytes; any other length is ignored. All other addresses are a
        /// plain write of requestLen bytes at regLow.
        /// </summary>
        private void WriteScanBdData(UInt16 regHigh, UInt16 regLow, byte[] data, int offset, int requestLen)
        {
            string fileName = "";

            bool bWriteCfg = false;
            if ((regHigh == 0x100) && (regLow == 25))
            {
                if (data.Length != 11)
                {
                    return;
                }

                regLow = 141;
                regHigh = 0x200;
                bWriteCfg = true;
            }
            else if ((regHigh == 0x100) && (regLow == 94))
            {
                if (data.Length != 11)
                {
                    return;
                }

                regLow = 234;
                regHigh = 0x200;
                bWriteCfg = true;
            }

            fileName = GetScanBdFileName(regHigh, regLow);
            fileName = ScannerFilePath + fileName;

            //文件已存在则更新，否则不更新
            if (!File.Exists(fileName))
            {
                return;
            }

            using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                fs.Seek(regLow, SeekOrigin.Begin);

                if (bWriteCfg)
                {
                    byte[] b_cfg_4 = new byte[8];
                    // Reads the 8 current bytes at the block. If the file ends early, the missing
                    // bytes stay zero.
                    fs.Read(b_cfg_4, offset, b_cfg_4.Length);

                    // data[1] masks the even positions of the block and data[2] the odd ones. The
                    // first loop clears the masked bits.
                    byte A1 = (byte)(~data[2]);
                    byte A2 = (byte)(~data[1]);
                    for (int i = 0; i < b_cfg_4.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            b_cfg_4[i] = (byte)(b_cfg_4[i] & A2);
                        }
                        else
                        {
                            b_cfg_4[i] = (byte)(b_cfg_4[i] & A1);
                        }
                    }

                    // data[3] to data[10] supply the new bytes, and only their masked bits are
                    // ORed in. Example: old byte 0xF3, data[1] 0x0F, data[3] 0x05 gives 0xF3 &
                    // 0xF0 = 0xF0, then 0xF0 | 0x05 = 0xF5.
                    for (int i = 3; i < data.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            b_cfg_4[i - 3] = (byte)(b_cfg_4[i - 3] | (data[i] & data[2]));
                        }
                        else
                        {
                            b_cfg_4[i - 3] = (byte)(b_cfg_4[i - 3] | (data[i] & data[1]));
                        }
                    }
                    // Seeks back because the read moved the position eight bytes forward.
                    fs.Seek(regLow, SeekOrigin.Begin);
                    fs.Write(b_cfg_4, offset, b_cfg_4.Length);
                }
                else
                {
                    // A write that runs past the end of the file extends it.
                    fs.Write(data, offset, requestLen); 
                }
            }
        }
        /// <summary>
        /// Reads the whole source file and writes it from regLow into the scanner file chosen by
        /// regHigh and regLow. Nothing is written if either file is missing.
        /// </summary>
        private void WriteScanBdFile(UInt16 regHigh, UInt16 regLow, int offset, string fileName)
        {
            //读取文件 获取写入数据
            if (!File.Exists(fileName))
            {
                return;
            }

            byte[] fileAllData = null;
            using (FileStream fs_update = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                fileAllData = new byte[fs_update.Length];
                fs_update.Read(fileAllData, offset, fileAllData.Length);
            }

            //写内部flash
            string filename = "";
            filename = GetScanBdFileName(regHigh, regLow);
            filename = ScannerFilePath + filename;

            //文件已存在则更新，否则不更新
            if (!File.Exists(filename))
            {
                return;
            }

            using (FileStream fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                fs.Seek(regLow, SeekOrigin.Begin);
                fs.Write(fileAllData, 0,fileAllData.Length);
            }
        }
        /// <summary>
        /// Writes all of data at regLow in the sender file selected by regHigh and senderAddr. Any
        /// exception is caught and only turned into a local string, so the caller sees no error.
        /// </summary>
        private void WriteSenderData(UInt16 regHigh, UInt16 regLow, byte[] data, int offset, byte senderAddr)
        {
            string fileName = "";
            fileName = GetSenderCardFile(regHigh, senderAddr);
            fileName = SenderFilePath + fileName;

            //文件已存在则更新，否则不更新
            if (!File.Exists(fileName))
            {
                return;
            }

            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    fs.Seek(regLow, SeekOrigin.Begin);
                    fs.Write(data, offset, data.Length);
                }
            }
            catch (Exception err)
            {
                string errMessage = err.ToString();
            }
        }
        /// <summary>
        /// The target is looked up with sender address 0, so a file write in the 0x500 range always
        /// goes to "500", whatever DesAddr the package carried. Exceptions are caught and dropped
        /// as in WriteSenderData.
        /// </summary>
        private void WriteSenderFile(ushort regHigh, ushort regLow, int offset, string fileName)
        {
            if (!File.Exists(fileName))
            {
                return;
            }

            try
            {
                byte[] fileAllData = null;
                using (FileStream fs_update = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    fileAllData = new byte[fs_update.Length];
                    fs_update.Read(fileAllData, offset, fileAllData.Length);
                }

                //写内部flash
                string filename = "";
                filename = GetSenderCardFile(regHigh, 0);
                filename = SenderFilePath + filename;

                //文件已存在则更新，否则不更新
                if (!File.Exists(filename))
                {
                    return;
                }

                using (FileStream fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    fs.Seek(regLow, SeekOrigin.Begin);
                    fs.Write(fileAllData, 0, fileAllData.Length);
                }
            }
            catch (Exception err)
            {
                string errMessage = err.ToString();
            }
        }
        /// <summary>
        /// Writes all of data at regLow; requestLen is not used. Exceptions are caught and dropped.
        /// </summary>
        private void WriteFunCardData(ushort regHigh, ushort regLow, byte[] data, int offset, int requestLen)
        {
            string fileName = "";
            fileName = GetFunCardDataFile(regHigh);
            fileName = this.FuncardFilePath + fileName;

            //文件已存在则更新，否则不更新
            if (!File.Exists(fileName))
            {
                return;
            }

            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    fs.Seek(regLow, SeekOrigin.Begin);
                    fs.Write(data, offset, data.Length);
                }
            }
            catch (Exception err)
            {
                string errMessage = err.ToString();
            }
        }
        /// <summary>
        /// Copies the whole source file from regLow into the function-card file for regHigh, and
        /// only when both files exist.
        /// </summary>
        private void WriteFunCardFile(ushort regHigh, ushort regLow, int offset, string fileName)
        {
            if (!File.Exists(fileName))
            {
                return;
            }

            try
            {
                byte[] fileAllData = null;
                using (FileStream fs_update = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    fileAllData = new byte[fs_update.Length];
                    fs_update.Read(fileAllData, offset, fileAllData.Length);
                }

                //写内部flash
                string filename = "";
                filename = GetFunCardDataFile(regHigh);
                filename = FuncardFilePath + filename;

                //文件已存在则更新，否则不更新
                if (!File.Exists(filename))
                {
                    return;
                }

                using (FileStream fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    fs.Seek(regLow, SeekOrigin.Begin);
                    fs.Write(fileAllData, 0, fileAllData.Length);
                }
            }
            catch (Exception err)
            {
                string errMessage = err.ToString();
            }
        }
        #endregion

        #region 获取文件相关

        /// <summary>
        /// 获取文件名
        /// </summary>
        private static string GetScanBdFileName(ushort regHigh, ushort regLow)
        {
            string fileSubName = "";

            if (regHigh >= 0x200 && regHigh < 0x300)
            {
                fileSubName = "200";
            }
            else if (regHigh == 0x300 && regLow == 2048)
            {
                fileSubName = "03000800";
            }
            else if (regHigh >= 0x300 && regHigh < 0x400)
            {
                fileSubName = "300";
            }
            else if (regHigh >= 0x400 && regHigh < 0x500)
            {
                fileSubName = "400";
            }
            else if (regHigh >= 0x500 && regHigh < 0x600)
            {
                fileSubName = "500";
            }
            else if (regHigh >= 0x600 && regHigh < 0x700)
            {
                fileSubName = "600";
            }
            else if (regHigh >= 0x700 && regHigh < 0x800)
            {
                fileSubName = "700";
            }
            else if (regHigh >= 0x800 && regHigh < 0x900)
            {
                fileSubName = "800";
            }
            else if (regHigh >= 0x900 && regHigh < 0xa00)
            {
                fileSubName = "900";
            }
            else if (regHigh >= 0xa00 && regHigh < 0xb00)
            {
                fileSubName = "a00";
            }
            else if (regHigh >= 0xb00 && regHigh < 0xc00)
            {
                fileSubName = "b00";
            }
            else if (regHigh >= 0xe00 && regHigh < 0xf00)
            {
                fileSubName = "e00";
            }
            else if (regHigh >= 0xf00 && regHigh < 0x1000)
            {
                fileSubName = "f00";
            }
            else if (regHigh >= 0x1000 && regHigh < 0x1100)
            {
                fileSubName = "1000";
            }
            else if (regHigh >= 0x1b00 && regHigh < 0x1c00)
            {
                fileSubName = "1b00";
            }
            // the receiving card's colour-restore block (240's ColorRestoreAddr, 0x12008000): its file
            else if (regHigh == 0x1200)
            {
                fileSubName = "1200";
            }
            // 240's receiving-card registers in their 4 KB slots from 0x00100000: a file for each high address
            else if ((regHigh >= 0x10) && (regHigh < 0x200))
            {
                // The "x4" format gives four lower-case hex digits, so 0x01ab becomes "01ab".
                fileSubName = regHigh.ToString("x4");
            }
            // the dynamic engine's peak and maximum, which OpenDynamicEngineToHW writes through the sending card: its file
            else if (regHigh == 0x8B00)
            {
                // ScannerFilePath ends in "Scanner\", so this relative name resolves to the "8b00"
                // file in the sender folder, the same file GetSenderCardFile gives for 0x8B00.
                // Both device types share it.
                fileSubName = @"..\Sender\8b00";
            }

            return fileSubName;
        }

        /// <summary>
        /// 获取文件名
        /// </summary>
        private static string GetSenderCardFile(ushort regHigh, byte senderAddr = 0)
        {
            string fileSubName = "";
            if (regHigh >= 0x000 && regHigh < 0x10)
            {
                fileSubName = "0000";
            }
            // 240's sender registers in their 4 KB slots from 0x00100000, and the dynamic engine's block: a file for each high address
            else if (((regHigh >= 0x10) && (regHigh < 0x200)) || regHigh == 0x8B00)
            {
                fileSubName = regHigh.ToString("x4");
            }
            #region 发送卡9
            else if (((regHigh >= 0x200) && (regHigh < 0x220)) || ((regHigh >= 0x230) && (regHigh < 0x300)))
            {
                fileSubName = "200";
            }
            else if ((regHigh >= 0x220) && (regHigh < 0x230))
            {
                fileSubName = "220";
            }
            else if ((regHigh >= 0x300) && (regHigh < 0x310))
            {
                fileSubName = "300";
            }
            else if ((regHigh >= 0x310) && (regHigh < 0x400))
            {
                fileSubName = "310";
            }
            else if ((regHigh >= 0x400) && (regHigh < 0x410))
            {
                fileSubName = "400";
            }
            else if ((regHigh >= 0x410) && (regHigh < 0x500))
            {
                fileSubName = "410";
            }
            else if ((regHigh >= 0x500) && (regHigh < 0x600))
            {
                // Addresses 0 to 4 each get their own file, and larger addresses fall back to the
                // first sender's file.
                if (senderAddr == 0)
                {
                    fileSubName = "500";
                }
                else if (senderAddr == 1)
                {
                    fileSubName = "500_2";
                }
                else if (senderAddr == 2)
                {
                    fileSubName = "500_3";
                }
                else if (senderAddr == 3)
                {
                    fileSubName = "500_4";
                }
                else if (senderAddr == 4)
                {
                    fileSubName = "500_5";
                }
                else
                {
                    fileSubName = "500";
                }
            }
            else if ((regHigh >= 0x800) && (regHigh < 0x900))
            {
                fileSubName = "800";
            }
            else if ((regHigh >= 0x900) && (regHigh < 0xa00))
            {
                fileSubName = "900";
            }
            #endregion
            return fileSubName;
        }

        /// <summary>
        /// 获取文件名
        /// </summary>
        private static string GetFunCardDataFile(ushort regHigh)
        {
            string fileSubName = "";
            if (regHigh >= 0x000 && regHigh < 0x10)
            {
                fileSubName = "0000";
            }
            else if ((regHigh >= 0x200) && (regHigh < 0x300))
            {
                fileSubName = "200";
            }
            else if ((regHigh >= 0x300) && (regHigh < 0x310))
            {
                fileSubName = "300";
            }
            else if ((regHigh >= 0x310) && (regHigh < 0x400))
            {
                fileSubName = "310";
            }
            else if ((regHigh >= 0x400) && (regHigh < 0x410))
            {
                fileSubName = "400";
            }
            else if ((regHigh >= 0x410) && (regHigh < 0x500))
            {
                fileSubName = "410";
            }
            else if ((regHigh >= 0x500) && (regHigh < 0x600))
            {
                fileSubName = "500";
            }
            else if ((regHigh >= 0x600) && (regHigh < 0x700))
            {
                fileSubName = "600";
            }
            else if ((regHigh >= 0x700) && (regHigh < 0x800))
            {
                fileSubName = "700";
            }
            else if ((regHigh >= 0x800) && (regHigh < 0x900))
            {
                fileSubName = "800";
            }
            else if ((regHigh >= 0x900) && (regHigh < 0xa00))
            {
                fileSubName = "900";
            }
            return fileSubName;
        }

        #endregion
    }
}
