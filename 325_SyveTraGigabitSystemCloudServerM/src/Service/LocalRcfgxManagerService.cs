/*
 * Keeps a per-language tree of nodes on disk as a zip archive holding one XML file, and caches the
 * last loaded or saved tree in memory. Loading extracts the archive into a temp folder,
 * deserializes its XML entry, deletes every extracted file and then rebuilds each node's Parent
 * link from its Childs. Saving writes the XML next to the target, zips it into the target path and
 * deletes the XML. GetRcfgxFilePath walks those Parent links, so a tree must be loaded through
 * this class before paths are built from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CloudServerManager.V2;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    internal class LocalRcfgxManagerService
    {
        /// <summary>
        /// Cached tree returned by GetLocalCacheNodes; it stays null until a load returns a
        /// non-null result or a save succeeds.
        /// </summary>
        LocalTreeNodesInfo _localScenesParams = null;
        /// <summary>
        /// Holds the top-level UpdateFile nodes kept by the last LoadLocalTreeNodesUpdatefile call.
        /// </summary>
        private List<RcfgxTreeNodeV2> _updatefileNode = null;
        public readonly string ExtendName = ".trees";
        /// <summary>
        /// Folder that archives are extracted into before their XML is read.
        /// </summary>
        private readonly string UnZipTempPath = string.Empty;
        private readonly string LocalScenesPath = "";
        private readonly string LocalRcfgxRootPath = "";

        public LocalRcfgxManagerService()
        {
            this.UnZipTempPath = ConstValue.TEMP_FOLDER;
            string langTypePath = "trees";
            // For zh-CN the files sit directly under "trees"; any other LangType L gives
            // "trees/L/trees.menu" and "trees/L/rcfgxs", so each language has its own tree and
            // files.
            if (ConstValue.LangType != "zh-CN")
            {
                langTypePath = Path.Combine(langTypePath, ConstValue.LangType);
            }
            this.LocalScenesPath = Path.Combine(ConstValue.APPDATA_PATH, langTypePath, "trees.menu");
            this.LocalRcfgxRootPath = Path.Combine(ConstValue.APPDATA_PATH, langTypePath, "rcfgxs");
        }

        /// <summary>
        /// 读取本地场景列表
        /// </summary>
        public LocalTreeNodesInfo LoadLocalTreeNodes()
        {
            // ReadConfig returns null when the archive is missing, unreadable or has no XML entry,
            // because it swallows every exception.
            var config = ReadConfig(LocalScenesPath);

            if (config != null)
            {
                if (config.TreeNodeV2s != null && config.TreeNodeV2s.Count > 0)
                {
                    foreach (var node in config.TreeNodeV2s)
                    {
                        // Parent links are set here so that GetRcfgxFilePath can later walk from a
                        // node up to its root.
                        SetTreeParent(node);
                    }
                }
                // A null result leaves any previously cached tree in place.
                this._localScenesParams = config;
            }

            return config;
        }

        public LocalTreeNodesInfo LoadLocalTreeNodesUpdatefile()
        {
            var config = ReadConfig(LocalScenesPath);
            _updatefileNode = new List<RcfgxTreeNodeV2> { };

            // Only top-level nodes of type UpdateFile are kept; their whole subtrees stay
            // attached.
            if (config != null && config.TreeNodeV2s != null && config.TreeNodeV2s.Count > 0)
            {
                foreach (var node in config.TreeNodeV2s)
                {
                    if (node.NodeType != TreeNodeType.UpdateFile)
                        continue;

                    _updatefileNode.Add(node);
                    SetTreeParent(node);
                }

                // The filtered list replaces the loaded one and also becomes the cache, so later
                // GetLocalCacheNodes calls return only this subset.
                config.TreeNodeV2s = _updatefileNode;
                _localScenesParams = config;
            }

            return config;
        }
        public LocalTreeNodesInfo GetLocalCacheNodes()
        {
            // Loads lazily; if the load yields null, null is returned and the next call tries
            // again.
            if (_localScenesParams != null)
            {
                return _localScenesParams;
            }

            LoadLocalTreeNodes();

            return _localScenesParams;
        }

        /// <summary>
        /// 设置父节点
        /// </summary>
        private void SetTreeParent(RcfgxTreeNodeV2 parent)
        {
            // Depth-first: each child gets this node as Parent, then its own children are handled
            // recursively; the root's own Parent is not touched.
            if (parent.Childs != null && parent.Childs.Count > 0)
            {
                parent.Childs.ForEach(a => a.Parent = parent);
            }

            for (int i = 0; parent.Childs != null && i < parent.Childs.Count; i++)
            {
                SetTreeParent(parent.Childs[i]);
            }
        }

        /// <summary>
        /// 保存本地场景列表
        /// </summary>
        public bool SaveLocalTreeNodes(LocalTreeNodesInfo renodes)
        {
            // The cache is updated only after the archive has been written.
            if (SaveConfig(renodes, LocalScenesPath))
            {
                this._localScenesParams = renodes;
                return true;
            }
            return false;
        }

        public string GetRcfgxFilePath(RcfgxTreeNodeV2 treeNodeV2, out string newpath, out string filename)
        {
            // Collects names from the node up to the root, adds the rcfgx root folder, then
            // reverses. Example: node "a.rcfgx" under "B" under "A" gives root/A/B/a.rcfgx as the
            // returned path.
            var rcfgxpath = new List<string> { };
            rcfgxpath.Add(treeNodeV2.Name);
            var parent = treeNodeV2;
            while (parent.Parent != null)
            {
                rcfgxpath.Add(parent.Parent.Name);
                parent = parent.Parent;
            }
            rcfgxpath.Add(LocalRcfgxRootPath);
            rcfgxpath.Reverse();

            var path = Path.Combine(rcfgxpath.ToArray());        // 拼装rcfgx文件在本地的路径
            // The hash turns that path into a 16-character name, so newpath becomes root/<hash>
            // and filename becomes <hash>.rcfgx.
            newpath = GetMd5Str(path);                     // MD5加密，获取新的容易存放的路径
            filename = newpath;
            // Split always yields at least one element, so the text after the last dot is used; a
            // name with no dot yields the whole name after the added dot.
            var extendName = treeNodeV2.Name.Split('.');
            if (extendName != null && extendName.Length > 0)
            {
                filename = filename + "." + extendName[extendName.Length - 1];
            }
            // newpath carries no extension, while filename does.
            newpath = Path.Combine(LocalRcfgxRootPath, newpath);  // 加入本地根路径获取新地址

            return path;
        }

        private string GetMd5Str(string ConvertString)
        {
            // Hashes the path bytes in the system default encoding, then keeps hash bytes 4
            // through 11 and strips the dashes, leaving 16 uppercase hex characters.
            var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            //转换成字符串，并取9到25位
            return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8).Replace("-", "");
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        private LocalTreeNodesInfo ReadConfig(string path)
        {
            LocalTreeNodesInfo config = null;
            // Any failure during extraction or reading ends with null, including a missing
            // archive, which makes File.OpenRead in UnZip throw.
            try
            {
                var fileNameList = UnZip(path, UnZipTempPath);

                if (fileNameList != null && fileNameList.Count > 0)
                {
                    foreach (var fileName in fileNameList)
                    {
                        if (fileName.ToLower().Contains(".xml"))        // xml数据
                        {
                            // If several entries contain ".xml", the last one read wins.
                            config = ReadConfigFromXml(fileName);
                        }
                        // Every extracted file is deleted whether or not it was XML, so the temp
                        // folder does not build up.
                        this.DelectFile(fileName);
                    }
                }
            }
            catch
            {
            }
            return config;
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        private bool SaveConfig(LocalTreeNodesInfo config, string path)
        {
            var fileInfo = new FileInfo(path);

            if (!fileInfo.Directory.Exists)
            {
                Directory.CreateDirectory(fileInfo.Directory.FullName);
            }

            // Example: ".../trees.menu" gives ".../trees.xml" as the intermediate file.
            var xmlPath = Path.Combine(fileInfo.DirectoryName, fileInfo.Name.Replace(fileInfo.Extension, "") + ".xml");

            if (SaveConfigToXml(config, xmlPath))
            {
                // Level 0 stores the XML uncompressed. Exceptions from zipping are not caught and
                // leave SaveLocalTreeNodes without a result.
                this.ZipFileFromDirectory(xmlPath, path, 0);
                this.DelectFile(xmlPath);
                return true;
            }
            return false;
        }

        /// <summary>
        /// xml序列化
        /// </summary>
        private bool SaveConfigToXml(LocalTreeNodesInfo config, string path)
        {
            StreamWriter sw = null;
            var errMsg = string.Empty;
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(LocalTreeNodesInfo));
                // Overwrites any existing file, writing UTF-8, which matches the encoding
                // ReadConfigFromXml reads with.
                sw = new StreamWriter(path, false, System.Text.Encoding.UTF8);
                xmlSerializer.Serialize(sw, config);
                sw.Flush();
                return true;
            }
            catch (Exception ex)
            {
                // The error text is discarded; callers only see false.
                var s = ex.ToString();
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
        /// Xml反序列化
        /// </summary>
        private LocalTreeNodesInfo ReadConfigFromXml(string path)
        {
            StreamReader sr = null;
            var errMsg = string.Empty;
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(LocalTreeNodesInfo));
                sr = new StreamReader(path, System.Text.Encoding.UTF8);

                var obj = xmlSerializer.Deserialize(sr);
                // A result of any other type is reported as null, the same as a read failure.
                if (obj is LocalTreeNodesInfo)
                {
                    return obj as LocalTreeNodesInfo;
                }
                return null;
            }
            catch (Exception ex)
            {
                var s = ex.ToString();
                return null;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }
        }

        ///<summary>
        ///压缩文件
        ///</summary>
        ///<param name="srcPath">源文件路径</param>
        ///<param name="destinationPath">压缩后的文件路径</param>
        ///<param name="compressLevel">压缩等级 0-9 </param>
        private void ZipFileFromDirectory(string srcPath, string destinationPath, int compressLevel)
        {
            List<string> fileList = new List<string> { };
            // The directory is cut from the file path so the entry is stored under its file name
            // only.
            string BaseDir = new FileInfo(srcPath).DirectoryName;
            fileList.Add(srcPath);

            Crc32 crc = new Crc32();
            ZipOutputStream zipOutput = new ZipOutputStream(File.Create(destinationPath));
            // This sets a static SharpZipLib setting, so it changes entry-name encoding for every
            // later zip operation in the process.
            ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;

            zipOutput.SetLevel(compressLevel);

            foreach (string file in fileList)
            {
                FileStream fs = File.OpenRead(file);
                // The whole file is read into memory with a single Read call.
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                ZipEntry entry = new ZipEntry(file.Replace(BaseDir, string.Empty));
                entry.DateTime = DateTime.Now;
                entry.Size = fs.Length;
                fs.Close();
                crc.Reset();
                crc.Update(buffer);
                // Size and CRC are set on the entry before PutNextEntry writes its header.
                entry.Crc = crc.Value;
                zipOutput.PutNextEntry(entry);
                zipOutput.Write(buffer, 0, buffer.Length);
            }
            fileList.Clear();
            // Finish writes the archive's central directory; without it the zip cannot be read
            // back.
            zipOutput.Finish();
            zipOutput.Close();
        }

        ///<summary>
        ///解压功能
        ///</summary>
        ///<param name="fileToUnZip">待解压的文件</param>
        ///<param name="unZipDestination">解压后的文件夹</param>
        ///<returns>解压结果</returns>
        private List<string> UnZip(string fileToUnZip, string unZipDestination)
        {
            List<string> fileList = new List<string>();

            //创建压缩文件的 ZipInputStream
            ZipInputStream zipInput = new ZipInputStream(File.OpenRead(fileToUnZip));
            try
            {

            ZipEntry ent;

            // Takes the archive name without folder or extension; it splits only on backslashes.
            // Example: "C:\d\trees.menu" gives "trees".
            int pos = fileToUnZip.LastIndexOf("\\") + 1;
            int end = fileToUnZip.LastIndexOf(".") - 1;
            var defaultFileName = fileToUnZip.Substring(pos, end - pos + 1);

            // The full path gets a trailing separator so the containment check below cannot match
            // a sibling folder such as "temp2" for "temp".
            string destinationRoot = Path.GetFullPath(unZipDestination + "/");
            if (!destinationRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                destinationRoot += Path.DirectorySeparatorChar;
            }

            //循环 ziped 文件中的所有档案与目录
            while ((ent = zipInput.GetNextEntry()) != null)
            {
                unZipDestination = unZipDestination + "/";
                //取得不含路径的档案名称
                string fileName = Path.GetFileName(ent.Name);

                //文件名存在路径，获取文件夹的路径
                string str = Path.GetDirectoryName(unZipDestination + ent.Name) + "/";

                //只解压到目标文件夹之内
                if (!Path.GetFullPath(str).StartsWith(destinationRoot, StringComparison.OrdinalIgnoreCase))
                {
                    // Entries whose path resolves outside the destination folder are skipped.
                    continue;
                }

                //创建文件夹
                Directory.CreateDirectory(str);

                //档名字不为空的话
                if (fileName != String.Empty)
                {
                    //取得档名 创建档通过 write 写出来
                    FileStream fileWriter = null;
                    try
                    {
                        // Only entries with a file name are written; directory entries only create
                        // folders.
                        fileWriter = File.Create(str + fileName);
                    }
                    catch
                    {// 不允许的文件名
                        // The fallback keeps the entry's extension and uses the archive name; the
                        // file is returned too, so ReadConfig reads and deletes it.
                        fileName = defaultFileName + Path.GetExtension(fileName);
                        fileWriter = File.Create(str + fileName);
                    }
                    // The returned path uses backslashes, and ReadConfig later uses it to read and
                    // delete the file.
                    fileList.Add(str.Replace("/", "\\") + fileName);
                    try
                    {
                    int size = 2048;
                    //分析档流的大小 size
                    byte[] data = new byte[2048];
                    // Copies the entry in 2048-byte chunks until Read returns 0 at the end of the
                    // entry.
                    while (true)
                    {
                        //分析档流的大小 size，将档的内容 read 出来，
                        size = zipInput.Read(data, 0, data.Length);
                        if (size > 0)
                        {//通过 fileWriter.Write 把档写出来
                            fileWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    }
                    finally
                    {
                        // The output file is closed even if reading the entry throws.
                        fileWriter.Close();
                    }
                }
            }
            }
            finally
            {
                // The archive stream is closed on every path; exceptions still reach ReadConfig,
                // which swallows them.
                zipInput.Close();
            }
            return fileList;
        }

        /// <summary>
        /// 清除生成的xml文件
        /// </summary>
        private void DelectFile(string path)
        {
            // A missing file is silently ignored.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }

    /// <summary>
    /// Root object for the XML serializer; both lists are saved and loaded as they are, with Parent
    /// links rebuilt only after loading.
    /// </summary>
    public class LocalTreeNodesInfo
    {
        public List<RcfgxTreeNodeV2> TreeNodeV2s { get; set; }
        public List<string> LastDownloadNodes { get; set; }
    }
}
