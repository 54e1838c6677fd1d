using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.LS9918Caculater;
using SyveTra.GigabitSystem.LS9926Caculater;
using SyveTra.GigabitSystem.LS9929Caculater;
using SyveTra.GigabitSystem.LS9930Caculater;
using SyveTra.GigabitSystem.LS9935Caculater;
using SyveTra.GigabitSystem.LS9960Caculater;
using SyveTra.Message.Client;
using Nova.Xml.Serialization;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 备份结果
    /// </summary>
    public class FormBackUpResult
    {
        /// <summary>
        /// 备份结果
        /// </summary>
        public ErrorCode ErrorCode { get; set; }

        /// <summary>
        /// 备份信息，当错误码错误时有意义
        /// </summary>
        public string ErrorDes { get; set; }
    }

    /// <summary>
    /// 备份接口
    /// </summary>
    public class BackUpFromParam
    {
        /// <summary>
        /// 接收卡冗余
        /// </summary>
        public List<SenderRedundancyInfo> Redus { get; set; }

        /// <summary>
        /// 当前所有显示屏
        /// </summary>
        public List<ILEDDisplayInfo> Screens { get; set; }

        /// <summary>
        /// 当前选择的COM
        /// </summary>
        public string SelectCOM { get; set; }

        /// <summary>
        /// 当前的版本
        /// </summary>        
        public HWConfigAccessor.ScanBoardProgramVersion Version { get; set; }

        /// <summary>
        /// 当前上位机版本
        /// </summary>        
        public string LCTVersion { get; set; }

        /// <summary>
        /// 当前扫描板属性
        /// </summary>
        public ScanBoardProperty CurrentScanBD { get; set; }

        /// <summary>
        /// 当前通信代理
        /// </summary>
        public ILCTServerBaseProxy Proxy { get; set; }

        /// <summary>
        /// 当前连接接收卡的类型
        /// </summary>
        public NSCardType SenderType { get; set; }

        /// <summary>
        /// 图形DVI端口
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDVI { get; set; }

        /// <summary>
        /// 当前控制器下的全部Chip属性
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipMap { get; set; }
       
        /// <summary>
        /// 当前扫描板读卡
        /// </summary>
        public ScannerData ScannerData { get; set; }
    }

    /// <summary>
    /// 接收卡保存配置文件需要实体
    /// </summary>
    public class SenderSaveConfig
    {      

        /// <summary>
        /// 接收卡冗余
        /// </summary>
        public List<SenderRedundancyInfo> Redus { get; set; }

        /// <summary>
        /// 当前选择的COM
        /// </summary>
        public string SelectCOM { get; set; }

        /// <summary>
        /// 当前连接接收卡的类型
        /// </summary>
        public NSCardType SenderType { get; set; }
    }

    /// <summary>
    /// 版本相关配置
    /// </summary>
    public class VersionConfig
    {
        /// <summary>
        /// LCT版本
        /// </summary>
        public string  LCTVersion { get; set; }

        /// <summary>
        /// 扫描板版本
        /// </summary>
        public string ScanBDVersion { get; set; }

        /// <summary>
        /// 扫描板备注
        /// </summary>
        public string ScanBDRemark { get; set; }

        /// <summary>
        /// 扫描板类型
        /// </summary>
        public string ScanBDType { get; set; }

        /// <summary>
        /// 扫描板名称
        /// </summary>
        public string ScanBDName { get; set; }

        /// <summary>
        /// 压缩的名称
        /// </summary>
        public string ZipFileName { get; set; }
    }

