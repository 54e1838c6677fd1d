/*
 * Produces scan-board backup archives with a .rcfgx extension. SendScannerData runs a
 * ScannerPropertyAccessor with IsRecordNoSend set and keeps the parameter records it collects in
 * an instance field. SaveScanProToFile packs those records into a binary block with a 64-byte file
 * header and a 32-byte header per record. It also serializes the ScanBoardProperty to XML, zips
 * both temp files into the target path and then deletes them. Temp-file work across all instances
 * is serialized by one static lock, and the ScanBoardProperty serializer is built once and shared.
 * The class also has generic XML helpers, zip and unzip, board readback and directory helpers.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ChipMaker;
using System.Data;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.BZip2;
using SyveTra.Message.Client;
using LCT.Utils.Models;
using BaseDataManager;

namespace SyveTra.GigabitSystem.UI
{
    public class BackUpFileSaver
    {
        /// <summary>
        /// Static rather than per instance because every save writes its temp .xml and .bin into
        /// the one ConstValue.TEMP_FOLDER. Without it, two saves with the same base name could
        /// overwrite each other's temp files between writing and zipping.
        /// </summary>
        private static readonly object s_tempScanProFileLock = new object();
        /// <summary>
        /// Assigned only by SendScannerData and read by both save methods. It is null on a fresh
        /// instance, so SaveScanBoardPropertyToFileNew without binData then gets a null block from
        /// GetScannerBinData and the bin write reports failure.
        /// </summary>
        private List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList;
        /// <summary>
        /// Guards the one-time construction in GetScanBoardXmlSerializer. SaveFilePro sets the
        /// cached serializer back to null after an OutOfMemoryException, so the next call builds a
        /// new one.
        /// </summary>
        private static readonly object ScanBoardXmlSerializerLock = new object();
        private static XmlSerializer ScanBoardXmlSerializer { get; set; } = null;

        /// <summary>
        /// Gets hardware parameters through SendScannerData and then writes the archive. The
        /// callback only stores the write result in a local, so the bool returned depends solely on
        /// SaveScanProToFile.
        /// </summary>
        public bool SaveScanBoardPropertyToFile(ScanBoardProperty scanBoard, string savepathAndName, string com, ILCTServerBaseProxy proxy,
            Dictionary<ChipType, ChipInfo> chipmap)
        {
            SystemLogCtrl.Info("START CALL");
            WriteConfigRes writeConfigRes = WriteConfigRes.Unknow;
            SendScannerData(delegate (WriteConfigRes res)
            {
                writeConfigRes = res;
            }, scanBoard, com, proxy, chipmap);

            SystemLogCtrl.Info("SaveScanBoardPropertyToFile -> SendScannerData 结束 -----");

            // The last '.' anywhere in the path splits off the extension, and a path with no '.'
            // makes Remove(-1) throw. For example, "D:\bk\board1.bin" gives temp files
            // TEMP_FOLDER+"board1.xml" and "board1.bin", and the output "D:\bk\board1.rcfgx".
            string savepathAndNameNoExt = savepathAndName.Remove(savepathAndName.LastIndexOf("."));
            string binNameWithExt = savepathAndName;
            binNameWithExt = Path.GetFileNameWithoutExtension(binNameWithExt);
            string xmlfileNameWithExtension = ConstValue.TEMP_FOLDER + binNameWithExt + ".xml";
            string binfileNameWithExtension = ConstValue.TEMP_FOLDER + binNameWithExt + ".bin";
            string rcfgxFilePath = savepathAndNameNoExt + ".rcfgx";

            //修复多线程的问题
            lock (s_tempScanProFileLock)
            {
                // Returning from inside the lock still releases it, because lock expands to
                // try/finally.
                if (
                    SaveScanProToFile(xmlfileNameWithExtension, binfileNameWithExtension, rcfgxFilePath,
                        _scanBdRdNoSendParamsList, scanBoard))
                {
                    SystemLogCtrl.Info("SaveScanProToFile: 成功");
                    return true;
                }
                else
                {
                    SystemLogCtrl.Info("SaveScanBoardPropertyToFile -> SaveScanProToFile: 失败");
                    return false;
                }
            }
        }        
        /// <summary>
        /// Does not contact hardware: the property and an optional prebuilt bin block come from
        /// rcfgxInfo. The path handling is the same as in SaveScanBoardPropertyToFile, including
        /// the need for a '.' in savepathAndName.
        /// </summary>
        public bool SaveScanBoardPropertyToFileNew(CabinetFileInfo rcfgxInfo, string savepathAndName)
        {
            SystemLogCtrl.Info("START CALL");


            var savepathAndNameNoExt = savepathAndName.Remove(savepathAndName.LastIndexOf("."));
            var binNameWithExt = savepathAndName;
            binNameWithExt = Path.GetFileNameWithoutExtension(binNameWithExt);
            var xmlfileNameWithExtension = ConstValue.TEMP_FOLDER + binNameWithExt + ".xml";
            var binfileNameWithExtension = ConstValue.TEMP_FOLDER + binNameWithExt + ".bin";
            var rcfgxFilePath = savepathAndNameNoExt + ".rcfgx";

            // The shared static lock guards the temp files here. When rcfgxInfo.binData is null,
            // the bin block is built from the list left by the last SendScannerData on this instance.
            lock (s_tempScanProFileLock)
            {
                if (SaveScanProToFile(xmlfileNameWithExtension, binfileNameWithExtension, rcfgxFilePath,
                        _scanBdRdNoSendParamsList, rcfgxInfo.ScanBoardProperty, rcfgxInfo.binData))
                {
                    SystemLogCtrl.Info("SaveScanProToFile: 成功");
                    return true;
                }
                else
                {
                    SystemLogCtrl.Info("SaveScanBoardPropertyToFile -> SaveScanProToFile: 失败");
                    return false;
                }
            }

        }
        /// <summary>
        /// Serializes obj with an XmlSerializer for T directly into a StreamWriter, which creates
        /// or truncates saveFileName. Any exception is logged and returns false. The finally block
        /// closes the writer again on both paths, which a StreamWriter tolerates.
        /// </summary>
        public bool SaveObjToXmlFile<T>(T obj, string saveFileName)
        {
            StreamWriter sw = null;
            try
            {
                XmlSerializer xmlSer = new XmlSerializer(typeof(T));
                sw = new StreamWriter(saveFileName);
                XmlWriter writer = XmlWriter.Create(sw);
                xmlSer.Serialize(sw, obj);
                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }
        /// <summary>
        /// Pass-through to SaveObjToXmlFile with identical results.
        /// </summary>
        public bool SerializerObjToXmlFile<T>(T obj, string saveFileName)
        {
            return SaveObjToXmlFile(obj, saveFileName);
        }
        /// <summary>
        /// Returns default(T), which is null for reference types, in several cases. These are a
        /// missing or unreadable file, a root element that CanDeserialize rejects for T, and any
        /// exception during parsing. The caller cannot tell these cases apart, and no error is
        /// logged.
        /// </summary>
        public T DeserializeXMLToObj<T>(string fileName)
        {
            XmlSerializer xmlSer = null;
            StreamReader sr = null;
            XmlReader reader = null;

            try
            {
                xmlSer = new XmlSerializer(typeof(T));
                sr = new StreamReader(fileName);
                reader = XmlReader.Create(sr);

                if (!xmlSer.CanDeserialize(reader))
                {
                    return default(T);
                }
                return (T)xmlSer.Deserialize(reader);
            }
            catch (Exception ex)
            {
                return default(T);
            }
            finally
            {

                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Archives only the files directly in dir, because Directory.GetFiles here does not
        /// recurse. SetLevel(0) stores them without compression. Each entry name is the full path
        /// with every occurrence of rootPath removed. For example, rootPath "C:\t\" and file
        /// "C:\t\a.xml" give the entry "a.xml". If rootPath is not part of the path, the full path
        /// becomes the entry name.
        /// </summary>
        public bool ZipToDir(string dir, string savefilename, string rootPath)
        {
            try
            {
                List<string> list = new List<string>(Directory.GetFiles(dir).ToList());
                // ZipConstants.DefaultCodePage is a process-wide SharpZipLib setting, so this also
                // affects every other zip operation that runs afterwards.
                ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
                using (var sourceStream = File.Create(savefilename))
                using (var sourceZipStream = new ZipOutputStream(sourceStream))
                {
                    sourceZipStream.SetLevel(0);
                    var buffer = new byte[4096];

                    foreach (var fileName in list)
                    {
                        using (var inStream = File.OpenRead(fileName))
                        {
                            var entry = new ZipEntry(fileName.Replace(rootPath, String.Empty));

                            entry.DateTime = DateTime.Now;
                            // Size is set before PutNextEntry so the local entry header can carry
                            // the length.
                            entry.Size = inStream.Length;
                            sourceZipStream.PutNextEntry(entry);
                            int size = 0;
                            while ((size = inStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                sourceZipStream.Write(buffer, 0, size);
                            }
                            sourceZipStream.CloseEntry();
                        }
                    }
                    sourceZipStream.Finish();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any I/O or zip exception is logged and reported as false. A partially written
                // savefilename may remain.
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
        }
        
        private void SendScannerData(CompleteWriteConfig callBack, ScanBoardProperty scanBoard, string com, ILCTServerBaseProxy proxy,
                Dictionary<ChipType, ChipInfo> chipmap)
        {
            // A single position whose sender and port indexes are 0xFF and whose board index is
            // 0xFFFF is handed to SendParametersToAllScanBd.
            List<ScanBoardPosition> list = new List<ScanBoardPosition>() { new ScanBoardPosition() { SenderIndex = 0xFF, PortIndex = 0xFF, ScanBdIndex = 0xFFFF } };
            SystemLogCtrl.Info("Record ScanBoardProperty for trouble shotting：" + Newtonsoft.Json.JsonConvert.SerializeObject(scanBoard));
            // The constant 22 and the false flag are passed to the accessor as given. The callback
            // receives the write result through the CompleteWriteConfig delegate.
            ScannerPropertyAccessor scan = new ScannerPropertyAccessor(proxy, scanBoard, com, 22, chipmap, scanBoard.IsIrRegular, scanBoard.IrCabinetProp, callBack, false);
            scan.IsSendGammaEx = true;
            scan.IsClearGhost = scanBoard.IsClearGhost;
            // With IsRecordNoSend set, the accessor fills ScanBdRdNoSendParamsList, and that list
            // is read immediately after SendParametersToAllScanBd returns.
            scan.IsRecordNoSend = true;
            scan.SendParametersToAllScanBd(false, list, true);
            // This assignment sits outside s_tempScanProFileLock, so the field holds the list from
            // whichever SendScannerData call on this instance finished last.
            _scanBdRdNoSendParamsList = scan.ScanBdRdNoSendParamsList;
        }

        /// <summary>
        /// 保存消隐参数程序文件函数
        /// </summary>
        /// <param name="xmlFileNameWithExtension"></param>
        /// <param name="binFileNameWithExtension"></param>
        /// <param name="rcfgxFilePath"></param>
        /// <param name="scanBdRdNoSendParamsList"></param>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        private bool SaveScanProToFile(string xmlFileNameWithExtension, string binFileNameWithExtension, string rcfgxFilePath, List<ScanBdRecordNoSendParams> scanBdRdNoSendParamsList,
            ScanBoardProperty scanBdProperty, byte[] binData = null)
        {
            // Runs in order: stamp RCFGXVersion, build or take the bin block, write the temp .bin,
            // write the temp .xml, check that both exist, zip them into rcfgxFilePath, then delete
            // the temps. It returns false early on an XML failure, a missing temp file or a zip
            // exception. Otherwise it returns binRes && xmlRes.
            SystemLogCtrl.Info("START CALL ,xmlFileNameWithExtension = " + xmlFileNameWithExtension + ",binFileNameWithExtension = " + binFileNameWithExtension + " ，rcfgxFilePath = " + rcfgxFilePath);
            //定义版本号
            string fileName = Application.StartupPath + "\\Resource\\CopyRight.xml";
            if (File.Exists(fileName))
            {
                using (DataSet ds = new DataSet())
                {
                    ds.ReadXml(fileName);
                    string copyRight = (string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[0];
                    string copyRightYear = (string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[1];
                    // This mutates the caller's ScanBoardProperty, so the new RCFGXVersion stays
                    // on the object after the save.
                    scanBdProperty.RCFGXVersion = string.Format("{0} {1}-{2}", copyRight, copyRightYear, DateTime.Now);

                }
            }
            SystemLogCtrl.Info("SaveScanProToFile -> 定义版本号 finished");
            //获取整个文件Byte数据
            if (null == binData)
            {
                // Built from the record list only when the caller supplied no block. A null list
                // yields null here, and the bin write below then returns false.
                binData = GetScannerBinData(scanBdRdNoSendParamsList);

                SystemLogCtrl.Info("SaveScanProToFile ->  1.获取整个文件Byte数据 finished");
            }

            //将bin文件存储在临时文件中
            bool binRes = IsWriteSendCarDataToFile(binFileNameWithExtension, binData);

            SystemLogCtrl.Info("SaveScanProToFile ->  2.将bin文件存储在临时文件中 finished");

            //将xml文件存入临时文件中
            bool xmlRes = SaveFilePro(xmlFileNameWithExtension, scanBdProperty);
            
            SystemLogCtrl.Info($"SaveScanProToFile ->  3.将xml文件存入临时文件中 finished, xmlRes: {xmlRes}");
            
            // On an XML failure the temp .bin is removed so that nothing half-built is left in
            // TEMP_FOLDER. An error during that removal is only logged.
            if (!xmlRes)
            {
                SystemLogCtrl.Error($"SaveScanProToFile -> XML文件保存失败，跳过压缩操作。xmlFileNameWithExtension: {xmlFileNameWithExtension}");
                // 清理可能已创建的bin文件
                if (File.Exists(binFileNameWithExtension))
                {
                    try
                    {
                        File.Delete(binFileNameWithExtension);
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error($"SaveScanProToFile -> 删除bin文件异常: {ex.GetType().Name} - {ex.Message} , path: {binFileNameWithExtension}");
                    }
                }
                return false;
            }
            
            // 检查文件是否存在
            if (!File.Exists(xmlFileNameWithExtension))
            {
                SystemLogCtrl.Error($"SaveScanProToFile -> XML文件不存在: {xmlFileNameWithExtension}");
                return false;
            }
            
            if (!File.Exists(binFileNameWithExtension))
            {
                SystemLogCtrl.Error($"SaveScanProToFile -> BIN文件不存在: {binFileNameWithExtension}");
                return false;
            }
            
            //将xml文件和bin文件压缩
            try
            {
                // The final argument 0 stores the entries uncompressed. rootPath TEMP_FOLDER
                // reduces the entry names to "name.xml" and "name.bin". File.Create overwrites any
                // existing .rcfgx.
                ZipFileFromDirectory(xmlFileNameWithExtension, binFileNameWithExtension, ConstValue.TEMP_FOLDER, rcfgxFilePath, 0);
                SystemLogCtrl.Info("SaveScanProToFile ->  4.将xml文件和bin文件压缩 finished");
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"SaveScanProToFile -> 压缩文件时发生异常: {ex.GetType().Name} - {ex.Message}");
                SystemLogCtrl.Error($"SaveScanProToFile -> 堆栈跟踪: {ex.StackTrace}");
                return false;
            }

            // Temp files are deleted only on this success path. After a zip exception they stay in
            // TEMP_FOLDER until a later save with the same name overwrites them.
            if (File.Exists(xmlFileNameWithExtension))
                File.Delete(xmlFileNameWithExtension);
            if (File.Exists(binFileNameWithExtension))
                File.Delete(binFileNameWithExtension);

            SystemLogCtrl.Info($"SaveScanProToFile -> binRes: {binRes}, xmlRes: {xmlRes}");

            return binRes && xmlRes;
        }

        /// <summary>
        /// 判断是否写入文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="sendCarData"></param>
        /// <returns></returns>
        private bool IsWriteSendCarDataToFile(string filePath, byte[] sendCarData)
        {
            // A null array or path returns false without touching the disk. An empty array still
            // creates a zero-length file and returns true. I/O exceptions from FileStream are not
            // caught here and propagate through SaveScanProToFile.
            if (sendCarData == null || filePath == null)
            {
                SystemLogCtrl.Info("IsWriteSendCarDataToFile -> sendCarData或filePath为空");
                return false;
            }
            using (BinaryWriter bw = new BinaryWriter(new FileStream(filePath, FileMode.Create)))
            {
                bw.Write(sendCarData);
                return true;
            }
        }

        //获取连接的扫描板identAddr的bin文件数据
        private byte[] GetScannerBinData(List<ScanBdRecordNoSendParams> scanBdRdNoSendParamsList)
        {
            // Header layout: bytes 0-3 hold the ASCII tag "RCCB", 4-7 the total length, 8-9 a CRC
            // over the records and 10-11 the program type, all integers little-endian. For one
            // record with 100 data bytes, the record is 132 bytes and the total is 196, so bytes
            // 4-7 are C4 00 00 00.
            const ushort HB_PROGRAM_TYPE_RCFGX = 0x3E9;
            const int FILE_HEAD_LEN = 64;
            const int RECORD_HEAD_LEN = 32;

            if (scanBdRdNoSendParamsList == null)
                return null;

            // datalen is only the initial MemoryStream capacity. It counts 32 header bytes even
            // for null entries, but the write loop passes every entry to GetOneRecordData, which
            // reads record.ParamsData. Each entry therefore needs non-null ParamsData.
            int datalen = FILE_HEAD_LEN;
            for (var i = 0; i < scanBdRdNoSendParamsList.Count; i++)
            {
                var singleParam = scanBdRdNoSendParamsList[i];
                if (singleParam?.ParamsData != null)
                {
                    datalen += singleParam.ParamsData.Length;
                }
                datalen += RECORD_HEAD_LEN;
            }

            byte[] binArr;
            using (var mStream = new MemoryStream(datalen))
            {
                var ncpTypeStr = "RCCB";
                var ncpTypeArr = Encoding.ASCII.GetBytes(ncpTypeStr);

                mStream.Write(ncpTypeArr, 0, ncpTypeArr.Length);
                // SetLength zero-fills the header to FILE_HEAD_LEN (even with no records), so
                // bytes 12-63 stay zero and bytes 4-11 are patched after ToArray.
                mStream.SetLength(FILE_HEAD_LEN);
                // After the 4-byte tag the position is 4. Seeking to 64 makes the records start
                // right after the zero-filled header instead of overwriting it.
                mStream.Seek(FILE_HEAD_LEN, SeekOrigin.Begin);
                for (int i = 0, length = scanBdRdNoSendParamsList.Count; i < length; i++)
                {
                    var buf = GetOneRecordData(scanBdRdNoSendParamsList[i]);
                    mStream.Write(buf, 0, buf.Length);
                }
                binArr = mStream.ToArray();
            }

            // The length covers header plus records. For an empty list it is 64, so the CRC below
            // runs over zero bytes.
            int lenth = binArr.Length;
            binArr[4] = (byte)(lenth);
            binArr[5] = (byte)(lenth >> 8);
            binArr[6] = (byte)(lenth >> 16);
            binArr[7] = (byte)(lenth >> 24);

            // The CRC covers only the record region, from offset 64 for lenth - 64 bytes, and uses
            // the seed 0x5555. The header itself is excluded, so patching bytes 4-11 does not
            // change it.
            ushort crc = CustomTransform.CaculateCRC(binArr, FILE_HEAD_LEN, lenth - FILE_HEAD_LEN, 0x5555);
            binArr[8] = (byte)(crc);
            binArr[9] = (byte)(crc >> 8);

            // 0x3E9 is written low byte first: unchecked keeps 0xE9 in byte 10, and the shift puts
            // 0x03 in byte 11.
            binArr[10] = unchecked((byte)(HB_PROGRAM_TYPE_RCFGX));      //节目文件类型标识为RCFGX
            binArr[11] = HB_PROGRAM_TYPE_RCFGX >> 8;
            return binArr;
        }

        /// <summary>
        /// 获取文件头的一条Param
        /// 组数据格式:[长度(4byte)]+[type(2byte)] +[scanBdAddr(4byte)] +[数据长度(4byte)] +[延时1ms* 掉电次数(2byte)] + dataBytes
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private byte[] GetOneRecordData(ScanBdRecordNoSendParams record)
        {
            // Bytes 0-3 of the record hold its total length, header plus data. Bytes 4-5 hold the
            // constant type 1, 6-9 ScanBdAddr and 10-13 the data length. Bytes 14-15 hold the low
            // 16 bits of DelayMillisecond, bytes 16-31 stay zero, and the data starts at 32. For
            // 100 data bytes, bytes 0-3 are 84 00 00 00 and bytes 10-13 are 64 00 00 00.
            var recordHeadLen = 32;
            var newLength = record.ParamsData.Length + recordHeadLen;

            var type = 1;
            var dataLen = record.ParamsData.Length;
            var powerDownTimes = record.DelayMillisecond;

            byte[] oneRecordArr = new byte[newLength];

            oneRecordArr[0] = (byte)(newLength);
            oneRecordArr[1] = (byte)(newLength >> 8);
            oneRecordArr[2] = (byte)(newLength >> 16);
            oneRecordArr[3] = (byte)(newLength >> 24);

            oneRecordArr[4] = (byte)(type);
            oneRecordArr[5] = (byte)(type >> 8);

            oneRecordArr[6] = (byte)(record.ScanBdAddr);
            oneRecordArr[7] = (byte)(record.ScanBdAddr >> 8);
            oneRecordArr[8] = (byte)(record.ScanBdAddr >> 16);
            oneRecordArr[9] = (byte)(record.ScanBdAddr >> 24);

            oneRecordArr[10] = (byte)(dataLen);
            oneRecordArr[11] = (byte)(dataLen >> 8);
            oneRecordArr[12] = (byte)(dataLen >> 16);
            oneRecordArr[13] = (byte)(dataLen >> 24);

            oneRecordArr[14] = (byte)(powerDownTimes);
            oneRecordArr[15] = (byte)(powerDownTimes >> 8);
            Array.Copy(record.ParamsData, 0, oneRecordArr, recordHeadLen, dataLen);
            return oneRecordArr;
        }

        /// <summary>
        /// Double-checked locking builds the serializer once for all instances. The types from
        /// ChipDataMaker.GetExtendPropertyTypeArr are passed as extra types so derived chip-data
        /// objects inside ScanBoardProperty can be written. This extra-types constructor is not
        /// cached by the framework, which the static field makes up for.
        /// </summary>
        private static XmlSerializer GetScanBoardXmlSerializer()
        {
            if (ScanBoardXmlSerializer == null)
            {
                lock (ScanBoardXmlSerializerLock)
                {
                    if (ScanBoardXmlSerializer == null)
                    {
                        List<Type> extendTypes = new List<Type>(ChipDataMaker.GetExtendPropertyTypeArr());
                        ScanBoardXmlSerializer = new XmlSerializer(typeof(ScanBoardProperty), extendTypes.ToArray());
                    }
                }
            }
            return ScanBoardXmlSerializer;
        }

        /// <summary>
        /// 生成xml文件
        /// </summary>
        /// <param name="saveFileName"></param>
        /// <param name="scanBdProperty"></param>        
        /// <returns></returns>
        private bool SaveFilePro(string saveFileName, ScanBoardProperty scanBdProperty)
        {
            // Creates a missing parent directory, then overwrites saveFileName through the shared
            // serializer. Every exception becomes false. On OutOfMemoryException the cached
            // serializer is dropped and two collections are forced around
            // WaitForPendingFinalizers, so the next save starts with a freshly built serializer.
            try
            {
                var directory = Path.GetDirectoryName(saveFileName);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                using (var sw = new StreamWriter(saveFileName))
                {
                    GetScanBoardXmlSerializer().Serialize(sw, scanBdProperty);
                }

                return true;
            }
            catch (OutOfMemoryException oomEx)
            {
                SystemLogCtrl.Error($"SaveFilePro OutOfMemoryException: {oomEx.Message}");
                SystemLogCtrl.Error($"SaveFilePro 堆栈跟踪: {oomEx.StackTrace}");
                ScanBoardXmlSerializer = null; // 释放序列化器
                GC.Collect(); // 强制垃圾回收
                GC.WaitForPendingFinalizers(); // 等待终结器完成
                GC.Collect(); // 再次强制垃圾回收
                return false;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"SaveFilePro 异常: {ex.GetType().Name} - {ex.Message}");
                SystemLogCtrl.Error($"SaveFilePro 堆栈跟踪: {ex.StackTrace}");
                return false;
            }
        }

        /// <summary>
        /// 压缩指定文件
        /// </summary>
        /// <param name="xmlFileNameWithExtension"></param>
        /// <param name="binFileNameWithExtension"></param>
        /// <param name="destinationPath"></param>
        /// <param name="compressLevel"></param>
        private void ZipFileFromDirectory(string xmlFileNameWithExtension, string binFileNameWithExtension, string rootPath,
            string destinationPath, int compressLevel)
        {
            //压缩文件为最终要保存的文件名                                   
            List<string> fileList = new List<string>();
            // The xml entry is written first, then the bin. If either file is missing, a
            // FileNotFoundException is thrown before destinationPath is created. Any exception is
            // logged and rethrown for SaveScanProToFile to catch.
            fileList.Add(xmlFileNameWithExtension);
            fileList.Add(binFileNameWithExtension);

            try
            {
                foreach (string file in fileList)
                {
                    if (!File.Exists(file))
                    {
                        throw new FileNotFoundException($"文件不存在: {file}");
                    }
                }

                // This is the same process-wide code page setting that ZipToDir changes.
                ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
                
                using (var sourceStream = File.Create(destinationPath))
                using (var sourceZipStream = new ZipOutputStream(sourceStream))
                {
                    sourceZipStream.SetLevel(compressLevel);
                    var buffer = new byte[4096];

                    foreach (var fileName in fileList)
                    {
                        using (var inStream = File.OpenRead(fileName))
                        {
                            // With rootPath TEMP_FOLDER, the path TEMP_FOLDER+"board1.bin" becomes
                            // the entry "board1.bin".
                            var entry = new ZipEntry(fileName.Replace(rootPath, String.Empty));

                            entry.DateTime = DateTime.Now;
                            entry.Size = inStream.Length;
                            sourceZipStream.PutNextEntry(entry);
                            int size = 0;
                            while ((size = inStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                sourceZipStream.Write(buffer, 0, size);
                            }
                            sourceZipStream.CloseEntry();
                        }
                    }
                    sourceZipStream.Finish();
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"ZipFileFromDirectory 异常: {ex.GetType().Name} - {ex.Message}");
                SystemLogCtrl.Error($"ZipFileFromDirectory 堆栈跟踪: {ex.StackTrace}");
                throw;
            }
        }

        /// <summary>
        /// rcfgx解压
        /// </summary>
        /// <param name="zipFilePath">压缩文件路径（全路径）</param>
        /// <param name="unZipDir">解压目录（全路径）</param>
        /// <returns></returns>
        public bool UnZip(string zipFilePath, string unZipDir)
        {
            // An empty unZipDir is derived from the archive path. For example,
            // "D:\bk\board1.rcfgx" gives "D:\bk\board1/". A null unZipDir, like any other
            // exception, returns false with nothing logged, and files extracted before the failure
            // remain.
            try
            {
                if (unZipDir == String.Empty)
                    unZipDir = zipFilePath.Replace(Path.GetFileName(zipFilePath), Path.GetFileNameWithoutExtension(zipFilePath));
                // The trailing separator makes baseFullPath end in a separator. The prefix test
                // then rejects a sibling such as "D:\bk\board1x\...", which would otherwise match
                // "D:\bk\board1".
                if (!unZipDir.EndsWith("/"))
                    unZipDir += "/";
                if (!Directory.Exists(unZipDir))
                    Directory.CreateDirectory(unZipDir);
                string baseFullPath = Path.GetFullPath(unZipDir);
                using (var s = new ZipInputStream(File.OpenRead(zipFilePath)))
                {
                    ZipEntry theEntry;
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        string entryFullPath = Path.GetFullPath(Path.Combine(unZipDir, theEntry.Name));
                        // Entry names containing ".." or rooted paths that resolve outside the
                        // extraction directory are logged and skipped rather than written.
                        if (!entryFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                        {
                            SystemLogCtrl.Error($"UnZip -> 条目路径超出解压目录，已跳过: {theEntry.Name}");
                            continue;
                        }
                        string directoryName = Path.GetDirectoryName(theEntry.Name);
                        string fileName = Path.GetFileName(theEntry.Name);
                        if (!String.IsNullOrEmpty(directoryName)) Directory.CreateDirectory(unZipDir + directoryName);
                        // Entries that only name a directory have an empty file name, so only
                        // their folders are created. File.Create overwrites existing files.
                        if (fileName != String.Empty)
                        {
                            using (FileStream streamWriter = File.Create(unZipDir + theEntry.Name))
                            {
                                int size;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    size = s.Read(data, 0, data.Length);
                                    if (size > 0) streamWriter.Write(data, 0, size);
                                    else break;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Any ReadResult other than Fail counts as success, and SetBinData then produces binData
        /// from the property just read. The property read from the board lands in the parameter
        /// variable only, so the caller receives just binData and the bool.
        /// </summary>
        public bool ReadFromScanBoard(BackUpFromParam param, ScanBoardProperty scanBdProperty, out byte[] binData, ScanBoardPosition pos)
        {

            var hardwarePort = new ScanBoardPositionNew()
            {
                SelectedPortName = param.SelectCOM,
                SenderIndex = pos.SenderIndex,
                PortIndex = pos.PortIndex,
                ScanBdIndex = pos.ScanBdIndex
            };
            // This is a dictionary indexer, so it throws KeyNotFoundException if the
            // UnpackScanBoardInfoByCommunication key is absent.
            var isExistPort = ComPortData.Instance.ScanBoardInfo.ScanFunctionDic[HardwareFunctionManager.Mode.ScanFunction.UnpackScanBoardInfoByCommunication];
            var taskFunc = new ScannerReaderOperate(param.Proxy, hardwarePort, isExistPort);

            ScanBoardFormatPainter.Mode.ReadResult readResult = ScanBoardFormatPainter.Mode.ReadResult.Fail;

            taskFunc.ReadScanBorad(out scanBdProperty, out readResult);
            SystemLogCtrl.Error($"Form_SaveBackUpToICare >> ReadFromScanBoard result: {readResult}");

            if (readResult == ScanBoardFormatPainter.Mode.ReadResult.Fail)
            {
                binData = null;

                return false;
            }

            taskFunc.SetBinData(scanBdProperty, out binData);
            return true;
        }

        /// <summary>
        /// Only ReadConfigRes.Succeed copies info.ScanBdProperty into scanBdProperty and returns
        /// true. Any other result logs and leaves the target untouched.
        /// </summary>
        private bool CompletedReadScanBdPropertyResult(CompletedReadScanBdPropInfo info, ScanBoardProperty scanBdProperty)
        {
            var isSucess = false;
            switch (info.ReadRes)
            {
                case ReadConfigRes.Succeed:
                    {
                        info.ScanBdProperty.CopyTo(scanBdProperty);
                        // For supported driver chips, the chip data is cloned into a calculator,
                        // recomputed by ReadParamaters and copied back. DriverChipType holds one
                        // value, so at most one of these branches runs, even though the last two
                        // are separate ifs.
                        if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                        {
                            LS9960Caculater.LS9960SpecialParamterCaculate paramterCaculate = new LS9960Caculater.LS9960SpecialParamterCaculate();
                            paramterCaculate.LS9960Data = (LS9960Data)scanBdProperty.LS9960Data.Clone();
                            paramterCaculate.ReadParamaters(false);
                            paramterCaculate.LS9960Data.CopyTo(scanBdProperty.LS9960Data);
                        }
                        else if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                        {
                            LS9918Caculater.LS9918SpecialParamterCaculate paramterCaculate = new LS9918Caculater.LS9918SpecialParamterCaculate();
                            paramterCaculate.ls9918Data = (LS9918Data)scanBdProperty.LS9918Data.Clone();
                            paramterCaculate.ReadParamaters(false);
                            paramterCaculate.ls9918Data.CopyTo(scanBdProperty.LS9918Data);
                        }
                        else if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                        {
                            LS9929Caculater.LS9929SpecialParamterCaculate paramterCaculate = new LS9929Caculater.LS9929SpecialParamterCaculate();
                            paramterCaculate.ls9929Data = (LS9929Data)scanBdProperty.LS9929Data.Clone();
                            paramterCaculate.ReadParamaters(false, scanBdProperty.StandardLedModuleProp.DecType);
                            paramterCaculate.ls9929Data.CopyTo(scanBdProperty.LS9929Data);
                        }
                        else if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                        {
                            LS9935Caculater.LS9935SpecialParamterCaculate paramterCaculate = new LS9935Caculater.LS9935SpecialParamterCaculate();
                            paramterCaculate.ls9935Data = (LS9935Data)scanBdProperty.LS9935Data.Clone();
                            paramterCaculate.ReadParamaters(false, scanBdProperty.StandardLedModuleProp.DecType);
                            paramterCaculate.ls9935Data.CopyTo(scanBdProperty.LS9935Data);
                        }
                        if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                        {
                            LS9926Caculater.LS9926SpecialParamterCaculate paramterCaculate = new LS9926Caculater.LS9926SpecialParamterCaculate();
                            paramterCaculate.ls9926Data = (LS9926Data)scanBdProperty.LS9926Data.Clone();
                            paramterCaculate.ReadParamaters(false, scanBdProperty.StandardLedModuleProp.DecType);
                            paramterCaculate.ls9926Data.CopyTo(scanBdProperty.LS9926Data);
                        }
                        if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                        {
                            LS9930Caculater.LS9930SpecialParamterCaculate paramterCaculate = new LS9930Caculater.LS9930SpecialParamterCaculate();
                            paramterCaculate.ls9930Data = (LS9930Data)scanBdProperty.LS9930Data.Clone();
                            paramterCaculate.ReadParamaters(false, scanBdProperty.StandardLedModuleProp.DecType);
                            paramterCaculate.ls9930Data.CopyTo(scanBdProperty.LS9930Data);
                        }
                        isSucess = true;
                        break;
                    }
                default:
                    isSucess = false;
                    SystemLogCtrl.Error("从接收卡回读异型箱信息失败");
                    break;
            }
            return isSucess;
        }
        
        /// <summary>
        /// A missing directory is created and nothing else happens. Otherwise top-level files are
        /// deleted. With remainSubDir true, every subfolder is emptied recursively but kept; with
        /// false, each subfolder is deleted with its contents. Exceptions from File.Delete, such as
        /// a file in use, propagate to the caller.
        /// </summary>
        public void DirectoryFilesClear(string dirPath, bool remainSubDir = true)
        {
            if (Directory.Exists(dirPath))
            {
                string[] allFiles = Directory.GetFiles(dirPath);
                foreach (string file in allFiles)
                {
                    File.Delete(file);
                }
                string[] dirs = Directory.GetDirectories(dirPath);
                foreach (string dir in dirs)
                {
                    if (remainSubDir)
                    {
                        DirectoryFilesClear(dir, true);
                    }
                    else
                    {
                        Directory.Delete(dir, true);
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(dirPath);
            }
        }

        /// <summary>
        /// Returns false when dirPath does not exist. The candidate is dirPath + "\" + fileName, so
        /// fileName may include a relative subpath. Subfolders are searched only when checkSubDir
        /// is true, and the first match ends the search.
        /// </summary>
        public bool DirectoryCheckExistFiles(string dirPath, string fileName, bool checkSubDir = false)
        {
            if (Directory.Exists(dirPath))
            {
                string descFilePath = dirPath + @"\" + fileName;
                if (File.Exists(descFilePath))
                {
                    return true;
                }
                else if (checkSubDir)
                {
                    string[] dirs = Directory.GetDirectories(dirPath);
                    if (dirs.Length == 0)
                    {
                        return false;
                    }
                    // Every subdirectory at each level is searched, branch by branch.
                    foreach (string dir in dirs)
                    {
                        if (DirectoryCheckExistFiles(dir, fileName, true))
                            return true;
                    }
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Compares extensions ordinally and case-sensitively, with a dot prepended. "bin" matches
        /// "a.bin" but not "a.BIN", and ".bin" would compare against "..bin" and never match.
        /// </summary>
        public bool DirectoryCheckExistFilesWithExtension(string dirPath, string fileExtensionName, bool checkSubDir = false)
        {
            if (Directory.Exists(dirPath))
            {
                string[] allFiles = Directory.GetFiles(dirPath);
                foreach (var file in allFiles)
                {
                    if (Path.GetExtension(file).Equals("." + fileExtensionName))
                    {
                        return true;
                    }                    
                }

                // The empty-subfolder return gives the same false the loop would, just earlier.
                // Each subfolder is searched recursively until the first hit.
                if (checkSubDir)
                {
                    string[] dirs = Directory.GetDirectories(dirPath);
                    if (dirs.Length == 0)
                    {
                        return false;
                    }
                    foreach (string dir in dirs)
                    {
                        if (DirectoryCheckExistFilesWithExtension(dir, fileExtensionName, true))
                            return true;
                    }
                    return false;
                }
            }
            return false;
        }
    }
}
