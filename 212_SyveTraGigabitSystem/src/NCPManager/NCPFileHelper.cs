/*
 * Unpacks an .ncp package into a temporary folder and sends the configuration binaries it holds to
 * scan boards through the server proxy. NCPFileMain peels two password-protected zip layers and
 * reads manifest.json. For each cabinet it unpacks the firmware archive and the config archive and
 * collects the resulting paths into an NCPFileModel_Cabinet. GetScannerAddrAllAndSendConfigArray
 * turns a board position into protocol addresses, either probing board counts or sending.
 * SendConfigArray then checks the binary's CRC and writes each packet, each write blocking on an
 * AutoResetEvent until its callback fires before polling the boards for idle. The static
 * portListInfo, filled by a call made with isHW set, is what later busy checks walk through.
 */
using ICSharpCode.SharpZipLib.Zip;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Lct.Framework.Common.Helper;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Text;
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.SystemConfig;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.NCPManager
{
    /// <summary>
    /// All members are static, so the temp folder, the protected-address table, the probe limits
    /// and portListInfo are shared by every caller in the process.
    /// </summary>
    public class NCPFileHelper
    {
        //解压两层，所需的密码；
        private static string pwdForLayerFirst = "<ZIP_PASSWORD_LAYER_1>";
        /// <summary>
        /// Password for the inner package archive; the outer layer uses the field above.
        /// </summary>
        private static string pwdForLayerSecond = "<ZIP_PASSWORD_LAYER_2>";
        /// <summary>
        /// Addresses that a mode binary must not write; filled by the static constructor and read
        /// by GetNewSendPackageList.
        /// </summary>
        private static List<ModeNoneWriteAddressModel> ModeNoneWriteAddressModelList = new List<ModeNoneWriteAddressModel>();
        /// <summary>
        /// Scan board counts per sender and port, rebuilt by CompleteRequestinfo during a probe
        /// call (isHW true) and left in place afterwards for CheckScannerBusy to iterate.
        /// </summary>
        public static List<EquipmentStateInfoForNCP> portListInfo = new List<EquipmentStateInfoForNCP>();
        /// <summary>
        /// Set by CompleteRequestinfo when the probe chain ends, which releases the wait in
        /// GetAllPortScannerCountInfo.
        /// </summary>
        private static AutoResetEvent scannerCountEvent = new AutoResetEvent(false);
        /// <summary>
        /// Captured by GetAllPortScannerCountInfo so the probe callback, which receives no proxy
        /// argument, can send the next query.
        /// </summary>
        private static ILCTServerBaseProxy _serverProxy = null;
        //控制器数量
        private static int maxSenderCount = 0;
        //控制器一个端口最多支持扫描板个数
        private static int maxPortCount = 0;

        /// <summary>
        /// Runs once before first use, so the protected-address table is ready before any mode
        /// binary is split.
        /// </summary>
        static NCPFileHelper()
        {
            InitModeNoneWriteAddressModel();
        }

        /// <summary>
        /// 把.ncp文件中的所有信息解析出来
        /// </summary>
        /// <param name="sourNcpFilePath"></param>
        /// <param name="ImportAuthor"></param>
        /// <param name="cardModel"></param>
        /// <param name="cabinetInfoAll"></param>
        public static void NCPFileMain(string sourNcpFilePath, out string ImportAuthor, out string cardModel, out NCPFileModelRoot cabinetInfoAll)
        {
            // cardModel ends up holding the card model of the last cabinet processed, because each
            // cabinet's config parse overwrites it.
            cardModel = "";
            ImportAuthor = "";
            //扫描板箱体信息；
            cabinetInfoAll = new NCPFileModelRoot();
            // Created with an empty list so the caller gets a usable root even when the outer
            // unzip branch is not taken.
            cabinetInfoAll.cabinetFileInfoList = new List<NCPFileModel_Cabinet>();


            //.ncp文件解压后的临时总目录；
            var TempRootDir = Path.Combine(ConstValue.TEMP_FOLDER, "NCP");
            // With remainSubDir false every file and every subfolder under NCP is deleted, so
            // folders from an earlier import cannot mix into this one and ChangeFileName's
            // skip-if-exists check cannot keep a stale copy.
            DirectoryFilesClear(TempRootDir, false);
            if (!Directory.Exists(TempRootDir))
            {
                Directory.CreateDirectory(TempRootDir);
            }
            //.ncp文件解压五大步骤；
            //1，拷贝.ncp文件到TempRootDir中；
            var TempRootDir_NcpFilePath = Path.Combine(TempRootDir, Path.GetFileName(sourNcpFilePath));
            // Works on a copy, so the user's .ncp file is neither renamed nor unpacked in place.
            File.Copy(sourNcpFilePath, TempRootDir_NcpFilePath, true);
            //2，修改.ncp为.zip
            var TempRootDir_NcpFilePath_Zip = TempRootDir_NcpFilePath.Replace(Path.GetExtension(TempRootDir_NcpFilePath), ".zip");
            ChangeFileName(TempRootDir_NcpFilePath, TempRootDir_NcpFilePath_Zip);
            // 3，解压.zip，并加密；
            var unZipDir_NcpFilePath_Zip = TempRootDir;
            // The outer archive unpacks directly into the NCP folder beside the two copies; it is
            // expected to contain a file named package.
            if (UnZip(TempRootDir_NcpFilePath_Zip, pwdForLayerFirst, unZipDir_NcpFilePath_Zip))
            {
                // 4，需要修改.Package为.zip格式，并重命名为package.zip,并移动到packageTmp中;
                // 5，重新解压新的package.zip；
                // C盘/LCT_Temp/NCP/Package文件，修改为.zip格式,并重命名为package.zip;
                var Package_ZipFilePath = Path.Combine(new string[] { TempRootDir }) + "/package";
                var packageTmpDirPath = Path.Combine(TempRootDir, "packageTmp");
                var packageNewZip = Path.Combine(TempRootDir, "package.zip");
                ChangeFileName(Package_ZipFilePath, packageNewZip);
                // The inner archive goes into packageTmp, which becomes the base for every later
                // path: the manifest, firmware folders and cabinet folders all resolve under it.
                if (UnZip(packageNewZip, pwdForLayerSecond, packageTmpDirPath))
                {
                    //解析manifest.json
                    string manifestFileContent = LogHelper.ReadFileContext("manifest.json", packageTmpDirPath);
                    // The manifest names, per cabinet, the firmware archive, the config file and
                    // the cabinet name, all relative to packageTmp.
                    NcfPackageRoot manifestConfigModel = JsonHelper.FromJson<NcfPackageRoot>(manifestFileContent);
                    ImportAuthor = manifestConfigModel.ImportAuthor;
                    // A null or empty cabinet list is treated as a broken package and raises an
                    // exception instead of returning an empty result.
                    if (manifestConfigModel.cabinetPackage.cabinets != null && manifestConfigModel.cabinetPackage.cabinets.Count > 0)
                    {
                        foreach (var item in manifestConfigModel.cabinetPackage.cabinets)
                        {
                            //获取每一个箱体的相关配置文件的路劲；
                            NCPFileModel_Cabinet itemCabinetModel = new NCPFileModel_Cabinet();
                            itemCabinetModel.firmwareFileName = item.firmwareFile;
                            itemCabinetModel.cabinetNameWithExtension = item.cfgName;
                            itemCabinetModel.cabinetName = item.name;

                            //获取箱体程序路径；
                            string BootDirPath = "";
                            // Unpacks the firmware archive inside packageTmp and reports the
                            // folder holding it, normally packageTmp/<firmware name without
                            // extension>.
                            AnalysisUpdateFile( packageTmpDirPath, Path.Combine(packageTmpDirPath, item.firmwareFile), out BootDirPath);
                            // Stays empty when the firmware unzip did not report success.
                            itemCabinetModel.firmwareFilePath = BootDirPath;

                            //获取箱体配置文件信息
                            AnalysisRcfgxFile(itemCabinetModel, packageTmpDirPath, Path.Combine(packageTmpDirPath, item.cfgName), out cardModel);
                           
                            cabinetInfoAll.cabinetFileInfoList.Add(itemCabinetModel);
                        }
                    }
                    else
                    {
                        throw new Exception("manifestConfigModel.cabinetPackage.cabinets is null !!!!");
                    }
                }
            }else
            {
                // Reached when the outer unzip reports failure; the caller then gets an empty
                // cabinet list and an empty author and card model.
                LogHelper.WriteLog("Error:NCP压缩文件解压失败！！！","NCP_Error");
            }
             

        }


        /// <summary>
        /// Returns the folder named after the firmware archive through scannerUpdateFilePath; the
        /// bool result is true whenever no exception escapes.
        /// </summary>
        static private bool AnalysisUpdateFile(string bootPath, string updateFileName, out string scannerUpdateFilePath)
        {
            scannerUpdateFilePath = "";
            try
            {
                // 解压升级包
                if (UnZip(updateFileName, "", bootPath))
                {
                    //获取扫描板升级路径；
                    scannerUpdateFilePath = Path.Combine(bootPath, Path.GetFileNameWithoutExtension(updateFileName));
                }

                //以下判断添加the new version
                if (!File.Exists(Path.Combine(scannerUpdateFilePath, "Config.xml")))
                {
                    // If Config.xml is not in <bootPath>/<name> after the first pass, the
                    // archive's entries were not wrapped in a folder of that name, so it is
                    // unpacked again straight into that folder. Example: fw.zip holding
                    // fw/Config.xml lands in bootPath/fw after pass one, while one holding a bare
                    // Config.xml needs the second pass.
                    if (UnZip(updateFileName, "", Path.Combine(bootPath, Path.GetFileNameWithoutExtension(updateFileName))))
                    {
                        //获取扫描板升级路径；
                        scannerUpdateFilePath = Path.Combine(bootPath, Path.GetFileNameWithoutExtension(updateFileName));
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                // Any unzip or IO failure propagates to NCPFileMain's caller.
                throw ex;
            }
        }


        /// <summary>
        /// 解析箱体配置文件
        /// </summary>
        /// <param name="cabinetFileModel"></param>
        /// <param name="bootPath"></param>
        /// <param name="cfgFileName"></param>
        /// <param name="cardModel"></param>
        /// <returns></returns>

        static private bool AnalysisRcfgxFile(NCPFileModel_Cabinet cabinetFileModel, string bootPath, string cfgFileName, out string cardModel)
        {
            cardModel = "";
            try
            {

                //step 3 
                string cfg_ZipFilePath = Path.Combine(bootPath, Path.GetFileNameWithoutExtension(cfgFileName) + ".zip");
                ChangeFileName(cfgFileName, cfg_ZipFilePath);
                //cfg_ZipFilePath 重命名，修改为.zip 格式
                string unZipDir = Path.Combine(bootPath, cabinetFileModel.cabinetName);
                // Each cabinet unpacks into packageTmp/<cabinet name>, the folder from which
                // config.json, the bin file and the mode archive are read.
                if (UnZip(cfg_ZipFilePath, "", unZipDir))
                {
                    //获取配置文件相关信息；
                    var cfgDirPath = Path.Combine(bootPath, cabinetFileModel.cabinetName);
                    string cfgFileConf = LogHelper.ReadFileContext("config.json", cfgDirPath);
                    //获取config 文件中的数据；
                    CfgRoot cfgConfigModel = JsonHelper.FromJson<CfgRoot>(cfgFileConf);
                    // Takes the first file entry whose name ends in .bin as the cabinet
                    // configuration binary; its full path is stored for later sending.
                    string cabinetBinFileName = cfgConfigModel.files.Where(m => m.fileName.EndsWith(".bin")).FirstOrDefault().fileName;
                    string cabinetBinFilePath = Path.Combine(cfgDirPath, cabinetBinFileName);


                    cardModel = cfgConfigModel.baseInfo.cardModel;
                    cabinetFileModel.cabinetBinFilePath = cabinetBinFilePath;
                    // Reset to an empty list even when no mode archive exists, so callers can
                    // iterate it without a null check.
                    cabinetFileModel.modelFileInfoList = new List<NCPFileModel_Model>();
                    // The first .zip entry, if any, is the multi-mode archive; without one the
                    // cabinet has no modes.
                    var ModeZipItem = cfgConfigModel.files.Where(m => m.fileName.EndsWith(".zip")).FirstOrDefault();
                    if(ModeZipItem != null)
                    {
                        var ModeZipName = ModeZipItem.fileName;
                        var ModeZipPath = Path.Combine(cfgDirPath, ModeZipName);
                        // Mode files unpack into a Mode subfolder of the cabinet folder, which
                        // carries its own config.json listing the modes.
                        var ModeZipDir = Path.Combine(cfgDirPath, "Mode");
                        if (UnZip(ModeZipPath, "", ModeZipDir))
                        {
                            var ModeConfigContent = LogHelper.ReadFileContext("config.json", ModeZipDir);
                            var configInfo = JsonHelper.FromJson<MutiModeFileInfo>(ModeConfigContent);
                            if (configInfo != null && configInfo.modeFiles != null && configInfo.modeFiles.Count > 0)
                            {
                                foreach (var item in configInfo.modeFiles)
                                {
                                    // Layout depends on the version in the cabinet config: H
                                    // version keeps one <modeName>.bin per mode directly in Mode,
                                    // while G and T versions keep a folder per mode whose every
                                    // file becomes an entry. Any other version adds no modes.
                                    if (cfgConfigModel.baseInfo.FreVerionEnum == (int)ModeDescriptionFileEnum.HVersion)
                                    {
                                        NCPFileModel_Model modelFileModel = new NCPFileModel_Model();
                                        modelFileModel.modeName = item.modeName;
                                        modelFileModel.modeBinFilePath = Path.Combine(ModeZipDir, item.modeName + ".bin");
                                        cabinetFileModel.modelFileInfoList.Add(modelFileModel);
                                    }
                                    else if (cfgConfigModel.baseInfo.FreVerionEnum == (int)ModeDescriptionFileEnum.GVersion || cfgConfigModel.baseInfo.FreVerionEnum == (int)ModeDescriptionFileEnum.TVersion)
                                    {
                                        // Directory.GetFiles throws if the mode folder is missing;
                                        // that exception reaches NCPFileMain's caller through the
                                        // rethrow below.
                                        List<string> allFindFile = Directory.GetFiles(Path.Combine(ModeZipDir, item.modeName))?.ToList();
                                        if (allFindFile != null && allFindFile.Count > 0)
                                        {
                                            foreach (var showItem in allFindFile)
                                            {
                                                NCPFileModel_Model modelFileModel = new NCPFileModel_Model();
                                                // Example: Mode/Day/Day_1.bin yields modeName Day_1
                                                // with that full path.
                                                modelFileModel.modeName = Path.GetFileNameWithoutExtension(showItem);
                                                modelFileModel.modeBinFilePath = showItem;
                                                cabinetFileModel.modelFileInfoList.Add(modelFileModel);
                                            }
                                        }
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
                throw ex;
            }
        }


        /// <summary>
        /// 解压方法
        /// </summary>
        /// <param name="zipFilePath">ZIP文件路径</param>
        /// <param name="password">密码</param>
        /// <param name="unZipDir">解压后目录</param>
        private static bool UnZip(string zipFilePath, string password, string unZipDir)
        {
            // Returns true once every entry has been processed; any failure is logged to NCP_Error
            // and rethrown.
            try
            {
                // 如果解压后路径为空，则使用跟.Zip文件相同目录&&同文件名，进行解压。
                if (unZipDir == string.Empty)
                    unZipDir = zipFilePath.Replace(Path.GetFileName(zipFilePath), Path.GetFileNameWithoutExtension(zipFilePath));
                // The trailing slash is needed because entry paths are appended below by plain
                // string concatenation.
                if (!unZipDir.EndsWith("/"))
                    unZipDir += "/";
                if (!Directory.Exists(unZipDir))
                    Directory.CreateDirectory(unZipDir);

                //保存目录
                Encoding encoding = Encoding.GetEncoding("gbk");
                ZipConstants.DefaultCodePage = encoding.CodePage;

                using ( ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(zipFilePath)))
                {


                    // An empty password opens the archive unencrypted; the firmware, config and
                    // mode archives are all opened this way.
                    if (!string.IsNullOrEmpty(password))
                    {
                        zipInputStream.Password = password;
                    }

                    //定义一个Zip文件实体，代表压缩包内文件实体
                    ZipEntry ze;

                    while ((ze = zipInputStream.GetNextEntry()) != null)
                    {
                        // Resolves the entry against the target folder and skips any entry whose
                        // resolved path falls outside it, e.g. a name such as ../x.bin.
                        string entryFullPath = Path.GetFullPath(Path.Combine(unZipDir, ze.Name));
                        if (!entryFullPath.StartsWith(Path.GetFullPath(unZipDir), StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        var unZipFileDirectoryPath = Path.GetDirectoryName(ze.Name);
                        string unZipFileName = Path.GetFileName(ze.Name);

                        // Directory parts of the entry name are created first so File.Create has a
                        // parent; a pure folder entry has an empty file name and ends here.
                        if (!string.IsNullOrEmpty(unZipFileDirectoryPath))
                        {
                            Directory.CreateDirectory(unZipDir + unZipFileDirectoryPath);
                        }

                        if (unZipFileName != string.Empty)
                        {
                            // An existing file is overwritten; data is streamed in 2048-byte
                            // chunks until Read returns 0, which marks the end of the current
                            // entry.
                            using (FileStream fileStream = File.Create(unZipDir + ze.Name))
                            {
                                int size;
                                byte[] buffer = new byte[2048];
                                while (true)
                                {
                                    size = zipInputStream.Read(buffer, 0, buffer.Length);
                                    if (size > 0)
                                    {
                                        fileStream.Write(buffer, 0, size);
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
                LogHelper.WriteLog("Error:" + ex.ToString(), "NCP_Error");

                throw ex;
            }
        }
        //修改文件名
        static void ChangeFileName(string sourFilePath, string destFilePath)
        {
            // Copies instead of renaming: the source stays, and an existing destination is kept
            // untouched rather than replaced; the folder clearing in NCPFileMain keeps a previous
            // run's copy from being reused.
            if (!File.Exists(destFilePath))
            {
                File.Copy(sourFilePath, destFilePath, true);
            }
        }

        /// <summary>
        /// Empties dirPath, creating it when missing. With remainSubDir true the folder tree
        /// survives and only files are removed at every level; with false each direct subfolder is
        /// deleted with all its content.
        /// </summary>
        static void DirectoryFilesClear(string dirPath, bool remainSubDir = true)
        {
            if (Directory.Exists(dirPath))
            {
                var AllFiles = Directory.GetFiles(dirPath);
                foreach (var itemFilePath in AllFiles)
                {
                    var fileInfo = new FileInfo(itemFilePath);
                    // Resetting attributes lets read-only files be deleted, since File.Delete
                    // fails on a read-only file.
                    fileInfo.Attributes = FileAttributes.Normal;
                    File.Delete(itemFilePath);
                }

                var AllDir = Directory.GetDirectories(dirPath);
                foreach (var itemDir in AllDir)
                {
                    if (remainSubDir)
                    {
                        // The recursive call uses the default, so nested folders are kept at every
                        // depth.
                        DirectoryFilesClear(itemDir);
                    }
                    else
                    {
                        Directory.Delete(itemDir, true);
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(dirPath);
            }
        }



        /// <summary>
        /// Leaves isHW false, so it always sends, never probes board counts and relies on whatever
        /// portListInfo already holds.
        /// </summary>
        public static bool ScannerBinFileSend(bool isModel, ILCTServerBaseProxy ServerProxy, string comPort,Common.ScanBoardPosition scanBoardPosition,byte[] array)
        {
            try
            {
                return GetScannerAddrAllAndSendConfigArray(isModel, ServerProxy, comPort, scanBoardPosition, array);
            }
            catch(Exception ex)
            {
                throw ex;
            }

            
        }

        /// <summary>
        /// A -1 field widens the target: sender -1 gives 0xff/0xff/0xffff (every board), port -1
        /// keeps the sender and targets all its ports, board -1 targets every board on one port.
        /// With isHW true the call only rebuilds portListInfo and returns true without sending;
        /// with isHW false it skips probing and sends.
        /// </summary>
        public static bool GetScannerAddrAllAndSendConfigArray(bool isModeBin,ILCTServerBaseProxy ServerProxy, string comPort, Common.ScanBoardPosition scanBoardPosition, byte[] array,bool isHW=false)
        {
            if (isHW)
            {
                // portListInfo is only reset when probing, so a send call keeps the counts from
                // the last probe.
                portListInfo.Clear();
            }

            byte senderIndex, port;
            ushort scannerIndex;
            if (scanBoardPosition.SenderIndex == -1)
            {
                senderIndex = 0xff;
                port = 0xff;
                scannerIndex = 0xffff;
                // GetAllPortScannerCountInfo returns at once unless isHW is true, so probing only
                // happens in probe calls with a widened target.
                GetAllPortScannerCountInfo(ServerProxy, comPort, senderIndex, port, scannerIndex, isHW);
            }
            else if (scanBoardPosition.PortIndex == -1)
            {
                senderIndex = (byte)scanBoardPosition.SenderIndex;
                port = 0xff;
                scannerIndex = 0xffff;
                GetAllPortScannerCountInfo(ServerProxy, comPort, senderIndex, port, scannerIndex, isHW);
            }
            else if (scanBoardPosition.ScanBdIndex == -1)
            {
                senderIndex = (byte)scanBoardPosition.SenderIndex;
                port = (byte)scanBoardPosition.PortIndex;
                scannerIndex = 0xffff;
                GetAllPortScannerCountInfo(ServerProxy, comPort, senderIndex, port, scannerIndex, isHW);
            }
            else
            {
                // A fully specified position is used as is; no probe is made, so after a probe
                // call portListInfo stays empty from the clear above.
                senderIndex = (byte)scanBoardPosition.SenderIndex;
                port = (byte)scanBoardPosition.PortIndex;
                scannerIndex = (ushort)scanBoardPosition.ScanBdIndex;
            }

            if (!isHW)
            {
               return  SendConfigArray(isModeBin,ServerProxy, comPort, senderIndex, port, scannerIndex, array);
            }
            else
               return true;


        }



        /// <summary>
        /// The binary is a 64-byte file header whose bytes 8-9 hold a little-endian CRC of
        /// everything after it, followed by packets that each have a 32-byte header and a payload.
        /// Packet header bytes 0-3 give the total length, bytes 6-9 the target address and bytes
        /// 14-19 three timings. Returns false on a short array, a CRC mismatch, a packet under 32
        /// bytes or the first failed write.
        /// </summary>
        private static bool SendConfigArray(bool isModeBin, ILCTServerBaseProxy ServerProxy, string comPort, byte senderIndex, byte portIndex, ushort scannerIndex, byte[] array)
        {
            byte[] buffer = null, bufferData = null;
            //一次解析一个包，跳过header head
            int index = 64;
            int packSum = 0;
            UInt16 pollingTime = 0;
            UInt16 waitTime = 0;
            UInt16 delayTime = 0;

            if (array == null || array.Length < 64)
            {
                LogHelper.WriteLog("【"+ (isModeBin==true?"多模式":"箱体") + "】SendConfigArray： array == null || array.Length < 64", "NCP_BinSend");

                return false;
            }

            // The CRC covers byte 64 to the end. Example: array[8]=0x34 and array[9]=0x12 give an
            // expected value of 0x1234.
            UInt16 cardCRC = CustomTransform.CaculateCRC(array, 64, array.Length - 64);

            if (cardCRC != (UInt16)((array[9] << 8) + array[8]))
            {
                LogHelper.WriteLog("【" + (isModeBin == true ? "多模式" : "箱体") + "】SendConfigArray：CRC校验失败", "NCP_BinSend");

                return false;
            }

            // index always lands on a packet start because it advances by each packet's declared
            // total length.
            while (index < array.Length)
            {


                LogHelper.WriteLog("【" + (isModeBin == true ? "多模式" : "箱体") + "】SendConfigArray：发送 ***************************************************", "NCP_BinSend");


                // Little-endian total length including the 32-byte packet header; e.g. bytes 30 01
                // 00 00 give 304, leaving 272 payload bytes.
                packSum = array[index] + (array[index + 1] << 8) + (array[index + 2] << 16) + (array[index + 3] << 24);
                buffer = new byte[packSum];
                Array.Copy(array, index, buffer, 0, packSum);
                // A length under 32 cannot hold a header; this also ends the loop on a zero
                // length, which would otherwise never advance index.
                if (packSum < 32)
                {
                    return false;
                }
                bufferData = new byte[buffer.Length - 32];
                Array.Copy(buffer, 32, bufferData, 0, bufferData.Length);
                index += packSum;

                // Little-endian target address: bytes 51 00 00 02 give 0x02000051.
                UInt32 scanBdAddr = buffer[6] + (((UInt32)buffer[7]) << 8) + (((UInt32)buffer[8]) << 16) + (((UInt32)buffer[9]) << 24);

                // delayTime is slept after each write, pollingTime bounds the busy check and
                // waitTime is slept after it, all in milliseconds as Thread.Sleep and the
                // Stopwatch use them.
                delayTime = (UInt16)(buffer[14] + (buffer[15] << 8));
                pollingTime = (UInt16)(buffer[16] + (buffer[17] << 8));
                waitTime = (UInt16)(buffer[18] + (buffer[19] << 8));

                // waitTime only applies when its 0x80 bit is set, and is then kept whole: 200
                // (0xC8) stays 200, while 100 (0x64) becomes 0.
                if ((waitTime & 0x80) != 0X80)
                {
                    waitTime = 0;
                }

                // A header-only packet of exactly 32 bytes is skipped; index has already moved
                // past it.
                if (bufferData == null || bufferData.Length == 0)
                {
                    continue;
                }

                LogHelper.WriteLog(string.Format("【{0}】SendConfigArray：发送：delayTime = {1},pollingTime = {2},pollingWaitTime = {3}", isModeBin == true ? "多模式" : "箱体", delayTime, pollingTime, waitTime), "NCP_BinSend");

                // Mode binaries are split around protected addresses before writing; cabinet
                // binaries are written as one block.
                if (isModeBin)
                {
                    LogHelper.WriteLog(string.Format("【{0}】SendConfigArray：发送：scanBdAddr = 0x{1},buffer.length = {2}", "多模式", scanBdAddr.ToString("X8"), bufferData.Length), "NCP_BinSend");

                    var AllNewSendPackageList = GetNewSendPackageList(scanBdAddr, bufferData);


                    //发送日志部分；
                    LogHelper.WriteLog(string.Format("【{0}】SendConfigArray：发送：不发送参数后的切分包[{1}个]：", "多模式", AllNewSendPackageList.Count), "NCP_BinSend");
                    // The hex dump is only logged for packets in the 0x02xxxxxx region, the region
                    // the protected table covers.
                    if ((scanBdAddr & 0xFF000000) == 0x02000000)
                    {
                        string bufferDataStr = "";
                        for (int i = 0; i < bufferData.Length; i++)
                        {
                            bufferDataStr += bufferData[i].ToString("X2") + " ";
                            // Adds a line break after every 16th byte (i = 15, 31, ...).
                            bufferDataStr += i == 0 || (i + 1) % 16 != 0 ? "" : "\n";
                        }
                        LogHelper.WriteLog(string.Format("【{0}】SendConfigArray：bufferDataStr = \n{1}", "多模式", bufferDataStr), "NCP_BinSend");

                        foreach (var item in AllNewSendPackageList)
                        {
                            string dataStr = "";
                            for (int i = 0; i < item.dataLen; i++)
                            {
                                dataStr += item.date[i].ToString("X2") + " ";
                                dataStr += i == 0 || (i + 1) % 16 != 0 ? "" : "\n";
                            }
                            LogHelper.WriteLog(string.Format("【{0}】SendConfigArray：item.sendAddr = 0x{1},item.dataLen = {2},item.date = \n{3}", "多模式", item.sendAddr.ToString("X8"), item.dataLen, dataStr), "NCP_BinSend");
                        }
                    }

                    //发送部分；
                    foreach (var item in AllNewSendPackageList)
                    {
                        // The position is looked up only for the progress log.
                        var index1 = AllNewSendPackageList.IndexOf(item);
                        LogHelper.WriteLog(string.Format("【{0}】SendConfigArray：发送新包[{1}/{2}]：scanBdAddr = {3},item.dataLen = {4}", "多模式", index1 + 1, AllNewSendPackageList.Count, item.sendAddr.ToString("X8"), item.dataLen), "NCP_BinSend");
                                 // Pieces go out in ascending address order; the first failure
                                 // abandons the rest of this packet and every later packet.
                                 var res = WriteParamFromScanBorad(ServerProxy, comPort, senderIndex, portIndex, scannerIndex, item.sendAddr, item.date, item.dataLen, delayTime, pollingTime, waitTime);
                        if (!res)
                        {
                            LogHelper.WriteLog(string.Format("【{0}】SendConfigArray：【{1}】发送失败", "多模式",res), "NCP_BinSend");
                            return res;
                        }
                    }
                }
                else
                {
                    LogHelper.WriteLog(string.Format("【{0}】SendConfigArray：发送：scanBdAddr = 0x{1},buffer.length = {2}", "箱体", scanBdAddr.ToString("X8"), bufferData.Length), "NCP_BinSend");
                    // The whole payload goes to the packet's address with the packet's own
                    // timings.
                    var res = WriteParamFromScanBorad(ServerProxy, comPort, senderIndex, portIndex, scannerIndex, scanBdAddr, bufferData, bufferData.Length, delayTime, pollingTime, waitTime);
                    if (!res)
                    {
                        LogHelper.WriteLog(string.Format("【{0}】SendConfigArray：【{1}】发送失败", "箱体",res), "NCP_BinSend");
                        return res;
                    }
                }

            }
            return true;


        }

        /// <summary>
        /// Sends one block write and blocks until its callback reports the outcome or 500 s pass.
        /// On success it sleeps delayTime, then, if pollingTime is positive, waits for the boards
        /// to report idle and sleeps pollingWaitTime.
        /// </summary>
        public static bool WriteParamFromScanBorad(ILCTServerBaseProxy ServerProxy, string comPort, Byte senderIndex, byte port, UInt16 scanIndex, UInt32 addr, byte[] buffer, int len, int delayTime, int pollingTime, int pollingWaitTime)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // The 32-bit address is split into two 16-bit halves, e.g. 0x02000051 gives high
            // 0x0200 and low 0x0051.
            UInt16 addrHigh = (UInt16)(addr >> 16);
            UInt16 addrLow = (UInt16)(addr);

            //调用lct.common的写指定长度数据接口sendrequestwritedata方法实现数据下发
            PackageRequestWriteData writeRequest = new PackageRequestWriteData(comPort, 254,
                senderIndex, 1, port, scanIndex, addrHigh, addrLow, 0, 10000, string.Empty,
                false, buffer, buffer.Length, null,
                (object sender, CompletePackageRequestEventArgs request) =>
                {
                    PackageRequestWriteData readRequest = request.Request as PackageRequestWriteData;
                    // Runs on the proxy's completion path; res is written there and read after
                    // WaitOne returns.
                    res = IsComplete(request.Request);
                    locker.Set();

                });
            // A rejected request returns at once without waiting for a callback.
            if (!ServerProxy.SendRequestWriteData(writeRequest))
            {
                LogHelper.WriteLog("WriteParamFromScanBorad：ServerProxy.SendRequestWriteData 失败", "NCP_BinSend");
                return false;
            }
            LogHelper.WriteLog("WriteParamFromScanBorad：开始等待结果返回", "NCP_BinSend");

            //等待
            res = locker.WaitOne(500000) && res;
            LogHelper.WriteLog(string.Format("WriteParamFromScanBorad：结果返回:res={0}", res), "NCP_BinSend");

            if (res)
            {
                Thread.Sleep(delayTime);
            }

            if (res && pollingTime > 0)
            {
                // The busy check only runs after a successful write and its delay; a board that
                // stays busy past pollingTime makes the write count as failed.
                if (!CheckScannerBusy(ServerProxy, comPort, senderIndex, port, scanIndex, pollingTime))
                {
                    return false;
                }
                Thread.Sleep(pollingWaitTime);
            }

            return res;
        }

        /// <summary>
        /// 返回true的判定条件，从发送数据后到服务器数据转换完成所间的总时间由delayTime参数决定
        /// 然后开始轮训拿标记位，直到在轮训时长后能够拿到正确的标记位，返回true ，否则返回false 
        /// 可以理解为两个过程相与得到res的值，它们的判定都是有个最大的时间，这个时间为经验值
        /// </summary>
        /// <param name="ServerProxy"></param>
        /// <param name="comPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="port"></param>
        /// <param name="scanIndex"></param>
        /// <param name="addr"></param>
        /// <param name="filePath"></param>
        /// <param name="delayTime"></param>
        /// <param name="pollingTime"></param>
        /// <param name="pollingWaitTime"></param>
        /// <returns></returns>
        public static bool WriteParamFromScanBorad_File(ILCTServerBaseProxy ServerProxy, string comPort, Byte senderIndex, byte port, UInt16 scanIndex, UInt32 addr, string filePath, int delayTime, int pollingTime, int pollingWaitTime)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            UInt16 addrHigh = (UInt16)(addr >> 16);
            UInt16 addrLow = (UInt16)(addr);

            //调用lct.common的写指定长度数据接口sendrequestwritedata方法实现数据下发
            PackageRequestWriteFile writeFileRequest = new PackageRequestWriteFile(comPort, 254,
                senderIndex, 1, port, scanIndex, addrHigh, addrLow, 0, 10000, string.Empty,
                false, filePath, 0, null,
                (object sender, CompletePackageRequestEventArgs request) =>
                {
                    PackageRequestWriteFile readRequest = request.Request as PackageRequestWriteFile;
                    res = IsComplete(request.Request);
                    locker.Set();

                });
            // Same flow as WriteParamFromScanBorad, except that the proxy takes the data from
            // filePath and the length argument is 0.
            if (!ServerProxy.SendRequestWriteFile(writeFileRequest))
            {
                LogHelper.WriteLog("WriteParamFromScanBorad_File：ServerProxy.SendRequestWriteData 失败", "NCP_BinSend");
                return false;
            }
            LogHelper.WriteLog("WriteParamFromScanBorad_File：开始等待结果返回", "NCP_BinSend");

            //等待
            res = locker.WaitOne(500000) && res;
            LogHelper.WriteLog(string.Format("WriteParamFromScanBorad_File：结果返回:res={0}", res), "NCP_BinSend");

            if (res)
            {
                Thread.Sleep(delayTime);
            }

            if (res && pollingTime > 0)
            {
                // Only a passed busy check leads to the pollingWaitTime sleep; a failed one
                // returns false at once.
                if (CheckScannerBusy(ServerProxy, comPort, senderIndex, port, scanIndex, pollingTime))
                {
                    Thread.Sleep(pollingWaitTime);
                }
                else
                {
                    return false;
                }
            }

            return res;
        }

        /// <summary>
        /// When a probe has filled portListInfo, every recorded board is polled in turn, indexes 0
        /// to count-1 on each sender and port, ignoring the target passed in. Example: entries
        /// (0,0,3) and (0,1,2) give five polls, each with the full pollingTime budget. The first
        /// board not idle in time makes the result false; without probe data only the given target
        /// is polled.
        /// </summary>
        private static bool CheckScannerBusy(ILCTServerBaseProxy ServerProxy, string comPort, Byte senderIndex, byte port, UInt16 scanIndex, int pollingTime)
        {
              if (portListInfo != null && portListInfo.Count > 0)
            {
                foreach (var item1 in portListInfo)
                {
                    byte _senderIndex = (byte)item1.SenderIndex;
                    byte _portIndex = (byte)item1.PortIndex;
                    int _screenCount = item1.ScandBordCount;
                    for (int i = 0; i < _screenCount; i++)
                    {
                        UInt16 _scanIndex = (UInt16)i;

                       
                        if(!CheckScannerBusy_2(ServerProxy, comPort, _senderIndex, _portIndex, _scanIndex, pollingTime))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            else
            {
                //判断设备是否空闲
                return CheckScannerBusy_2(ServerProxy, comPort, senderIndex, port, scanIndex, pollingTime);
            }
        }

        //查询设备是否空闲
        public static bool CheckScannerBusy_2(ILCTServerBaseProxy ServerProxy, string comPort, Byte senderIndex, byte port, UInt16 scanIndex, int pollingTime, string flag= "NCPbin下发")
        {
            bool res = false;
            long timeOut = 0;
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            AutoResetEvent locker = new AutoResetEvent(false);
            uint addr = 0x02000001;
            UInt16 addrHigh = (UInt16)(addr >> 16);
            UInt16 addrLow = (UInt16)(addr);
            PackageRequestReadData statusRequest = new PackageRequestReadData(comPort, 254,
            senderIndex, 1, port, scanIndex, addrHigh, addrLow, 0, 5000, string.Empty, 16,
            null, new CompletePackageRequestEventHandler(
                (object sender, CompletePackageRequestEventArgs request) =>
                {
                    PackageRequestWriteData readRequest = request.Request as PackageRequestWriteData;
                    res = IsComplete(request.Request);
                    locker.Set();
                }));
            // The first read goes out before the loop; the loop only waits, measures and resends.
            ServerProxy.SendRequestReadData(statusRequest);
            while (true)
            {
              

                try
                {
                    LogHelper.WriteLog("设备空闲【" + flag + "】：------------------------- new check", "NCP_BinSend");

                    // Each round waits up to 1 s for the callback, then adds the elapsed time to
                    // timeOut.
                    locker.WaitOne(1000);
                    stopwatch.Stop();
                    timeOut += stopwatch.ElapsedMilliseconds;
                    LogHelper.WriteLog(string.Format("设备空闲【{0}】：【{1}】已耗时间 {2} ms,允许最大轮询时间 {3} ms，[{4}-{5}-{6}-{7}]", flag,res, timeOut, pollingTime, comPort, senderIndex, port, scanIndex), "NCP_BinSend");
                    if (res)
                    {
                        return true;
                    }

                    // Example with pollingTime 3000 and no answer: rounds add about 1000, then
                    // about 1200 each (the 1 s wait plus the 200 ms sleep timed after Restart), so
                    // timeOut goes 1000, 2200, 3400 and the third round returns false.
                    if (timeOut > pollingTime)
                    {
                        return false;
                    }

                    stopwatch.Restart();
                    Thread.Sleep(200);
                    // The same request object is resent; res stays false until a callback reports
                    // success.
                    ServerProxy.SendRequestReadData(statusRequest);
                }
                catch (Exception ex)
                {
                    // An exception is logged and the loop goes on to the next round.
                    LogHelper.WriteLog(string.Format("设备空闲【{0}】：【{1}】已耗时间 {2} ms,允许最大轮询时间 {3} ms，[{4}-{5}-{6}-{7}],Error:{8}", flag, res, timeOut, pollingTime, comPort, senderIndex, port, scanIndex,ex.ToString()), "NCP_BinSend");

                }


            }
        }



        //判断是否发送完
        private static bool IsComplete(PackageBase request)
        {
            // All three must hold: package result ok, communication OK and ack code 0.
            if (request.PackResult == PackageResults.ok && request.CommResult == Nova.IO.Port.CommResults.OK && request.AckCode == 0)
                return true;

            return false;
        }


        /// <summary>
        /// Each entry gives a start address in the 0x02xxxxxx region and, where nonzero, an end
        /// address.
        /// </summary>
        private static void InitModeNoneWriteAddressModel()
        {
            // A fresh list makes a repeated call replace the table rather than append duplicates.
            ModeNoneWriteAddressModelList = new List<ModeNoneWriteAddressModel>();
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000000, endAddr = 0, addrDescription = "Gamma值" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000001, endAddr = 0x02000005, addrDescription = "亮度" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000051, endAddr = 0, addrDescription = "校正开关" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000053, endAddr = 0, addrDescription = "断网线或者段视频源设置" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000061, endAddr = 0, addrDescription = "点检阈值" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000079, endAddr = 0, addrDescription = "开机亮度自动调节使能" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000099, endAddr = 0, addrDescription = "指示灯开关" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x0200009D, endAddr = 0x020000A4, addrDescription = "校正阈值" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020000A5, endAddr = 0x020000AC, addrDescription = "低灰校正系数衰减值" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020000E0, endAddr = 0x020000E2, addrDescription = "模组规格覆写" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020000F3, endAddr = 0, addrDescription = "智能模组标志" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000107, endAddr = 0, addrDescription = "校正加速标记" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000131, endAddr = 0x02000139, addrDescription = "色彩管理矩阵低字节" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x0200013A, endAddr = 0x02000149, addrDescription = "场频自适应1.0参数" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x0200014A, endAddr = 0x0200014C, addrDescription = "误码率参数和开关" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x0200014D, endAddr = 0, addrDescription = "Mapping字模规格" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000171, endAddr = 0, addrDescription = "新亮度调节使能" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000172, endAddr = 0, addrDescription = "精细灰度开关" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x0200017D, endAddr = 0x02000185, addrDescription = "色彩管理矩阵高字节" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x02000188, endAddr = 0x0200018C, addrDescription = "快门调节开关与角度/速度值" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x0200019C, endAddr = 0, addrDescription = "Xbit开关" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020001AA, endAddr = 0x020001C9, addrDescription = "全灰阶校正参数" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020001D3, endAddr = 0, addrDescription = "自动加载校正系数开关" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020001D5, endAddr = 0, addrDescription = "低延迟开关" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020001E3, endAddr = 0x020001E6, addrDescription = "亮度参数低字节" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020001E7, endAddr = 0, addrDescription = "接收卡当前处于哪个色域" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020001F9, endAddr = 0, addrDescription = "热力校正开关" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020001FA, endAddr = 0, addrDescription = "热力校正拉杆值" });
            ModeNoneWriteAddressModelList.Add(new ModeNoneWriteAddressModel { startAddr = 0x020001FC, endAddr = 0, addrDescription = "快门调节速度值参数" });
        }

        /// <summary>
        /// A tag array holds one flag per payload byte, set to 1 for bytes on a protected address.
        /// The untagged runs are returned, each with its own start address. When nothing is tagged,
        /// the whole payload is returned as one piece.
        /// </summary>
        private static List<ModeSendPackageModel> GetNewSendPackageList(UInt32 sourStartAddr, byte[] sourData)
        {
            List<ModeSendPackageModel> resList = new List<ModeSendPackageModel>();
            uint sourLength = (uint)sourData.Length;
            // Inclusive last address, e.g. 0x02000000 plus 8 bytes gives 0x02000007.
            UInt32 sourEndAddr = sourStartAddr + sourLength - 1;
            int[] _tagArr = new int[sourLength];
            bool HaveSpecialAddr = false;
            foreach (var item in ModeNoneWriteAddressModelList)
            {
                // Only entries whose top byte matches the payload's are considered, so payloads
                // outside 0x02xxxxxx are never split.
                if ((sourStartAddr & 0xFF000000) != (item.startAddr & 0xFF000000))
                {
                    continue;
                }
                // A single address is tagged when it lies inside the payload.
                if (!item.isSeriesAddress)
                {
                    if (item.startAddr >= sourStartAddr && item.startAddr <= sourEndAddr)
                    {
                        uint sourIndex = item.startAddr - sourStartAddr;
                        _tagArr[sourIndex] = 1;

                        HaveSpecialAddr = true;
                    }
                }
                else
                {
                    // Range entries handle four overlaps: range inside the payload (tags addrLong
                    // bytes from its start), range covering the whole payload, range overlapping
                    // the payload's start, and range overlapping its end.
                    if (item.startAddr >= sourStartAddr && item.endAddr <= sourEndAddr)
                    {
                        uint startIndex = item.startAddr - sourStartAddr;
                        int length = item.addrLong;
                        SetArrayValue(ref _tagArr, (int)startIndex, length);
                        HaveSpecialAddr = true;
                    }
                    else if (item.startAddr <= sourStartAddr && item.endAddr >= sourEndAddr)
                    {
                        // The payload lies wholly inside the range, so every byte is tagged.
                        uint startIndex = 0;
                        int length = (int)sourLength;
                        SetArrayValue(ref _tagArr, (int)startIndex, length);
                        HaveSpecialAddr = true;
                    }
                    else if (item.startAddr <= sourStartAddr && item.endAddr >= sourStartAddr && item.endAddr <= sourEndAddr)
                    {
                        // The range starts before the payload and ends inside it; e.g. range end
                        // 0x02000005 with payload start 0x02000003 tags indexes 0 to 2.
                        uint startIndex = 0;
                        uint _tempLength = item.endAddr - sourStartAddr + 1;
                        SetArrayValue(ref _tagArr, (int)startIndex, (int)_tempLength);
                        HaveSpecialAddr = true;
                    }
                    else if (item.startAddr >= sourStartAddr && item.startAddr <= sourEndAddr && item.endAddr >= sourEndAddr)
                    {
                        // The range starts inside the payload and runs past its end, so everything
                        // from the range start to the last byte is tagged.
                        uint startIndex = item.startAddr - sourStartAddr;
                        uint length = sourEndAddr - item.startAddr + 1;
                        SetArrayValue(ref _tagArr, (int)startIndex, (int)length);
                        HaveSpecialAddr = true;
                    }
                }
            }

            if (!HaveSpecialAddr)
            {
                resList.Add(new ModeSendPackageModel { sendAddr = sourStartAddr, date = sourData });
                return resList;
            }

            // _tagStart is the index where the current untagged run begins and _tempLen is its
            // length; a tagged byte closes the run and moves the start past itself.
            int _tagStart = 0, _tempLen = 0;
            for (int i = 0; i < sourLength; i++)
            {
                if (_tagArr[i] == 1)
                {
                    // A tagged byte with no run open (at index 0 or right after another tagged
                    // byte) only moves the start.
                    if (i == 0 || _tempLen == 0)
                    {
                        _tagStart = i + 1;
                        continue;
                    }

                    // Emits the finished run at sourStartAddr + _tagStart. Example: payload
                    // 0x02000050-0x02000053 with 0x51 and 0x53 protected yields one byte at
                    // 0x02000050 and one byte at 0x02000052.
                    byte[] _tempData = new byte[_tempLen];
                    Array.Copy(sourData, _tagStart, _tempData, 0, _tempLen);
                    resList.Add(new ModeSendPackageModel { sendAddr = sourStartAddr + (uint)_tagStart, date = _tempData });

                    _tagStart = i + 1;
                    _tempLen = 0;
                }
                else if (_tagArr[i] == 0)
                {
                    _tempLen += 1;
                    // A run still open at the last byte is emitted here; a tagged last byte leaves
                    // nothing to emit. Example: payload 0x02000000-0x02000007 with indexes 0-5
                    // tagged yields one 2-byte piece at 0x02000006.
                    if (i == sourLength - 1)
                    {
                        byte[] _tempData = new byte[_tempLen];
                        Array.Copy(sourData, _tagStart, _tempData, 0, _tempLen);
                        resList.Add(new ModeSendPackageModel { sendAddr = sourStartAddr + (uint)_tagStart, date = _tempData });
                    }
                }
            }

            return resList;
        }

        /// <summary>
        /// 数组中各个元素的值，取决于setValue
        /// 从startIndex开始，数组的长度为length的值；
        /// </summary>
        /// <param name="sourArr"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        private static void SetArrayValue(ref int[] sourArr, int startIndex, int length, int setValue = 1)
        {
            // Covers indexes startIndex through startIndex + length - 1, e.g. (2, 3) sets indexes
            // 2, 3 and 4.
            for (int i = startIndex; i < startIndex + length; i++)
            {
                sourArr[i] = setValue;
            }
        }

        #region ncp扫描板数量问题
        /// <summary>
        /// 查询整个控制器各端口下的扫描板数量
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        private static void GetAllPortScannerCountInfo(ILCTServerBaseProxy serverProxy, string _selectedPortName, Byte addr, Byte portAddr, UInt16 scanBoardAddr, bool isHW)
        {
            // Probing only happens in calls made with isHW set.
            if (!isHW)
            {
                return;
            }

            _serverProxy = serverProxy;
            // The module ID of the selected port is mapped to a card type, which fixes the port
            // count; the equipment entry also gives the sender count.
            var _moduleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;


            SyveTra.GigabitSystem.Common.NSCardType nSCardType = CustomTransform.ModelIdToNSCarType(_moduleID);

            //controller
            maxSenderCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            // Both limits ride to the probe chain inside the request's UserToken. The caller then
            // blocks up to 60 s until the chain sets scannerCountEvent; on timeout it continues
            // with whatever portListInfo holds.
            maxPortCount = CustomTransform.GetPortNumber(nSCardType);

            //第一次查询
            MakeScannerCountRequestReadPack(_selectedPortName, addr, portAddr, scanBoardAddr);

            //等待
            scannerCountEvent.WaitOne(60000);

        }

        /// <summary>
        /// 构造扫描板数量查询报文，并发送；
        /// </summary>
        /// <param name="_selectedPortName"></param>
        /// <param name="_addr"></param>
        /// <param name="_portAddr"></param>
        /// <param name="_scanBoardAddr"></param>
        private static void MakeScannerCountRequestReadPack(string _selectedPortName, byte _addr, byte _portAddr, ushort _scanBoardAddr)
        {
            // Wildcards (255 sender, 255 port, 65535 board) become 0 so the probe starts at the
            // first board of the widened scope, while the original values travel in UserToken to
            // tell the callback how far to widen. Example: sender 2, all ports queries 2/0/0 with
            // token "S,P,2,255,65535".
            byte addr = _addr;
            byte portAddr = _portAddr;
            ushort scanBoardAddr = _scanBoardAddr;
            if (_addr == 255)
            {
                addr = 0;
                portAddr = 0;
                scanBoardAddr = 0;
            }
            if (_portAddr == 255)
            {
                portAddr = 0;
                scanBoardAddr = 0;
            }
            else if (_scanBoardAddr == 65535)
            {
                scanBoardAddr = 0;
            }

            // A ReadGamma request serves as the probe: a clean completion means a board answers at
            // that address.
            PackageRequestReadData request = TGProtocolParser.ReadGamma(_selectedPortName,
                addr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ScandBordWorkState", null, CompleteRequestinfo);

            // Token layout: max senders, max ports, then the requested sender, port and board,
            // comma separated; CompleteRequestinfo parses it by position.
            request.UserToken = maxSenderCount.ToString() + "," + maxPortCount.ToString() + ","+ _addr.ToString()+","+ _portAddr.ToString() + "," + _scanBoardAddr.ToString();
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 应答回来，走这儿！！！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CompleteRequestinfo(object sender, CompletePackageRequestEventArgs e)
        {
            // Each probe is sent from the previous one's completion. A failed read at board index
            // n means boards 0 to n-1 answered, so n is recorded as that port's count, and the
            // chain moves to the next port or sender in scope. A successful read asks for board
            // n+1. The chain ends by setting scannerCountEvent.
            if (e.Request != null)
            {
                var tag = e.Request.Tag;
                PackageResults result = e.Request.PackResult;
                Nova.IO.Port.CommResults result1 = e.Request.CommResult;
                AckResults result2 = (AckResults)e.Request.AckCode;
                PackageBase mRequest = e.Request;

                //（1）查询失败，当前位置没有扫描板
                if (!(((result2 == AckResults.OK) && (result1 == Nova.IO.Port.CommResults.OK)) && (result == PackageResults.ok)))
                {
                    //有扫描板 
                    if (mRequest.ScanBoardAddr >= 1)
                    {
                        // Example: boards 0, 1 and 2 answered and board 3 failed, so ScanBoardAddr
                        // 3 is stored as the count.
                        EquipmentStateInfoForNCP record = new EquipmentStateInfoForNCP
                        {
                            SenderIndex = mRequest.DesAddr,
                            PortIndex = mRequest.PortAddr,
                            ScandBordCount = mRequest.ScanBoardAddr
                        };
                        portListInfo.Add(record);
                    }

                    //遍历下一个
                    var strInfo = mRequest.UserToken.ToString();
                    var strArr = strInfo.Split(new char[] { ',' });

                    // These locals shadow the static fields; the limits come from the token, fixed
                    // when the probe started. If the first three fields do not parse, nothing is
                    // sent and nothing signals, leaving the waiter to its 60 s timeout.
                    if (int.TryParse(strArr[0], out int maxSenderCount) && int.TryParse(strArr[1], out int maxPortCount) && int.TryParse(strArr[2], out int addr))
                    {
                        int portAddr = int.Parse(strArr[3]);
                        int scanBoardAddr = int.Parse(strArr[4]);

                        if (mRequest.DesAddr < maxSenderCount)
                        {

                            // Port wildcard: move to the next port of the same sender while one
                            // remains. Example: with 4 ports, a failure on port 0, 1 or 2 moves
                            // on, while one on port 3 does not.
                            if (portAddr == 255 && mRequest.PortAddr < maxPortCount - 1)
                            {
                                PackageRequestReadData request_1 = TGProtocolParser.ReadGamma(mRequest.PortName,
                                mRequest.DesAddr, (byte)(mRequest.PortAddr + 1), 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ScandBordWorkState", null, CompleteRequestinfo);
                                request_1.UserToken = mRequest.UserToken;
                                _serverProxy.SendRequestReadData(request_1);
                            }
                            else if (addr == 255)
                            {
                                // Sender wildcard after the last port: start the next sender at
                                // port 0, board 0. With maxSenderCount 2, a failed probe on sender
                                // 2 finds 2 not below 2 and ends the chain.
                                PackageRequestReadData request_1 = TGProtocolParser.ReadGamma(mRequest.PortName,
                                    (byte)(mRequest.DesAddr + 1), 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ScandBordWorkState", null, CompleteRequestinfo);
                                request_1.UserToken = mRequest.UserToken;
                                _serverProxy.SendRequestReadData(request_1);
                            }
                            else
                            {
                                // Scope exhausted: a single port, or a single sender's ports, has
                                // been probed.
                                scannerCountEvent.Set();
                            }
                        }
                        else
                        {
                            scannerCountEvent.Set();
                        }

                    }
                }
                else
                {
                    //（2）查询成功，继续查找下一个扫描板
                    PackageRequestReadData request_1 = TGProtocolParser.ReadGamma(mRequest.PortName,
                    mRequest.DesAddr, mRequest.PortAddr, (ushort)(mRequest.ScanBoardAddr + 1),
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ScandBordWorkState", null, CompleteRequestinfo);
                    // Each follow-up carries the same token, so the original scope stays known
                    // along the chain.
                    request_1.UserToken = mRequest.UserToken;
                    _serverProxy.SendRequestReadData(request_1);
                }
            }
            else
            {
                // A completion without a request ends the probe at once.
                scannerCountEvent.Set();
            }
        }




        #endregion
    }
}
