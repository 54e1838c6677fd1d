/*
 * Keeps a folder of cabinet configuration files in step with a cached index (CabinetLibInfos) that
 * is held in a static field and mirrored to an XML file. LoadFileConfig reads the folder paths,
 * loads the XML index and lists the cabinet files, and calls Update to rebuild the index when the
 * names differ. NCF/NCP packages are unpacked through their manifest: each cabinetConfig entry is
 * a zip whose .rcfgx2 entries are cabinet files. Cabinets with new names go through
 * ImportCabinetFiles, SaveData2Lib and SaveLib, which writes the cabinet JSON, updates the index
 * and rewrites the XML; cabinets whose names clash are returned to the caller. Exports copy
 * cabinet files into a temporary folder and pack them. All state is static, and _suffix stays null
 * until InitFilePath has run, so LoadFileConfig should run before GetFullFileName builds paths.
 */
using Nova.DMLayer.Object.ScanBoard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Helper;
using Nova.SampleFrameWork.Log;
using Common.Log;
using Controls.MessageBox;
using LangStrResource;
using PDLayer.License;
using PDLayer.LibManage.Models;
using PDLayer.LibManage.ScanProvider;
using Commom.Helper;
using Common.ImageQuality;
using Common.ImageQuality.CommonData;
using System.Windows;
using Nova.DMLayer.Object;
using System.Xml.Serialization;
using System.Xml.Linq;
using CabinetPropertySet = Nova.DMLayer.Object.CabinetPropertySet;

namespace PDLayer.LibManage.Provider
{
    /// <summary>
    /// 解决方案接口
    /// </summary>
    public class CabinetLibProvider
    {
        /// <summary>
        /// 解决方案缓存文件对象
        /// </summary>
        public static CabinetLibInfos CFileInfo { get { return _cFileInfo; } set { _cFileInfo = value; } }

        /// <summary>
        /// 箱体缓存文件对象
        /// </summary>
       private static CabinetLibInfos _cFileInfo = new CabinetLibInfos();


        /// <summary>
        /// Library folder; InitFilePath replaces this default. GetFullFileName joins it to a name
        /// by plain concatenation and adds no separator.
        /// </summary>
        private static string _folderPath { get; set; } = LibCommon.DefaultCabinetLibpath;

        /// <summary>
        /// Full path of the XML index. GetFiles compares each directory entry to it by exact string
        /// equality, so a differently spelled path is not treated as the index.
        /// </summary>
        private static string _xmlConfigPath { get; set; } = LibCommon.DefaultCabinetLibpath + LibCommon.DefaultCabinetLibFile;

        private static string _xmlName { get; set; } = LibCommon.DefaultCabinetLibFile;

        /// <summary>
        /// Compared with Path.GetExtension output, so the value includes the leading dot.
        /// </summary>
        private static string _xmlSuffix { get; set; } = LibCommon.XMLExtension;

        /// <summary>
        /// Cabinet file extension, set only by InitFilePath. GetFullFileName and both export
        /// methods append it to cabinet names.
        /// </summary>
        private static string _suffix { get; set; }

        /// <summary>
        /// Base names of the cabinets ImportCabinetFiles tried to save. Every call appends to it,
        /// and nothing in this class clears it.
        /// </summary>
        public static List<string> listname = new List<string>();

        /// <summary>
        /// Returns true for an empty folder or a successful rebuild. Returns false when the index
        /// fails to load or a rebuild fails, and also when the index already matches the folder,
        /// because r is false on that path.
        /// </summary>
        public static bool LoadFileConfig()
        {

            // Paths are re-read on every call, so a changed file configuration takes effect at the
            // next load.
            InitFilePath();
            var r = true;
            var listFiles = new List<string>();
            // Besides collecting cabinet base names, GetFiles loads the XML index into _cFileInfo
            // as a side effect; its result reflects only that load.
            r = GetFiles(listFiles);

         
            if (!r)
            {
                return r;
            }
            else
            {
                // An empty folder clears the cached list but does not rewrite the XML file.
                if (listFiles == null || listFiles.Count < 1)
                {
                    _cFileInfo.LibList?.Clear();
                    return true;
                }

                // Any count difference forces a full rebuild: 3 files against 2 index entries
                // rebuilds. If LibList is null, the null-conditional count also differs from any
                // positive file count, so a rebuild follows.
                if (listFiles.Count != _cFileInfo.LibList?.Count)
                {
                    return Update(listFiles);
                }

                // r is reused here as a flag meaning "some file name is missing from the index".
                r = false;
                foreach (var name in listFiles)
                {
                    // With equal counts, a renamed file is detected because its name is missing
                    // from the index. A stale index entry with no file behind it is caught only
                    // through this mismatch.
                    if (_cFileInfo.LibList.Find(c => c?.CabinetName == name) == null)
                    {
                        r = true;
                        break;
                    }
                }

                if (r)
                {
                    //初始化
                    return Update(listFiles);
                }
                else
                {
                    // r is false here, so a call that finds the index already matching the folder
                    // returns false.
                    return r;
                }
            }
        }

        /// <summary>
        /// Only the top level of the folder is listed. Returns the result of loading the XML index,
        /// or true if no entry matched the index path.
        /// </summary>
        public static bool GetFiles(List<string> filesName)
        {
            var r = true;
            var fileList = Directory.GetFiles(_folderPath);
            foreach (var file in fileList)
            {
                var extension = Path.GetExtension(file);
                if (extension == _xmlSuffix && (_xmlConfigPath) == file)
                {
                    //初始化解决方案
                    r = XmlOperation.LoadConfigFile<CabinetLibInfos>(_xmlConfigPath, ref _cFileInfo);
                }
                else if (extension == LibCommon.CabinetExtension)
                {
                    // Names are stored without extension, which is the form compared with
                    // CabinetName in the index.
                    filesName.Add(Path.GetFileNameWithoutExtension(file));
                }
                else
                {
                    continue;
                }
            }

            return r;
        }

       