#if BACKUPFILESAVER_COPY // repeats BackUpFileSaver, which BackUpFileSaver.cs holds fuller (the API DataExportor.cs and Form_SaveBackUpToICare.cs call)
    /// <summary>
    /// 备份文件存储管理类
    /// </summary>
    public class BackUpFileSaver
    {
        /// <summary>
        /// Filled by SendScannerData with the parameter records that were recorded instead of sent;
        /// SaveScanProToFile reads it afterwards, so it holds the result of the most recent send on
        /// this instance.
        /// </summary>
        List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList;

        /// <summary>
        /// Built once on first use and kept, because an XmlSerializer created with extra types is
        /// not cached by the framework and would generate a new assembly on every call.
        /// </summary>
        private XmlSerializer xmls = null;
        /// <summary>
        /// 保存扫描板属性到文件
        /// </summary>
        /// <param name="scanBoard">扫描板属性</param>
        /// <param name="savepathAndName">保存路径及名字</param>
        /// <param name="com">连接的COM口</param>
        /// <param name="proxy">单板代理</param>
        /// <param name="chipmap">Chip集合</param>
        /// <returns></returns>
        public bool SaveScanBoardPropertyToFile(ScanBoardProperty scanBoard, string savepathAndName, string com, ILCTServerBaseProxy proxy,
        Dictionary<ChipType, ChipInfo> chipmap)
        {
            SystemLogCtrl.Info("START CALL");
            //把矫正数据发送给扫描板(从发送出去的数据生成)
            WriteConfigRes writeConfigRes = WriteConfigRes.WriteFail;
            // The callback result is captured but not checked here; success of the whole save
            // depends only on whether records were collected and both temp files were written.
            SendScannerData(res => { writeConfigRes = res; },
                scanBoard, com, proxy, chipmap);
            SystemLogCtrl.Info("SaveScanBoardPropertyToFile -> SendScannerData 结束 -----");
            //把扫描板属性生成xml文件和扫描板需要的bin文件，并压缩在savepathAndName指定的目录下 
            string finalPath = savepathAndName.Remove(savepathAndName.LastIndexOf("."));
            // The temp xml and bin files take the base name of the target, so two saves with the
            // same file name share the same temp files in ConstValue.TEMP_FOLDER.
            string f = savepathAndName;
            f = Path.GetFileNameWithoutExtension(f);
            string xmlFileNameWithExtension = ConstValue.TEMP_FOLDER + f + ".xml";
            string binFileNameWithExtension = ConstValue.TEMP_FOLDER + f + ".bin";
            // The extension is always replaced with .rcfgx, e.g. "D:\cfg\a.zip" becomes
            // "D:\cfg\a.rcfgx". A name with no dot makes LastIndexOf return -1 and Remove throw.
            string filePath = finalPath + ".rcfgx";
            if (SaveScanProToFile(xmlFileNameWithExtension, binFileNameWithExtension, filePath,
                    _scanBdRdNoSendParamsList, scanBoard))
            {
                SystemLogCtrl.Info("SaveScanProToFile: 成功");
                return true;
                
            }
            SystemLogCtrl.Info("SaveScanBoardPropertyToFile -> SaveScanProToFile: 失败");
            return false;
        }

        /// <summary>
        /// 保存对象到XML文件中
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="obj">对象值</param>
        /// <param name="saveFileName">保存的文件路径</param>
        /// <returns></returns>
        public bool SaveObjToXmlFile<T>(T obj, string saveFileName)
        {
            StreamWriter writer = null;
            string xmlstr = string.Empty;

            try
            {
                //序列化对象
                XmlSerializer xml = new XmlSerializer(typeof(T));
                 // Serialization goes to the StreamWriter directly, so the XmlWriter created on
                 // the next line takes no part in the output.
                 writer = new StreamWriter(saveFileName);
                XmlWriter xmlw = XmlWriter.Create(writer);
                xml.Serialize(writer, obj);
                // Closing here and again in finally is harmless, since a second Close on a
                // StreamWriter does nothing.
                writer.Close();
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                if (null != writer)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
            
        }

        /// <summary>
        /// 对象序列化并保存XML文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="saveFileName"></param>
        /// <returns></returns>
        public bool SerializerObjToXmlFile<T>(T obj, string saveFileName)
        {
            // Same behaviour as SaveObjToXmlFile; returns false on any failure instead of
            // throwing.
            return SaveObjToXmlFile<T>(obj, saveFileName);
        }

        /// <summary>
        /// 反序列化XML文件到对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public T DeserializeXMLToObj<T>(string fileName)
        {
            XmlSerializer xms = null;
            StreamReader sr = null;
            XmlReader xmlr=null;
            try
            {
                //序列化对象
                xms = new XmlSerializer(typeof(T));
                sr = new StreamReader(fileName);
                xmlr = XmlReader.Create(sr);
                // Returns default(T) when the root element does not match T, so callers see null
                // for a reference type rather than an exception; any read or parse error gives the
                // same result.
                if (!xms.CanDeserialize(xmlr))
                {
                    T ret = default(T);
                    return ret;
                }

                T ret2 = (T)xms.Deserialize(xmlr);
                return ret2;
            }
            catch (Exception)
            {
                T ret = default(T);
                return ret;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (xmlr!=null)
                {
                    xmlr.Close();
                }

            }
        }


        /// <summary>
        /// 从文件夹压缩用的方法
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="savefilename"></param>
        /// <returns></returns>
        public bool ZipToDir(string dir, string savefilename, string rootPath)
        {
            try
            {
                List<String> fileList = new List<string>();
                //读取文件列表
                fileList = Directory.GetFiles(@dir).ToList();
                //计算文件的 CRC 校验码
                Crc32 crc32 = new Crc32();
                //zip文件目录
                ZipOutputStream s = new ZipOutputStream(File.Create(savefilename));
                //编码格式
                ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;

                //设置压缩率，范围为 0～9，0 最低，9 最高
                s.SetLevel(0);

                foreach (string file in fileList)
                {
                    //打开压缩文件
                    FileStream fs = File.OpenRead(file);
                    // The whole file is read into one buffer, so its size must fit in an
                    // int-length array.
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    ZipEntry entry = new ZipEntry(file.Replace(rootPath, string.Empty));
                    //文件时间
                    entry.DateTime = DateTime.Now;

                    //文件大小，注意 Size 必须在写入文件前设置，
                    //否则在解压时会导致提前截断使得后续解压出错
                    entry.Size = fs.Length;

                    fs.Close();

                    //计算校验值，否则解压时会报错
                    crc32.Reset();
                    crc32.Update(buffer);
                    entry.Crc = crc32.Value;
                    // Size and Crc are set before PutNextEntry so that the header carries them and
                    // no data descriptor is needed.
                    s.PutNextEntry(entry);

                    s.Write(buffer, 0, buffer.Length);
                }
                fileList.Clear();
                s.Finish();
                s.Close();
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
        }



        /// <summary>
        /// 将扫描板属性发送给扫描板。
        /// </summary>
        /// <param name="callBack">写配置完成回调</param>
        /// <param name="scanBoard">扫描板属性</param>
        /// <param name="com">COM名称</param>
        /// <param name="proxy">单板代理</param>
        /// <param name="chipmap">Chip集合</param>
        private void SendScannerData(CompleteWriteConfig callBack,
            ScanBoardProperty scanBoard, string com, ILCTServerBaseProxy proxy,
            Dictionary<ChipType, ChipInfo> chipmap)
        {
            
            List<ScanBoardPosition> posAll = new List<ScanBoardPosition>()
            {
                new ScanBoardPosition()
                {
                    // 255, 255 and 65535 are the maximum values for each field and address every
                    // sender, port and scan board at once.
                    SenderIndex = 255,
                    PortIndex = 255,
                    ScanBdIndex = 65535
                }
            };
            SystemLogCtrl.Info("Record ScanBoardProperty for trouble shotting：" + JsonConvert.SerializeObject(scanBoard));
            // IsRecordNoSend makes the accessor store each parameter packet with its delay in
            // ScanBdRdNoSendParamsList, and this list becomes the bin file content.
            ScannerPropertyAccessor paraSender = new ScannerPropertyAccessor(proxy, scanBoard, com,
                22, chipmap, scanBoard.IsIrRegular, scanBoard.IrCabinetProp, callBack, false);
            paraSender.IsSendGammaEx = true;
            paraSender.IsClearGhost = scanBoard.IsClearGhost;
            paraSender.IsRecordNoSend = true;
            paraSender.SendParametersToAllScanBd(false, posAll, true, ScanBoardDataType.ToChip, false);
            _scanBdRdNoSendParamsList = paraSender.ScanBdRdNoSendParamsList;
        }
        /// <summary>
        /// 保存到文件中
        /// </summary>
        /// <param name="scanBdProperty"></param>
        private bool SaveScanProToFile(string xmlFileNameWithExtension, string binFileNameWithExtension,string rcfgxFilePath, List<ScanBdRecordNoSendParams> scanBdRdNoSendParamsList, ScanBoardProperty scanBdProperty)
        {
            SystemLogCtrl.Info("START CALL ,xmlFileNameWithExtension = " + xmlFileNameWithExtension + ",binFileNameWithExtension = " + binFileNameWithExtension + " ，rcfgxFilePath = " + rcfgxFilePath);
            // An empty record list means nothing was captured, so no archive is written and the
            // save fails.
            if (scanBdRdNoSendParamsList == null || scanBdRdNoSendParamsList.Count == 0)
            {
                SystemLogCtrl.Info("SaveScanProToFile -> scanBdRdNoSendParamsList为空");
                return false;
            }

            string copyRightFile = Application.StartupPath + @"\Resource\CopyRight.xml";
            if (File.Exists(copyRightFile))
            {
                System.Data.DataSet CopyRightData = new System.Data.DataSet();
                CopyRightData.ReadXml(copyRightFile);
                String versionString1 = (string)CopyRightData.Tables["CopyRightInfo"].Rows[0].ItemArray[0];//版本号1
                String versionString2 = (string)CopyRightData.Tables["CopyRightInfo"].Rows[0].ItemArray[1];//版本号2
                // The backup time is added to the version text, so every save gives a different
                // RCFGXVersion.
                scanBdProperty.RCFGXVersion = string.Format("{0} {1}-{2}", versionString1, versionString2, DateTime.Now);
            }
            SystemLogCtrl.Info("SaveScanProToFile -> 定义版本号 finished");
            //1.获取整个文件Byte数据
            byte[] byteValue = GetScannerBinData(scanBdRdNoSendParamsList);
            SystemLogCtrl.Info("SaveScanProToFile ->  1.获取整个文件Byte数据 finished");
            //2.将预发送的数据写入到bin文件
            bool retBin = IsWriteSendCarDataToFile(binFileNameWithExtension, byteValue);
            SystemLogCtrl.Info("SaveScanProToFile ->  2.将bin文件存储在临时文件中 finished");
            //3.将扫描板属性存储到xml文件
            bool retXml = SaveFilePro(xmlFileNameWithExtension, scanBdProperty);
            SystemLogCtrl.Info("SaveScanProToFile ->  3.将xml文件存入临时文件中 finished");
            //4.xml和bin文件压缩
            ZipFileFromDirectory(xmlFileNameWithExtension, binFileNameWithExtension, ConstValue.TEMP_FOLDER,rcfgxFilePath, 0);
            SystemLogCtrl.Info("SaveScanProToFile ->  4.将xml文件和bin文件压缩 finished");
            //删除临时文件
            if (File.Exists(xmlFileNameWithExtension))
            {
                File.Delete(xmlFileNameWithExtension);
            }
            if (File.Exists(binFileNameWithExtension))
            {
                File.Delete(binFileNameWithExtension);
            }
            SystemLogCtrl.Info(string.Format("SaveScanProToFile -> binRes: {0}, xmlRes: {1}", retBin, retXml));
            // Archive creation has no result of its own here; true only means both temp files were
            // written.
            return retBin && retXml;
        }

        /// <summary>
        /// 将预发送的数据写入文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="sendCarData"></param>
        /// <returns></returns>
        private bool IsWriteSendCarDataToFile(string filePath, byte[] sendCarData)
        {
            if (sendCarData == null || filePath == null)
            {
                SystemLogCtrl.Info("IsWriteSendCarDataToFile -> sendCarData或filePath为空");
                return false;
            }
            // FileMode.Create truncates any existing temp file with the same name.
            using (BinaryWriter bw = new BinaryWriter(new FileStream(filePath, FileMode.Create)))
            {
                for (int i = 0; i < sendCarData.Length; i++)
                {
                    bw.Write(sendCarData[i]);
                }
                return true;
            }
        }

        /// <summary>
        /// 生成整个bin文件数据
        /// </summary>
        /// <param name="scanBdRdNoSendParamsList">记录的未发送参数</param>
        /// <returns></returns>
        private byte[] GetScannerBinData(List<ScanBdRecordNoSendParams> scanBdRdNoSendParamsList)
        {
            // Stored little-endian at bytes 10..11 of the header: 1001 gives 0xE9 0x03.
            ushort fileVersion = 1001;
            MemoryStream ms = new MemoryStream();
            //文件头
            byte[] head = Encoding.ASCII.GetBytes("RCCB");
            ms.Write(head, 0, head.Length);
            // The header is 64 bytes and is mostly zero; bytes 4..11 are filled in once the total
            // length is known. Seeking past the end makes ToArray zero-fill the gap.
            ms.Seek(64, SeekOrigin.Begin);
            int count = scanBdRdNoSendParamsList.Count;
            for (int i = 0; i < count; i++)
            {
                byte[] recordData = GetOneRecordData(scanBdRdNoSendParamsList[i]);
                ms.Write(recordData, 0, recordData.Length);
            }
            byte[] fileData = ms.ToArray();
            //文件长度
            int fileLength = fileData.Length;
            // Little-endian total length including the header, e.g. 64 + one 132-byte record = 196
            // gives C4 00 00 00.
            fileData[4] = (byte)fileLength;
            fileData[5] = (byte)(fileLength >> 8);
            fileData[6] = (byte)(fileLength >> 16);
            fileData[7] = (byte)(fileLength >> 24);
            //数据区校验
            ushort crc = CustomTransform.CaculateCRC(fileData, 64, fileLength - 64, 0x5555);
            fileData[8] = (byte)crc;
            fileData[9] = (byte)(crc >> 8);
            //文件版本
            fileData[10] = (byte)fileVersion;
            fileData[11] = (byte)(fileVersion >> 8);
            return fileData;
        }

        /// <summary>
        /// 生成一条记录的数据
        /// </summary>
        /// <param name="record">记录的未发送参数</param>
        /// <returns></returns>
        private byte[] GetOneRecordData(ScanBdRecordNoSendParams record)
        {
            // Each record has a 32-byte header followed by its data; bytes 16..31 stay zero.
            int recordLength = record.ParamsData.Length + 32;
            int recordType = 1;
            int dataLength = record.ParamsData.Length;
            int delay = record.DelayMillisecond;
            byte[] recordData = new byte[recordLength];
            recordData[0] = (byte)recordLength;
            recordData[1] = (byte)(recordLength >> 8);
            recordData[2] = (byte)(recordLength >> 16);
            recordData[3] = (byte)(recordLength >> 24);
            recordData[4] = (byte)recordType;
            recordData[5] = (byte)(recordType >> 8);
            // The scan board address is written as 4 bytes little-endian at bytes 6..9.
            recordData[6] = (byte)record.ScanBdAddr;
            recordData[7] = (byte)(record.ScanBdAddr >> 8);
            recordData[8] = (byte)(record.ScanBdAddr >> 16);
            recordData[9] = (byte)(record.ScanBdAddr >> 24);
            recordData[10] = (byte)dataLength;
            recordData[11] = (byte)(dataLength >> 8);
            recordData[12] = (byte)(dataLength >> 16);
            recordData[13] = (byte)(dataLength >> 24);
            // Only the low 16 bits of the delay are written, so delays over 65535 ms wrap.
            recordData[14] = (byte)delay;
            recordData[15] = (byte)(delay >> 8);
            Array.Copy(record.ParamsData, 0, recordData, 32, dataLength);
            return recordData;
        }

        /// <summary>
        /// 保存扫描板属性到xml文件中
        /// </summary>
        /// <param name="saveFileName"></param>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        private bool SaveFilePro(string saveFileName, ScanBoardProperty scanBdProperty)
        {
            StreamWriter writer = null;
            string xmlstr = string.Empty;

            try
            {
                // The extended chip property types must be known to the serializer, or derived
                // objects in the property cannot be written.
                List<Type> extendTypes = new List<Type>(ChipDataMaker.GetExtendPropertyTypeArr());
                if (xmls == null)
                {
                    xmls = new XmlSerializer(typeof(ScanBoardProperty), extendTypes.ToArray());
                }
                writer = new StreamWriter(saveFileName);
                XmlWriter xmlw = XmlWriter.Create(writer);
                xmls.Serialize(writer, scanBdProperty);
                writer.Close();
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                if (null != writer)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }

        /// <summary>
        /// 将xml文件和bin文件压缩成zip文件
        /// </summary>
        /// <param name="xmlFileNameWithExtension"></param>
        /// <param name="binFileNameWithExtension"></param>
        /// <param name="rootPath"></param>
        /// <param name="destinationPath"></param>
        /// <param name="compressLevel"></param>
        private void ZipFileFromDirectory(string xmlFileNameWithExtension,string binFileNameWithExtension, string rootPath, string destinationPath, 
            int compressLevel)
        {
            List<string> fileList = new List<string>();
            fileList.Add(xmlFileNameWithExtension);
            fileList.Add(binFileNameWithExtension);
            //计算文件的 CRC 校验码
            Crc32 crc32 = new Crc32();
            //zip文件目录
            ZipOutputStream s = new ZipOutputStream(File.Create(destinationPath));
            //编码格式
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;

            //设置压缩率，范围为 0～9，0 最低，9 最高
            s.SetLevel(compressLevel);

            foreach (string file in fileList)
            {
                //打开压缩文件
                FileStream fs = File.OpenRead(file);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                ZipEntry entry = new ZipEntry(file.Replace(rootPath, string.Empty));
                //文件时间
                entry.DateTime = DateTime.Now;

                //文件大小，注意 Size 必须在写入文件前设置，
                //否则在解压时会导致提前截断使得后续解压出错
                entry.Size = fs.Length;

                fs.Close();

                //计算校验值，否则解压时会报错
                crc32.Reset();
                crc32.Update(buffer);
                entry.Crc = crc32.Value;
                s.PutNextEntry(entry);

                s.Write(buffer, 0, buffer.Length);
            }
            fileList.Clear();
            s.Finish();
            s.Close();
        }

        /// <summary>
        ///解压功能(解压压缩文件到指定目录)：
        /// </summary>
        /// <param name="zipFilePath"></param>
        /// <param name="unZipDir"></param>
        public bool UnZip(string zipFilePath, string unZipDir)
        {
            try
            {
                // An empty target means a folder named after the archive next to it, e.g.
                // "C:\a\b.rcfgx" gives "C:\a\b". Replace changes every match of the file name in
                // the path.
                if (unZipDir == string.Empty)
                    unZipDir = zipFilePath.Replace(Path.GetFileName(zipFilePath), Path.GetFileNameWithoutExtension(zipFilePath));
                if (!unZipDir.EndsWith("/"))
                    unZipDir += "/";
                if (!Directory.Exists(unZipDir))
                    Directory.CreateDirectory(unZipDir);

                using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
                {

                    ZipEntry theEntry;
                    while ((theEntry = s.GetNextEntry()) != null)
                    {

                        string entryPath = unZipDir + theEntry.Name;
                        // Entries whose resolved path would land outside unZipDir, e.g. through
                        // "..\", are skipped.
                        if (!IsPathInsideDirectory(unZipDir, entryPath))
                        {
                            continue;
                        }

                        string directoryName = Path.GetDirectoryName(theEntry.Name);
                        string fileName = Path.GetFileName(theEntry.Name);
                        if (!string.IsNullOrEmpty(directoryName))
                        {
                            Directory.CreateDirectory(unZipDir + directoryName);
                        }

                        // Entries for folders have an empty file name and only create the folder.
                        if (fileName != String.Empty)
                        {
                            using (FileStream streamWriter = File.Create(entryPath))
                            {

                                int size;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    size = s.Read(data, 0, data.Length);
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录内
        /// </summary>
        /// <param name="baseDir"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool IsPathInsideDirectory(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(baseDir);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The trailing separator stops a sibling such as "C:\out2" from matching the base
                // "C:\out".
                fullBase += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 将四代控从换卡回读
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProperty"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public bool ReadFromScanBoard(BackUpFromParam param, ScanBoardProperty scanBdProperty, ScanBoardPosition pos)
        {
       
            ScannerPropertyReader paraSender = new ScannerPropertyReader(param.Proxy, param.SelectCOM);
            bool ret = false;
            ManualResetEventSlim evt = new ManualResetEventSlim();
            paraSender.ReadScanBdInfo(pos, delegate (CompletedReadScanBdPropInfo t)
            {
                try
                {
                    ret = CompletedReadScanBdPropertyResult(t, scanBdProperty);
                }
                catch (Exception ex)
                {
                    ret = false;
                    SystemLogCtrl.Error(ex.ToString());

                }
                finally
                {
                    evt.Set();
                }
            });
            // The callback can arrive on another thread; on timeout the result is false even if
            // the callback later sets ret to true.
            if (!evt.Wait(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 5))
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 回读并解析扫描板属性
        /// </summary>
        /// <param name="info">ACTION回调函数</param>
        /// <param name="scanBdProperty">返回的扫描板属性</param>
        /// <returns>是否回读成功标志</returns>
        private bool CompletedReadScanBdPropertyResult(CompletedReadScanBdPropInfo info, ScanBoardProperty scanBdProperty)
        {
            bool result = false;
            switch (info.ReadRes)
            {
                case ReadConfigRes.ReadSuccess:
                    // Property data is copied first, then chip-specific data is parsed from the
                    // raw values read back and copied in place for the one driver chip type.
                    info.ScanBdProperty.CopyTo(scanBdProperty);
                    if (scanBdProperty.StandardLedModuleProp.DriverChipType
                        == ChipType.Chip_LS9960)
                    {
                        LS9960SpecialParamterCaculate ls9960Caculate = new LS9960SpecialParamterCaculate()
                        {
                            LS9960Data = (LS9960Data)scanBdProperty.LS9960Data.Clone()
                        };
                        //解析
                        ls9960Caculate.ReadParamaters(false);
                        ls9960Caculate.LS9960Data.CopyTo(scanBdProperty.LS9960Data);
                    }
                    else if (scanBdProperty.StandardLedModuleProp.DriverChipType
                             == ChipType.Chip_LS9918)
                    {
                        LS9918SpecialParamterCaculate ls9918Caculate = new LS9918SpecialParamterCaculate()
                        {
                            ls9918Data = (LS9918Data)scanBdProperty.LS9918Data.Clone()
                        };
                        //解析
                        ls9918Caculate.ReadParamaters(false);
                        ls9918Caculate.ls9918Data.CopyTo(scanBdProperty.LS9918Data);
                    }
                    else if (scanBdProperty.StandardLedModuleProp.DriverChipType
                             == ChipType.Chip_LS9929)
                    {
                        LS9929SpecialParamterCaculate ls9929Caculate = new LS9929SpecialParamterCaculate()
                        {
                            ls9929Data = (LS9929Data)scanBdProperty.LS9929Data.Clone()
                        };
                        //解析
                        ls9929Caculate.ReadParamaters(false, scanBdProperty.StandardLedModuleProp.DecType);
                        ls9929Caculate.ls9929Data.CopyTo(scanBdProperty.LS9929Data);
                    }
                    else if (scanBdProperty.StandardLedModuleProp.DriverChipType
                             == ChipType.Chip_LS9935)
                    {
                        LS9935SpecialParamterCaculate ls9935Caculate = new LS9935SpecialParamterCaculate()
                        {
                            ls9935Data = (LS9935Data)scanBdProperty.LS9935Data.Clone()
                        };
                        //解析
                        ls9935Caculate.ReadParamaters(false, scanBdProperty.StandardLedModuleProp.DecType);
                        ls9935Caculate.ls9935Data.CopyTo(scanBdProperty.LS9935Data);
                    }

                    #region 9926 / 9930

                    if (scanBdProperty.StandardLedModuleProp.DriverChipType
                        == ChipType.Chip_LS9926)
                    {
                        LS9926SpecialParamterCaculate ls9926Caculate = new LS9926SpecialParamterCaculate()
                        {
                            ls9926Data = (LS9926Data)scanBdProperty.LS9926Data.Clone()
                        };
                        //解析
                        ls9926Caculate.ReadParamaters(false, scanBdProperty.StandardLedModuleProp.DecType);
                        ls9926Caculate.ls9926Data.CopyTo(scanBdProperty.LS9926Data);
                    }

                    if (scanBdProperty.StandardLedModuleProp.DriverChipType
                        == ChipType.Chip_LS9930)
                    {
                        LS9930SpecialParamterCaculate ls9930Caculate = new LS9930SpecialParamterCaculate()
                        {
                            ls9930Data = (LS9930Data)scanBdProperty.LS9930Data.Clone()
                        };
                        //解析
                        ls9930Caculate.ReadParamaters(false, scanBdProperty.StandardLedModuleProp.DecType);
                        ls9930Caculate.ls9930Data.CopyTo(scanBdProperty.LS9930Data);
                    }

                    #endregion    

                    result = true;
                    break;
                case ReadConfigRes.ReadFail:
                case ReadConfigRes.ReadReceiveNACK:
                case ReadConfigRes.ReadScanBdBusy:
                case ReadConfigRes.ReadTimeOut:
                // Every non-success result, including values not listed, counts as failure.
                default:
                    result = false;
                    SystemLogCtrl.Error("从接收卡回读异型箱信息失败");
                    break;

            }
            return result;
        }

        /// <summary>
        /// 清空文件夹
        /// </summary>
        /// <param name="dirPath"></param>
        public void DirectoryFilesClear(string dirPath,bool remainSubDir=true)
        {
            if (Directory.Exists(dirPath))
            {
                foreach (string filePath in Directory.GetFiles(dirPath))
                {
                    File.Delete(filePath);
                }
                foreach (string subDirPath in Directory.GetDirectories(dirPath))
                {
                    if (remainSubDir)
                    {
                        // The recursive call uses the default remainSubDir of true, so nested
                        // folders keep their subfolder structure with only files removed.
                        this.DirectoryFilesClear(subDirPath);
                    }
                    else
                    {
                        Directory.Delete(subDirPath,true);
                    }
                }
            }
            else
            {
                 // A missing folder is created, so after this call dirPath always exists.
                 Directory.CreateDirectory(dirPath);
            }
        }

        /// <summary>
        /// 检查该目录下是否有文件存在
        /// </summary>
        /// <param name="dirPath"></param>
        /// <returns></returns>
        public bool DirectoryCheckExistFiles(string dirPath,string fileName, bool checkSubDir=false)
        {
            if (Directory.Exists(dirPath))
            {
                if (File.Exists(dirPath + @"\" + fileName))
                {
                    return true;
                }
                if (checkSubDir)
                {
                    string[] subdirectoryEntries = Directory.GetDirectories(dirPath);
                    if (subdirectoryEntries.Length > 0)
                    {
                        // Only the first subfolder at each level is searched, not every branch.
                        return this.DirectoryCheckExistFiles(subdirectoryEntries[0],fileName,checkSubDir);
                    }
                }

            }
            return false;
        }

        public bool DirectoryCheckExistFilesWithExtension(string dirPath, string fileExtensionName, bool checkSubDir = false)
        {
            if (Directory.Exists(dirPath))
            {
                string[] fileEntries = Directory.GetFiles(dirPath);
                foreach (string fileName in fileEntries)
                {
                    // The extension compare is case-sensitive and fileExtensionName is given
                    // without the dot, e.g. "xml".
                    if (Path.GetExtension(fileName).Equals("."+fileExtensionName))
                    {
                        return true;
                    }
                }
                if (checkSubDir)
                {
                    string[] subdirectoryEntries = Directory.GetDirectories(dirPath);
                    if (subdirectoryEntries.Length > 0)
                    {
                        return this.DirectoryCheckExistFilesWithExtension(subdirectoryEntries[0], fileExtensionName, checkSubDir);
                    }
                }
            }
            return false;
        }
    }
#endif
}