        /// <summary>
        /// The three paths come from the LibFileConfig singleton's file configuration; the suffix
        /// comes from LibCommon.
        /// </summary>
        private static void InitFilePath()
        {
            _folderPath = LibFileConfig.GetInstance().GetFileConfig().CabinetFilePath; ;
            _xmlConfigPath = LibFileConfig.GetInstance().GetFileConfig().CabinetXMLConfig;
            _xmlName = LibFileConfig.GetInstance().GetFileConfig().CabinetXMLName;
            _suffix = LibCommon.CabinetExtension;
        }

        /// <summary>
        /// Clears the cached list and rebuilds it in file order. If any file fails to load, it
        /// returns false at once, leaving the list partly rebuilt and the XML file not rewritten.
        /// </summary>
        public static bool Update(List<string> filesName)
        {
            _cFileInfo?.LibList?.Clear();
            foreach (var name in filesName)
            {
                ReceiverCard file = null;
                if (!JsonFileOperation.LoadConfigFile(GetFullFileName(name), ref file))
                {
                    return false;
                }

                // A file that loads but yields no object is deleted from disk and skipped, so the
                // rebuild goes on.
                if (file == null || file == null)
                {
                    //配置文件错误,删除此文件
                    File.Delete(GetFullFileName(name));
                    continue;
                }
               
                // Each cabinet object is turned into its index entry, which is the form kept in
                // LibList.
                var info = FileConvert.CabFileToCabinetLibInfo(file);
                //cab配置文件转配置文件
                if (_cFileInfo.LibList == null)
                {
                    // LibList can be null after an index without a list was deserialized.
                    _cFileInfo.LibList = new List<CabinetLibInfo>();
                }

                _cFileInfo.LibList.Add(info);
            }

            // The XML index is written once, after every file has been processed.
            UpdateXMLFile();
            return true;
        }

        /// <summary>
        /// For each name, deletes the cabinet file, any same-named siblings in the default library
        /// folder, and the index entry. Returns false when LibList is null, or when any name has no
        /// index entry; the remaining names are still processed.
        /// </summary>
        public static bool DeleteLib(List<string> filesName)
        {
            var r = true;
            if (_cFileInfo.LibList == null) return false;
            foreach (var file in filesName)
            {
                if (File.Exists(GetFullFileName(file)))
                {
                    File.Delete(GetFullFileName(file));
                    // This scans LibCommon.DefaultCabinetLibpath, not the configured _folderPath
                    // that GetFullFileName uses.
                    var allfile = FileHelper.GetAllFilePath(LibCommon.DefaultCabinetLibpath);
                    foreach (var item in allfile)
                    {
                        // Replace removes every occurrence of the extension text, not only the
                        // trailing one. The result is compared with the folder joined to the
                        // cabinet name, so files such as the cabinet's companion report are
                        // deleted along with it.
                        var fullName = item.Replace(Path.GetExtension(item), "");
                        var path = Path.Combine(LibCommon.DefaultCabinetLibpath, file);
                        if (fullName == path)
                        {
                            File.Delete(item);
                        }
                    }
                   
                }

                // The index entry is removed even if no file existed on disk for that name.
                var info = _cFileInfo.LibList.Find(c => c.CabinetName == file);
                if (info != null)
                {
                    _cFileInfo.LibList.Remove(info);
                    // The XML is rewritten once for each removed name.
                    UpdateXMLFile();
                }
                else
                {
                    r = false;
                }
            }

            return r;
        }

        /// <summary>
        /// 将箱体文件存储到箱体文件夹
        /// </summary>
        /// <param name="dicSameName">相同名称的文件</param>
        /// <param name="overWriteOrSaveAs"></param>
        /// <returns></returns>
        public static List<string> ImportCabinetFiles(List<Tuple<string, byte[], byte[]>> dicSameName, bool overWriteOrSaveAs)
        {
            // Collects Item1 of each entry that could not be saved.
            var listFiled = new List<string>();
            foreach (var item in dicSameName)
            {
                // Item2 holds the cabinet file bytes that get parsed and saved.
                var overWrite = item.Item2;
                try
                {
                    // true means overwrite: the cabinet keeps its name, and SaveLib replaces an
                    // existing index entry with the same name.
                    if (overWriteOrSaveAs)
                    {
                        // Item1 may carry folder parts from the zip entry key. SaveData2Lib keeps
                        // only the file name without extension as the cabinet name.
                        var saveTo = Path.Combine(LibCommon.DefaultCabinetLibpath, item.Item1);
                        var successful = SaveData2Lib(overWrite, saveTo,overWriteOrSaveAs);
                        // The name is recorded before the outcome is known, so failed saves also
                        // appear in listname.
                        listname.Add(Path.GetFileNameWithoutExtension(saveTo));
                        if (!successful)
                        {
                            //箱体导入失败
                            listFiled.Add(item.Item1);
                        }
                    }
                    else
                    {
                        //另存为模式下查找可用的另存名
                        String DrivingName = null;
                        // Save-as numbering starts at 1. For "Cab.rcfgx2" it tries "Cab_1.rcfgx2",
                        // then "Cab_2.rcfgx2", and so on, until no file with that name exists in
                        // the default library folder.
                        int num = 1;
                        while (true)
                        {
                            DrivingName = Path.Combine(LibCommon.DefaultCabinetLibpath, string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(item.Item1), num, Path.GetExtension(item.Item1)));
                            if (!File.Exists(DrivingName))
                            {
                                break;
                            }
                            num++;
                        }
                        var lastName = Path.GetFileNameWithoutExtension(DrivingName);
                        listname.Add(lastName);
                        var saveTo = DrivingName;
                        // overWrite keeps its default of false here, so SaveLib refuses if a
                        // cabinet file with the chosen name already exists under the library
                        // folder.
                        var successful = SaveData2Lib(overWrite, saveTo);
                        if (!successful)
                        {
                            listFiled.Add(item.Item1);
                        }
                    }
                }
                //循环导入每个箱体文件失败时，不返回结果到外面，而是继续导入即可
                //之前未进行异常捕获处理，导致出现异常时，只能在该函数外进行捕获处理，但该函数外的调用处亦未进行异常捕获处理，导致出现闪退，甚至重启的情况 
                catch ( Exception)
                {
                }
            }

            // Exceptions are swallowed per item, so one failing cabinet does not stop the loop. An
            // item that throws is neither saved nor added to the returned list.
            return listFiled;
        }

        #region 新建CreateSingleBoard箱体数据处理
        /// <summary>
        /// Sets ImportSuccess and returns its description only when the whole chain down to
        /// FilePropertySet is non-null and the image quality check passes. Otherwise res is null
        /// and the stored state is left as it was.
        /// </summary>
        public static void SetCabFileState(ReceiverCard ReceiverCard, out string res)
        {
            if (ReceiverCard!=null && ReceiverCard.ConstData!=null && ReceiverCard.ConstData.CabinetConstructionInfo!=null
                && ReceiverCard.ConstData.CabinetConstructionInfo.FilePropertySet != null && !HaveImagequalityInfo(ReceiverCard))
            {
                ReceiverCard.ConstData.CabinetConstructionInfo.FilePropertySet.NewState = NcfPackageUtils.CabinetFileStatusNew.ImportSuccess;
                res = CabinetPropertySet.SateInfoAll.ImportSuccess.Description();
            }
            else
            {
                res = null;
            }
        }

        /// <summary>
        /// 获取对应卡型是否开启图像质量
        /// </summary>
        /// <returns></returns>
        private static bool GetCardImagequalityEnable(string cardName)
        {
            // Both spellings, with and without a space, are listed for several models. Any name
            // not listed returns false, which skips the image quality check.
            if (cardName == "A10sPro" || cardName == "A10s Pro")
            {
                return true;
            }
            else if (cardName == "A8s" || cardName == "A10sPlus")
            {
                return true;
            }
            else if (cardName == "A10s Plus" || cardName == "A8sPro" || cardName == "A8s Pro")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

       
        /// <summary>
        /// Returns true when the card model does not need image quality data. Otherwise returns
        /// true only if every ChipListImageQuality entry has a value and a key that resolves to a
        /// CollectModelParent with IsComplete set to true. An empty dictionary counts as complete,
        /// and the loop stops at the first failure.
        /// </summary>
        private static bool HaveImagequalityInfo(ReceiverCard card)
        {
            bool have = true;
            //判断卡型
            string cardName = card.Program.FileModel;
            //判断卡型是否开启图像质量
            if (!GetCardImagequalityEnable(cardName))
            {
                return true;
            }

            foreach (var kv in card.ChipListImageQuality)
            {
                CollectModelParent collectModelKey = null;
                //版本不一致会报错，代码优化
                if (kv.Value == null)
                {
                    have = false;
                    break;
                }
                // A key may already be a CollectModelParent. Any other key type is turned into
                // text with ToString and parsed as JSON.
                Type keyType = kv.Key.GetType();
                if (keyType == typeof(CollectModelParent))
                {
                    collectModelKey = kv.Key as CollectModelParent;
                }
                else
                {
                    collectModelKey = JsonHelper.FromJson<CollectModelParent>(kv.Key.ToString());
                }

                if (collectModelKey == null)
                {
                    have = false;
                    break;
                }

                // An unset IsComplete counts as incomplete, the same as false.
                if (!collectModelKey.IsComplete.HasValue)
                {
                    have = false;
                    break;
                }

                if (!collectModelKey.IsComplete.Value)
                {
                    have = false;
                    break;
                }
            }

            return have;
        }

        /// <summary>
        /// 每个箱体文件存储到箱体文件夹时都要单独调用此函数
        /// </summary>
        /// <param name="data">箱体文件</param>
        private static bool SaveData2Lib(byte[] data, string pathEnd, bool overWrite = false)
        {
            // Parses the bytes into a cabinet, builds its index entry, sets its import state,
            // names it after the target file, re-roots its program paths and hands it to SaveLib.
            // Returns false if parsing or conversion gives nothing.
            ReceiverCard receiverCard = null;
            //byte[]数据正常转箱体
            if (!GetCabinetObject(data, ref receiverCard) || receiverCard == null)
            {
                return false;
            }
            CabinetLibInfo lib = Nova.DMLayer.Object.FileConvert.CabFileToCabinetLibInfo(receiverCard);
            string res = string.Empty;
            SetCabFileState(receiverCard, out res);
            if (lib != null)
            {
                // The entry takes whatever state the card now holds: ImportSuccess if
                // SetCabFileState set it, otherwise the state stored in the file.
                lib.NewState = receiverCard.ConstData.CabinetConstructionInfo.FilePropertySet.NewState;
                lib.StateInfo = res;
                // The library name is the target file name without extension, for example "Cab_2"
                // in save-as mode. It is written into the card too, so the file content and the
                // index agree.
                lib.CabinetName = Path.GetFileNameWithoutExtension(pathEnd);
                //修改箱体内的名称
                receiverCard.ConstData.CabinetConstructionInfo.FilePropertySet.Name = lib.CabinetName;
                // Program paths must be rewritten before SaveLib serializes the card, or the saved
                // file would keep paths from the source machine.
                ChangeProgramFilePath(receiverCard);
                //箱体数据存储到箱体存储文件夹
                if (SaveLib(lib, receiverCard, overWrite))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// 导入cab文件换源文件名
        /// </summary>
        /// <param name="cabinetObject"></param>
        private static void ChangeProgramFilePath(ReceiverCard cabinetObject)
        {

            // Keeps only the last folder name and the file names, and re-roots them under
            // LibCommon.ProgramFilePath. For example "D:\x\Prog\A\p.bin" with ini "...\p.ini"
            // becomes ProgramFilePath\A\p.bin and ProgramFilePath\A\p.ini. The ini path takes the
            // program file's folder, not its own.
            var tmpPath = Path.GetDirectoryName(cabinetObject.Program.ProgramFilePath);
            var filename = Path.GetFileName(cabinetObject.Program.ProgramFilePath);
            var programFilePathletFiles = Path.GetDirectoryName(tmpPath);
            var tmpPathname = Path.GetFileName(tmpPath);
            var tmpiniPath = Path.GetFileName(cabinetObject.Program.ProgramIniFilePath);
            cabinetObject.Program.ProgramFilePath = Path.Combine(LibCommon.ProgramFilePath, tmpPathname, filename);
            cabinetObject.Program.ProgramIniFilePath = Path.Combine(LibCommon.ProgramFilePath, tmpPathname, tmpiniPath);
        }

        #endregion
        #region 导入ncf文件
        /// <summary>
        /// 获取ncf文件补充信息
        /// 普通箱体包 ncf文件 .NCF
        /// 成品箱体包 非用户配置文件 .NCP
        /// </summary>
        /// <param name="ncfFilePath">导入的ncf/ncp文件路径</param>
        /// <returns></returns>
        public static CabinetLibFile GetNcfFilesNum(string ncfFilePath, bool isNcp)
        {
            // Reads the whole package into memory and passes only the file name on, for the
            // package name fields.
            return GetNcfFilesNum(Path.GetFileName(ncfFilePath), File.ReadAllBytes(ncfFilePath), isNcp);
        }

        /// <summary>
        /// 获取ncf文件补充信息
        /// 普通箱体包 ncf文件 .NCF
        /// 成品箱体包 非用户配置文件 .NCP
        /// </summary>
        /// <param name="ncfFileName">导入的ncf/ncp文件名称</param>
        /// <param name="fileData">导入的ncf/ncp文件内容</param>
        /// <returns></returns>
        public static CabinetLibFile GetNcfFilesNum(string ncfFileName, byte[] fileData, bool isNcp)
        {
            // Returns null when the package unpacks to no entries. Otherwise returns package
            // details from the manifest, with FileNum set to the number of .rcfgx2 entries found
            // across all cabinetConfig zips.
            CabinetLibFile cabinetLibFind = null;
            int fileNum = 0;
            string manifestJson = "";
            var fileList = NcfPackageUtils.DecompressionData(fileData, isNcp);
            if (fileList.Count > 0)
            {
                cabinetLibFind = new CabinetLibFile();
             
                // The manifest is looked up by this exact key among the unpacked entries.
                manifestJson = "manifest.json";
                List<string> ncfFilesPath = new List<string>();
                if (fileList.ContainsKey(manifestJson))
                {
                    var manifestRoot = JsonUtils.ToObject<NcfPackageUtils.NcfPackageRoot>(Encoding.UTF8.GetString(fileList[manifestJson]));
                    if (manifestRoot != null && manifestRoot.cabinetPackage != null && manifestRoot.cabinetPackage.files != null)
                    {
                        // Only manifest entries typed cabinetConfig are read; entries of other
                        // types are ignored.
                        ncfFilesPath.AddRange(manifestRoot.cabinetPackage.files.Where(t => t.type == "cabinetConfig").Select(t => t.file));
                    }

                    cabinetLibFind.PackageFullName = ncfFileName;
                    cabinetLibFind.PackageName = Path.GetFileNameWithoutExtension(ncfFileName);
                    if (manifestRoot != null)
                    {
                        // Note holds the manifest format version as text.
                        cabinetLibFind.Note = manifestRoot.formatVersion.ToString();
                        cabinetLibFind.Version = manifestRoot.cabinetPackage.description.version;
                        cabinetLibFind.PublishingTime = manifestRoot.cabinetPackage.description.date;
                        cabinetLibFind.Issue = manifestRoot.cabinetPackage.description.issue;
                        cabinetLibFind.CompanyName = manifestRoot.cabinetPackage.description.organization;
                    }

                    // PublishingType is 1 for NCP packages and 0 for NCF.
                    cabinetLibFind.PublishingType = isNcp ? 1 : 0;
                }

                // Without a manifest this list is empty, so FileNum stays 0 and the package fields
                // stay unset.
                if (ncfFilesPath.Count() > 0)
                {
                    foreach (var cabfile in ncfFilesPath)
                    {
                        if (fileList.ContainsKey(cabfile))
                        {
                            // Nested zips are opened here with no encoding argument.
                            // ImportNcfFiles instead picks the encoding from the format version.
                            var cabZipList = ZipUtils.DecompressionData(fileList[cabfile], null, null);
                            if (cabZipList != null)
                            {
                                foreach (var d in cabZipList)
                                {
                                    // Counting goes by extension alone, so every .rcfgx2 entry in
                                    // every listed zip adds one.
                                    if (Path.GetExtension(d.Key) == ".rcfgx2")
                                    {
                                        fileNum++;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            if (cabinetLibFind != null)
                cabinetLibFind.FileNum = fileNum;
            return cabinetLibFind;
        }


        /// <summary>
        /// 导入ncf文件
        /// </summary>
        /// <param name="ncfFileName">导入的ncf/ncp文件路径</param>
        /// <param name="dicSameName">重名的箱体</param>
        /// <returns></returns>
        public static int ImportNcfFiles(string ncfFileName,bool isNcp, out List<Tuple<string, byte[], byte[]>> dicSameName,out List<string> listImportScanSuccess)
        {
            //获得ncfname文件内容
            CabinetImportParams cabParams = new CabinetImportParams();
            // Reads and unpacks the package, then delegates to the dictionary overload; its name
            // clashes and scan results are handed back through the out parameters.
            var ncfData = File.ReadAllBytes(ncfFileName);
            //解压文件
          
            var fileList = NcfPackageUtils.DecompressionData(ncfData, isNcp);
            int num = ImportNcfFiles(fileList,isNcp, ref cabParams);
            dicSameName = cabParams.DicSameName;
            listImportScanSuccess = cabParams.ListImportScanSuccess;
            cabParams = null;
            return num;
        }

        /// <summary>
        /// 导入cab文件
        /// </summary>
        /// <param name="dic">箱体文件数据和箱体名称</param>
        /// <param name="isNcp"></param>
        /// <param name="importParams">导入结果</param>
        public static int ImportNcfFiles(Dictionary<string, byte[]> dic,bool isNcp, ref CabinetImportParams importParams)
        {
            // Returns the number of cabinets queued as new, meaning no file with that path existed
            // yet. Clashing cabinets go to DicSameName, in the shape ImportCabinetFiles accepts,
            // together with their companion file bytes, so a later overwrite or save-as choice can
            // be applied to them.
            var num = 0;
            var lisrScan = new HashSet<string>();
            var listRecvCard = new HashSet<string>();
            //筛选出箱体名称
            var listRecvCardScan = dic.Where(item => Path.GetExtension(item.Key) == ".ini").ToList();
            foreach (var item in listRecvCardScan)
            {
                if (Encoding.UTF8.GetString(item.Value).Contains("ReceiveCard"))
                {
                    //箱体中的选择
                    listRecvCard.Add(item.Key);
                }
                else
                {
                    lisrScan.Add(item.Key);
                }
            }

            //对扫描文件进行库保存
            var manifestJson = "manifest.json";
            var listCabinetPack = new List<string>();
            NcfPackageUtils.NcfPackageRoot manifestRoot = null;
            if (dic.ContainsKey(manifestJson))
            {
                manifestRoot = JsonUtils.ToObject<NcfPackageUtils.NcfPackageRoot>(Encoding.UTF8.GetString(dic[manifestJson]));
                if (manifestRoot != null && manifestRoot.cabinetPackage != null && manifestRoot.cabinetPackage.files != null)
                {
                    listCabinetPack.AddRange(manifestRoot.cabinetPackage.files.Where(t => t.type == "cabinetConfig").Select(t => t.file));
                }
            }

            // The whole package map and the receiver card ini names are handed over, with
            // LibCommon.ScanFilePath as the target, before any cabinet entry is processed.
            Operation.GetInstance().SaveProgramData(dic,listRecvCard ,LibCommon.ScanFilePath, out var dicReplaceError,out var dicScanSuccess);

            if (manifestRoot != null && listCabinetPack.Any())
            {
                foreach (var cabfile in listCabinetPack)
                {
                    if (dic.ContainsKey(cabfile))
                    {
                        Dictionary<string, byte[]> cabZipList = null;
                        // Zip entry names are decoded as UTF-8 for format version 2 and as GBK for
                        // any other version.
                        if (manifestRoot.formatVersion == 2)
                            cabZipList = ZipUtils.DecompressionData(dic[cabfile], null, Encoding.UTF8);
                        else
                            cabZipList = ZipUtils.DecompressionData(dic[cabfile], null, Encoding.GetEncoding("GBK"));
                        if (cabZipList != null )
                        {
                            foreach (var d in cabZipList)
                            {
                                if (Path.GetExtension(d.Key) == ".rcfgx2")
                                {
                                    //箱体不存在
                                    string pathCabinet = Path.Combine(LibCommon.DefaultCabinetLibpath, d.Key);
                                    // Entries whose path resolves outside the library folder, such
                                    // as a key starting with "..\", are skipped entirely.
                                    if (!IsInsideFolder(LibCommon.DefaultCabinetLibpath, pathCabinet))
                                    {
                                        continue;
                                    }
                                    // Replace strips every ".rcfgx2" occurrence, which yields the
                                    // base name used to find the companion file.
                                    string tempName = Path.GetFileName(d.Key).Replace(".rcfgx2", "");
                                    // The companion is the first entry with the same base name and
                                    // an extension other than .rcfgx2 or .bin. It is matched by
                                    // file name only, so it may sit in a different folder of the
                                    // zip.
                                    string tempFile = cabZipList.Keys.FirstOrDefault(x => Path.GetFileNameWithoutExtension(x) == tempName && Path.GetExtension(x) != ".rcfgx2" && Path.GetExtension(x)!=".bin");
                                    // The existence check uses the entry key joined to the default
                                    // library folder, so it is the clash test.
                                    if (!File.Exists(pathCabinet))
                                    {
                                        // A new cabinet is queued for saving after the loop, but
                                        // its companion file is written to disk right away.
                                        importParams.ListImportSuccess.Add(d.Key);
                                        importParams.DicNoSameName.Add(new Tuple<string, byte[], byte[]>(d.Key, d.Value, null));
                                        num++;
                                        if (tempFile != null)
                                        {
                                            string tempPath = Path.Combine(LibCommon.DefaultCabinetLibpath, tempFile);
                                            if (IsInsideFolder(LibCommon.DefaultCabinetLibpath, tempPath))
                                            {
                                                File.WriteAllBytes(tempPath, cabZipList.FirstOrDefault(x => x.Key == tempFile).Value);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (tempFile != null)
                                        {
                                            // A clashing cabinet keeps its companion bytes as
                                            // Item3, because nothing has been written for it yet.
                                            importParams.DicSameName.Add(new Tuple<string, byte[], byte[]>(d.Key, d.Value, cabZipList.FirstOrDefault(x => x.Key == tempFile).Value));
                                        }
                                        else
                                            importParams.DicSameName.Add(new Tuple<string, byte[], byte[]>(d.Key, d.Value, null));

                                        // Clashing cabinets are listed as failed and are not
                                        // counted in num.
                                        importParams.ListImportFiled.Add(d.Key);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // New cabinets are saved in overwrite mode. The failure list this returns is not kept,
            // so num counts queued cabinets, not saved ones.
            if(importParams.DicNoSameName.Count>0)
                ImportCabinetFiles(importParams.DicNoSameName, true);
            return num;
        }

        #endregion

        #region NCP文件导入
        /// <summary>
        /// Turns each new .rcfgx2 entry into a ReceiverCard keyed by its base name, without
        /// touching the library, and writes the raw files to the NCP temporary folder. Returns
        /// false only for a package with no entries; otherwise success stays true.
        /// </summary>
        public static bool ImportNcf(string ncfFileName, bool isNcp, out Dictionary<string, ReceiverCard> dicNoSameName, out string packName)
        {
            // The temporary folder is cleared first; the existence check below looks in that same
            // folder.
            LibCommon.ClearNCPTempFile();
            dicNoSameName = new Dictionary<string, ReceiverCard>();
            packName = "";
           
            Dictionary<string, byte[]> dic = new Dictionary<string, byte[]>();
            var success = true;
            var fileList = new List<string>();
            //获得ncf文件内容
            var data = File.ReadAllBytes(ncfFileName);
       
            var ncfList = NcfPackageUtils.DecompressionData(data, isNcp);

           
            if (ncfList.Count == 0)
            {
                return false;
            }
            else
            {
                string manifestJson = "manifest.json";
                List<string> ncfFilesPath = new List<string>();
                if (ncfList.ContainsKey(manifestJson))
                {
                    var manifestRoot = JsonUtils.ToObject<NcfPackageUtils.NcfPackageRoot>(Encoding.UTF8.GetString(ncfList[manifestJson]));
                    // packName is empty when the manifest or any part of the description is
                    // missing.
                    packName = manifestRoot?.cabinetPackage?.description?.packName ?? "";
                    if (manifestRoot != null && manifestRoot.cabinetPackage != null && manifestRoot.cabinetPackage.files != null)

                    {
                        ncfFilesPath.AddRange(manifestRoot.cabinetPackage.files.Where(t => t.type == "cabinetConfig").Select(t => t.file));
                    }
                }

                if (ncfFilesPath.Count() > 0)
                {
                    foreach (var cabfile in ncfFilesPath)
                    {
                        if (ncfList.ContainsKey(cabfile))
                        {
                            var cabZipList = ZipUtils.DecompressionData(ncfList[cabfile], null, null);

                            if (cabZipList != null)
                            {
                                foreach (var d in cabZipList)
                                {
                                    if (Path.GetExtension(d.Key) == ".rcfgx2")
                                    {
                                        //箱体不存在
                                        string pathCabinet = Path.Combine(LibCommon.NcpTempFolder, d.Key);
                                        if (!File.Exists(pathCabinet))
                                        {
                                            // fileList records the key even if parsing fails right
                                            // after.
                                            fileList.Add(d.Key);

                                            ReceiverCard receiverCard = JsonUtils.ToObject<ReceiverCard>(Encoding.UTF8.GetString(d.Value));
                                            if (receiverCard == null)
                                            {
                                                continue;
                                            }
                                            // After deserialization, FromModulePointInfoStr is
                                            // called on each module of the cabinet.
                                            foreach (var moudule in receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos)
                                            {
                                                moudule.FromModulePointInfoStr();
                                            }
                                            string cabName = Path.GetFileNameWithoutExtension(d.Key);
                                            // The first .bin or .tlvBin entry in the zip, in
                                            // enumeration order, is attached. It is not matched by
                                            // name, so every cabinet in one zip gets the same
                                            // binary.
                                            List<byte[]> listbin = cabZipList.Where(t => Path.GetExtension(t.Key) == ".bin" || Path.GetExtension(t.Key) == ".tlvBin").Select(t => t.Value).ToList();
                                            if (listbin.Count > 0)
                                            {
                                                receiverCard.Bin = listbin[0];
                                                //添加model存储
                                                if (cabZipList.ContainsKey("Mode.zip"))
                                                {
                                                    //里面是文件夹 Mode文件夹下的内容
                                                    var value = ZipUtils.DecompressionData(cabZipList["Mode.zip"], null, Encoding.UTF8);
                                                    receiverCard.dicModeBin = value;
                                                }

                                            }
                                            // Dictionary.Add throws on a duplicate key, so two
                                            // .rcfgx2 entries with the same base name end the
                                            // import with an exception.
                                            dicNoSameName.Add(Path.GetFileNameWithoutExtension(d.Key), receiverCard);
                                            dic.Add(d.Key, d.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Raw cabinet bytes are written only when at least one cabinet parsed.
                if (dicNoSameName.Count > 0)
                    ImportNCFCabinetFiles(dic, true);

                return success;
            }
        }

        //用于进行NCF离线包导入的箱体文件导入
        public static void ImportNCFCabinetFiles(Dictionary<string, byte[]> dicSameName, bool overWriteOrSaveAs)
        {
            // Writes each entry into the NCP temporary folder when overWriteOrSaveAs is true;
            // false writes nothing. Keys that resolve outside that folder are skipped, and
            // exceptions are swallowed per entry.
            foreach (var dic in dicSameName)
            {
                var overWrite = dic.Value;
                try
                {
                    if (overWriteOrSaveAs)
                    {
                        string pathEnd = Path.Combine(LibCommon.NcpTempFolder, dic.Key);
                        if (IsInsideFolder(LibCommon.NcpTempFolder, pathEnd))
                        {
                            File.WriteAllBytes(pathEnd, overWrite);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }
        #endregion
        /// <summary>
        /// 导出箱体配置文件
        /// </summary>
        /// <param name="fileNames">箱体名称解决方案名称</param>
        /// <param name="outFilePath">输出路径</param>
        /// <returns>导出配置文件</returns>
        public static bool ExportLib(List<string> fileNames, string outFilePath)
        {
            // Clears the temporary folder, then copies each named cabinet into it. A missing name
            // returns false at once, leaving earlier copies in the folder.
            LibCommon.ClearTempFile();
            foreach (var file in fileNames)
            {
                if (File.Exists(GetFullFileName(file)))
                {
                    // TempFolder is joined by concatenation, so the target is TempFolder + name +
                    // suffix.
                    File.Copy(GetFullFileName(file), LibCommon.TempFolder + file + _suffix, true);
                }
                else
                {
                    return false;
                }
            }

            var tempFiles = Directory.GetFiles(LibCommon.TempFolder);
            // Everything in the temporary folder is zipped to outFilePath, and the folder is then
            // cleared.
            if (tempFiles?.Length > 0)
            {
                ZipOpreration.CompressFile(tempFiles, LibCommon.TempFolder, outFilePath, 0);
                LibCommon.ClearTempFile();
                return true;
            }

            return false;
        }

        /// <summary>
        /// ncf导出
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="outFilePath"></param>
        /// <returns></returns>
        public static bool ExportNcf(List<string> fileNames, string outFilePath)
        {
            // Same flow as ExportLib, but the output is written as an NCF package instead of a
            // zip.
            List<NcfFileUtils.FileListItem> listFiles = new List<NcfFileUtils.FileListItem>();
            LibCommon.ClearTempFile();
            foreach (var file in fileNames)
            {
                if (File.Exists(GetFullFileName(file)))
                {
                    File.Copy(GetFullFileName(file), LibCommon.TempFolder + file + _suffix, true);
                    // A "-tlvBin.tlv" file for the cabinet in the current working directory is
                    // moved, not copied, into the temporary folder, so it leaves the working
                    // directory.
                    if (File.Exists(Path.Combine(System.Environment.CurrentDirectory, file + "-tlvBin.tlv")))
                    {
                        File.Move(Path.Combine(System.Environment.CurrentDirectory, file + "-tlvBin.tlv"), Path.Combine(LibCommon.TempFolder, file + "-tlvBin.tlv"));
                    }
                }
                else
                {
                    return false;
                }
            }

            var tempFiles = Directory.GetFiles(LibCommon.TempFolder);
            if (tempFiles?.Length > 0)
            {
                // Each temporary file becomes one package entry, carrying its file name and full
                // path.
                foreach (var temp in tempFiles)
                {
                    listFiles.Add(new NcfFileUtils.FileListItem()
                    {
                        filename = Path.GetFileName(temp),
                        fileFullName = temp,
                        source = "箱体导出",
                        version = ""
                    });
                }
                NcfFileUtils.WriteToNcf(listFiles, outFilePath);
                LibCommon.ClearTempFile();
                return true;
            }

            return false;
        }

        #region 修改箱体



        /// <summary>
        /// 保存箱体库
        /// </summary>
        /// <param name="info"></param>
        /// <param name="overWrite">可覆盖原箱体</param>
        /// <returns></returns>
        public static bool SaveLib<T, B>(T info, B fileInfo, bool overWrite = false)
        {
            // The generic types are checked at runtime. Anything other than a CabinetLibInfo with
            // a ReceiverCard returns false.
            if (!(info is CabinetLibInfo) || !(fileInfo is ReceiverCard))
            {
                return false;
            }

            var cabinetLib = info as CabinetLibInfo;
            if (info == null || string.IsNullOrEmpty(cabinetLib.CabinetName))
            {
                return false;
            }

            //文件存在不允许覆盖则否取消操作
            if (!overWrite && File.Exists(GetFullFileName(cabinetLib.CabinetName)))
            {
                return false;
            }

            ReceiverCard cabFiles = fileInfo as ReceiverCard;
            //箱体文件重命名
            if (cabFiles != null)
            {
                // The report file is renamed to the cabinet name with its own extension kept:
                // "Old.xlsx" for cabinet "Cab_1" becomes "Cab_1.xlsx". It is moved only if the old
                // path resolves inside the library folder, and File.Move throws if the source is
                // missing or the target exists.
                if (!string.IsNullOrEmpty(cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName))
                {
                    var reportOldName = cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName;
                    var extensionReportOldName = Path.GetExtension(cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName);
                    var extensionName = Path.GetExtension(cabinetLib.CabinetName);
                    cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName = cabinetLib.CabinetName + extensionReportOldName;
                    //存储CabPData
                    if (IsInsideFolder(LibCommon.DefaultCabinetLibpath, Path.Combine(LibCommon.DefaultCabinetLibpath, reportOldName)))
                    {
                        File.Move(Path.Combine(LibCommon.DefaultCabinetLibpath, reportOldName),
                            Path.Combine(LibCommon.DefaultCabinetLibpath, cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName));
                    }

                }


            }

            // The cabinet JSON is written first; the index changes only if that write succeeded.
            if (JsonFileOperation.SaveConfigFile(GetFullFileName(cabinetLib.CabinetName), fileInfo))
            {
                if (_cFileInfo.LibList == null)
                {
                    _cFileInfo.LibList = new List<CabinetLibInfo>();
                }
                // The index stores a copy, so later changes to the caller's object do not alter
                // the cache.
                var copyInfo = new CabinetLibInfo();
                cabinetLib.CopyTo(copyInfo);
                // The copy also gets the receiver card type and the program and firmware fields
                // read from the card.
                UpdateReceiveCardType(copyInfo, fileInfo as ReceiverCard);
                if (overWrite)
                {
                    var edit = false;
                    // Overwrite replaces the first entry with the same name, or appends when none
                    // exists.
                    for (int i = 0; i < _cFileInfo.LibList.Count; i++)
                    {
                        if (_cFileInfo.LibList[i].CabinetName == copyInfo.CabinetName)
                        {
                            _cFileInfo.LibList[i] = copyInfo;
                            edit = true;
                            break;
                        }
                    }

                    //根据ID判断 需要修改
                    if (!edit)
                    {
                        _cFileInfo.LibList.Add(copyInfo);
                    }
                }
                else
                {
                    // Without overwrite the entry is simply appended; duplicates are kept out only
                    // by the file existence check above.
                    _cFileInfo.LibList.Add(copyInfo);
                }
                UpdateXMLFile();
                return true;
            }

            return false;
        }

        /// <summary>
        /// 编辑箱体库
        /// </summary> 
        /// <returns></returns>
        public static bool EditLib<T, B>(T info, string fileName, B file)
        {
            // fileName is the cabinet's current name and info.CabinetName the new one. Equal names
            // update the file and cache entry in place; different names rename the cabinet and its
            // report.
            if (!(info is CabinetLibInfo))
            {
                return false;
            }

            var cabinetLib = info as CabinetLibInfo;
            if (info == null || string.IsNullOrEmpty(cabinetLib.CabinetName))
            {
                return false;
            }

            //文件保存名称
            var fullName = GetFullFileName(cabinetLib.CabinetName);
            if (fileName == cabinetLib.CabinetName)
            {
                //只修改相关配置不修改文件名称
                if (JsonFileOperation.SaveConfigFile(fullName, file))
                {
                    UpdateReceiveCardType(cabinetLib, file as ReceiverCard);
                    // Fields are copied into the cached entry that has the same name.
                    cabinetLib.CopyTo(_cFileInfo.LibList.Find(c => c.CabinetName == cabinetLib.CabinetName));
                    UpdateXMLFile();
                    return true;
                }

                return false;
            }
            else
            {
                //箱体文件重命名
                ReceiverCard cabFiles = file as ReceiverCard;

                if (cabFiles != null)
                {
                    // The report file is renamed to the new cabinet name with its old extension,
                    // before the cabinet JSON is saved.
                    if (!string.IsNullOrEmpty(cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName))
                    {
                        var reportOldName = cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName;
                        var extensionReportOldName = Path.GetExtension(cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName);
                        cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName = cabinetLib.CabinetName + extensionReportOldName;
                        //存储CabPData
                        File.Move(Path.Combine(LibCommon.DefaultCabinetLibpath, reportOldName),
                        Path.Combine(LibCommon.DefaultCabinetLibpath, cabFiles.ConstData.CabinetConstructionInfo.FilePropertySet.CabinetReportName));

                    }

                }
                //修改了名称
                if (JsonFileOperation.SaveConfigFile(fullName, file))
                {
                    //根据参数确定修改文件名
                    //只修改大小写文件不变
                    if (fileName.ToUpper() == Path.GetFileNameWithoutExtension(fullName).ToUpper())
                    {
                        // When the names differ only by case, the old file is moved onto the new
                        // name. Otherwise the old file is deleted, because the content was already
                        // saved under the new name.
                        File.Move(GetFullFileName(fileName), fullName);
                    }
                    else
                    {
                        File.Delete(GetFullFileName(fileName));
                    }
                    UpdateReceiveCardType(cabinetLib, file as ReceiverCard);
                    // The cached entry is found by its old name and overwritten with the new
                    // fields, including the new name, so it keeps its place in the list.
                    cabinetLib.CopyTo(_cFileInfo.LibList.Find(c => c.CabinetName == fileName));
                    UpdateXMLFile();
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 更新接收卡的型号
        /// </summary>
        /// <param name="cabinet"></param>
        /// <param name="receiverCard"></param>
        /// <returns></returns>
        private static bool UpdateReceiveCardType(CabinetLibInfo cabinet, ReceiverCard receiverCard)
        {
            // Returns false when the card or its Program is null, or when any step throws; fields
            // set before the exception stay set.
            try
            {
                if (receiverCard != null && receiverCard.Program != null)
                {
                    // The receiver card type is read by parsing the file at ProgramIniFilePath as
                    // JSON.
                    var receivecardInfo = FileConvert.ToObject<ScanCardIni>(JsonFileOperation.GetJsonFromFile(receiverCard.Program.ProgramIniFilePath));
                    if (receivecardInfo != null)
                    {
                        cabinet.ReceiveCardType = receivecardInfo.basicInfo.type;
                    }

                    cabinet.ProgramName = receiverCard.Program.ProgramName;
                    // A leading V or v is stripped: "V1.2.3" becomes "1.2.3".
                    cabinet.Version = receiverCard.Program.Version.TrimStart('V','v');
                    cabinet.Manufacturer = receiverCard.ConstData.FactoryInfo.Manufacture;
                    cabinet.MCUNote = receiverCard.Program.MCUNote;
                    cabinet.MCUVersion = receiverCard.Program.MCUVersion;
                    cabinet.FPGANote = receiverCard.Program.FPGANote;
                    cabinet.FPGAVersion = receiverCard.Program.FPGAVersion;
                    return true;
                }
            }
            catch (Exception)
            {

                //访问不到接收卡对象
            }
            return false;
        }

        #endregion

        #region 验证方法
        /// <summary>
        /// true means the name cannot be used. An empty name shows a warning box and leaves
        /// strError empty. An existing name sets a localized message, unless the match is
        /// removeFile, the cabinet being edited. Names are compared case-sensitively.
        /// </summary>
        public static bool ExistSameNameCheck(CabinetLibInfo info, out string strError, string removeFile = null)
        {
            strError = string.Empty;
            if (info == null || string.IsNullOrWhiteSpace(info.CabinetName))
            {
                NovaMessageBox.Show("箱体名为空,请填写箱体名称", NovaMessageBoxImage.Warning);
                return true;
            }

            var cabName = _cFileInfo?.LibList.FirstOrDefault(c => c.CabinetName == info.CabinetName);
            if (cabName != null && cabName.CabinetName != removeFile)
            {
               
                strError = "箱体名已存在！".GetLangStrEx("CabiNameExsit");
                return true;
            }

            return false;
        }

        #endregion

        #region 获取箱体文件对象

        /// <summary>
        /// 通过文件名称获得箱体对象
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool GetCabinetObject(string fileName, ref ReceiverCard libFile)
        {
            // The load result is logged at Info level before it is returned.
            var res = JsonFileOperation.LoadConfigFile(GetFullFileName(fileName), ref libFile);
            Common.Log.LogHelper.WriteLog("CabinetLibProvider", $"GetCabinetObject:{res}", Common.Log.ErrLevel.Info);
            return res;
        }

        /// <summary>
        /// Unlike GetCabinetObject, the path is used as given, without the library folder or
        /// suffix.
        /// </summary>
        public static bool GetCabinetObject2(string fullName, ref ReceiverCard libFile)
        {
            if (JsonFileOperation.LoadConfigFile(fullName, ref libFile))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 通过文件数据获得箱体对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool GetCabinetObject(byte[] data, ref ReceiverCard libFile)
        {
            // Parses cabinet bytes directly, as used for package entries that have not been
            // written to disk.
            if (JsonFileOperation.LoadConfigFile(data, ref libFile))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// Plain concatenation: folder "D:\Lib\" and name "Cab1" give "D:\Lib\Cab1" plus the
        /// cabinet extension.
        /// </summary>
        public static string GetFullFileName(string name)
        {
            return _folderPath + name + _suffix;
        }

        /// <summary>
        /// The whole index is written out on every change, and the save result is ignored.
        /// </summary>
        private static void UpdateXMLFile()
        {
            XmlOperation.SaveConfigFile(_xmlConfigPath, _cFileInfo);
        }

        /// <summary>
        /// Both paths are made absolute. An empty folder means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            // A trailing separator is added so that "D:\Lib" does not match "D:\Library\x".
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            var full = Path.GetFullPath(path);
            // The prefix test ignores case. A key like "..\x" resolves above the folder and
            // returns false.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #endregion



    }
}
