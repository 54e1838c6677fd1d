/*
 * Stores a tree of nodes on disk as a zip archive under the application data folder that holds one
 * XML file serialized from LocalTreeNodesInfo. Reading unzips into a temp folder, deserializes the
 * extracted XML, deletes every extracted file and then rebuilds child-to-parent links. Saving
 * writes the XML next to the archive, stores it in a zip and deletes the XML. The tree from the
 * last successful load or save is cached in _localScenesParams. GetRcfgxFilePath relies on the
 * Parent links that a load sets.
 */
using ICSharpCode.SharpZipLib.Checksums;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    class LocalRcfgxManagerService
    {
        public readonly string ExtendName = ".trees";
        /// <summary>
        /// Path of the zip archive that holds the tree XML, set to APPDATA\trees\trees.menu by the
        /// constructor.
        /// </summary>
        readonly string LocalScenesPath = ""; // 本地场景存储
        readonly string LocalRcfgxRootPath = "";
        /// <summary>
        /// Folder that ReadConfig extracts into; each extracted file is deleted once read.
        /// </summary>
        readonly string UnZipTempPath = string.Empty; // 文件临时保存文件夹
        /// <summary>
        /// Cache returned by GetLocalCacheNodes; it stays null until a load returns data or a save
        /// succeeds.
        /// </summary>
        LocalTreeNodesInfo _localScenesParams = null;
        /// <summary>
        /// Top-level update-file nodes from the last LoadLocalTreeNodesUpdatefile call; the cached
        /// object ends up sharing this list.
        /// </summary>
        List<RcfgxTreeNodeV2> _updatefileNode = null;

        public LocalRcfgxManagerService()
        {
            UnZipTempPath = ConstValue.TEMP_FOLDER;
            LocalScenesPath = System.IO.Path.Combine(ConstValue.APPDATA_PATH, "trees", "trees.menu");
            LocalRcfgxRootPath = System.IO.Path.Combine(ConstValue.APPDATA_PATH, "trees", "rcfgxs");
        }

        public LocalTreeNodesInfo LoadLocalTreeNodes() // 加载场景配置
        {
            // ReadConfig returns null for a missing or unreadable archive; in that case the cache
            // keeps its old value and null is returned.
            var renodes = ReadConfig(LocalScenesPath);
            if (renodes != null)
            {
                if (renodes.TreeNodeV2s != null && renodes.TreeNodeV2s.Count > 0)
                {
                    foreach (var item in renodes.TreeNodeV2s)
                    {
                        // Only children get a Parent here, so top-level nodes act as the roots
                        // where GetRcfgxFilePath stops walking.
                        SetTreeParent(item);
                    }
                }
                _localScenesParams = renodes;
            }
            return renodes;
        }

        public LocalTreeNodesInfo LoadLocalTreeNodesUpdatefile() 
        {
            var renodes = ReadConfig(LocalScenesPath);
            //过滤掉所有非升级包树节点
            _updatefileNode = new List<RcfgxTreeNodeV2>();
            if (renodes != null && renodes.TreeNodeV2s != null && renodes.TreeNodeV2s.Count > 0)
            {
                foreach (var item in renodes.TreeNodeV2s)
                {
                    // Only top-level nodes are tested, so a kept node keeps all its descendants
                    // whatever their type, and a dropped node takes its whole subtree with it.
                    if (item.NodeType == TreeNodeType.UpdateFile)
                    {
                         _updatefileNode.Add(item);
                        SetTreeParent(item);
                    }
                }
                // The list is replaced before caching, so GetLocalCacheNodes afterwards returns
                // only update-file nodes. If the list was null or empty, the object is returned as
                // read and is not cached.
                renodes.TreeNodeV2s = _updatefileNode;
                _localScenesParams = renodes;
            }
            return renodes;
        }
        public LocalTreeNodesInfo GetLocalCacheNodes() 
        {
            if (_localScenesParams != null)
            {
                return _localScenesParams;
            }
            else
            {
                // If the archive can't be read, the cache stays null and the caller gets null.
                LoadLocalTreeNodes();
                return _localScenesParams;
            }
        }
        /// <summary>
        /// Depth-first: each child is linked to its parent before its own children are visited. A
        /// node with no child list stops the recursion, and an empty list does nothing.
        /// </summary>
        void SetTreeParent(RcfgxTreeNodeV2 parent)
        {
            if (parent.Childs != null && parent.Childs.Count > 0)
            {
                parent.Childs.ForEach((a) => { a.Parent = parent; });
            }
            if (parent.Childs == null)
            {
                return;
            }
            for (int i = 0; i < parent.Childs.Count; i++)
            {
                SetTreeParent(parent.Childs[i]);
            }
        }
        public bool SaveLocalTreeNodes(LocalTreeNodesInfo renodes) // 保存场景配置
        {
            // The cache is replaced only after a successful save, so a failed save leaves the
            // earlier tree cached.
            if (SaveConfig(renodes, LocalScenesPath))
            {
                _localScenesParams = renodes;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Example: node "b.cfg" under top-level "a" returns root\a\b.cfg, with newpath root\&lt;16
        /// hex chars&gt; and filename "&lt;16 hex chars&gt;.cfg". A name with no dot splits to
        /// itself, so "readme" gives "&lt;hex&gt;.readme".
        /// </summary>
        public string GetRcfgxFilePath(RcfgxTreeNodeV2 treeNodeV2, out string newpath, out string filename)
        {
            List<string> pathList = new List<string>();
            pathList.Add(treeNodeV2.Name);
            RcfgxTreeNodeV2 pNode = treeNodeV2;
            // Walks up through the Parent links. Without links set by a load, the path holds only
            // the root and the node's own name.
            while (pNode.Parent != null)
            {
                pathList.Add(pNode.Parent.Name);
                pNode = pNode.Parent;
            }
            pathList.Add(LocalRcfgxRootPath);
            // Reversed so the root comes first, then the ancestors from the top down, then the
            // node.
            pathList.Reverse();

            string path = System.IO.Path.Combine(pathList.ToArray());

            // The hash covers the whole path, so equal names in different branches map to
            // different files.
            newpath = GetMd5Str(path);
            filename = newpath;
            string[] extendNames = treeNodeV2.Name.Split('.');
            if (extendNames != null && extendNames.Length != 0)
            {
                filename = filename + "." + extendNames[extendNames.Length - 1];
            }
            newpath = System.IO.Path.Combine(LocalRcfgxRootPath, newpath);
            return path;
        }

        string GetMd5Str(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Takes bytes 4 through 11 of the 16-byte digest. BitConverter writes them as
            // "AB-CD-…" and the hyphens are removed, giving 16 uppercase hex characters.
            // Encoding.Default depends on the runtime and system code page, so a path with
            // non-ASCII text can hash differently elsewhere.
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            return t2;
        }

        LocalTreeNodesInfo ReadConfig(string path) // 反序列化读取配置
        {
            LocalTreeNodesInfo config = null;
            // Any exception raised while unzipping or reading, such as a missing archive, ends
            // here and leaves config null.
            try
            {
                var fileListZip = UnZip(path, UnZipTempPath);
                if (fileListZip != null && fileListZip.Count > 0)
                {
                    foreach (var item in fileListZip)
                    {
                        // Case-insensitive substring test. If several files match, the last one
                        // parsed wins. Every extracted file is deleted, XML or not.
                        if (item.ToLower().Contains(".xml"))
                        {
                            config = ReadConfigFromXml(item);
                        }
                        DelectFile(item);
                    }
                }
            }
            catch{}
            return config;
        }
        /// <summary>
        /// Example: "...\trees\trees.menu" uses the temporary file "...\trees\trees.xml".
        /// Exceptions thrown while zipping are not caught here and reach the caller.
        /// </summary>
        bool SaveConfig(LocalTreeNodesInfo config, string path)
        {
            FileInfo fileZip = new FileInfo(path);
            if (!fileZip.Directory.Exists)
            {
                Directory.CreateDirectory(fileZip.Directory.FullName);
            }
            string strPath = fileZip.DirectoryName;
            string srcPath = System.IO.Path.Combine(strPath, fileZip.Name.Replace(fileZip.Extension, "") + ".xml");
            if (SaveConfigToXml(config, srcPath))
            {
                // Level 0 makes SharpZipLib store the entry without compression.
                ZipFileFromDirectory(srcPath, path, 0);
                DelectFile(srcPath);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites any existing file and writes UTF-8, the encoding ReadConfigFromXml reads
        /// with. Any failure returns false and the exception is discarded.
        /// </summary>
        bool SaveConfigToXml(LocalTreeNodesInfo config, string path)
        {
            StreamWriter stream = null;
            string strPath = string.Empty;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(LocalTreeNodesInfo));
                stream = new StreamWriter(path, false, Encoding.UTF8);
                serializer.Serialize(stream, config);
                stream.Flush();
                return true;
            }
            catch (System.Exception ex)
            {
                ex.ToString();
                return false;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        /// <summary>
        /// 反序列化读取配置文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        LocalTreeNodesInfo ReadConfigFromXml(string path)
        {
            // Returns null when parsing fails or when the root object is not a LocalTreeNodesInfo.
            // The reader is closed in finally on every path.
            System.IO.StreamReader stream = null;
            string strPath = string.Empty;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(LocalTreeNodesInfo));
                stream = new System.IO.StreamReader(path, System.Text.Encoding.UTF8);
                object configObj = serializer.Deserialize(stream);
                if (configObj is LocalTreeNodesInfo)
                {
                    return configObj as LocalTreeNodesInfo;
                }
                return null;
            }
            catch (System.Exception ex)
            {
                ex.ToString();
                return null;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }
        void ZipFileFromDirectory(string srcPath, string destinationPath , int compressLevel)
        {
            //文件夹目录 源文件的目录
            List<string> filesPath = new List<string>();
            // Directory stripped from srcPath to form the entry name. The leading separator stays,
            // so "C:\d\trees.xml" becomes "\trees.xml".
            string mapPath = new FileInfo(srcPath).DirectoryName; //获取数据源目录
            filesPath.Add(srcPath);//添加文件的路径
            Crc32 crc = new Crc32();
            FileStream fileStream = File.Create(destinationPath);
            using (ZipOutputStream zipStream = new ZipOutputStream(fileStream))
            {
                // This is a static setting, so it applies to every later SharpZipLib operation in
                // the process that uses the default code page.
                ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;
                zipStream.SetLevel(compressLevel);
                foreach (string item in filesPath)
                {
                    using (FileStream fs = File.OpenRead(item))
                    {
                        // The whole file is read into memory so that its size and CRC can be set
                        // on the entry before PutNextEntry is called.
                        byte[] buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                        string name = item.Replace(mapPath, string.Empty);
                        ZipEntry entry = new ZipEntry(name);
                        entry.DateTime = DateTime.Now;
                        entry.Size = fs.Length;
                        fs.Close();
                        crc.Reset();
                        crc.Update(buffer);
                        entry.Crc = crc.Value;
                        zipStream.PutNextEntry(entry);
                        zipStream.Write(buffer, 0, buffer.Length);
                    }
                }
                filesPath.Clear();
                zipStream.Finish();
                zipStream.Close();
            }
        }

        /// <summary>
        /// Extracts every file entry below unZipDestination and returns the paths it wrote, with
        /// backslashes as separators.
        /// </summary>
        List<string> UnZip(string fileToUnZip, string unZipDestination)
        {
            var savePath = new List<string>();
            using (Stream file = File.OpenRead(fileToUnZip))
            {
                ZipInputStream input = new ZipInputStream(file);
                ZipEntry entry;

                int index = fileToUnZip.LastIndexOf("\\") + 1;
                int last = fileToUnZip.LastIndexOf(".") - 1;
                // Base name of the archive, used only for the fallback name. For
                // "C:\x\trees.menu", index points at the 't' after the last backslash and last
                // points at the final 's' before the dot, giving "trees".
                string name = fileToUnZip.Substring(index, last - index + 1);
                string rootPath = Path.GetFullPath(unZipDestination + "/");
                while ((entry = input.GetNextEntry()) != null)
                {
                    unZipDestination += "/";
                    string strFileName = Path.GetFileName(entry.Name);
                    string strPath = Path.GetDirectoryName(unZipDestination + entry.Name) + "/";
                    // Skips any entry whose directory resolves outside the extraction root, such
                    // as one whose name contains "..".
                    if (!Path.GetFullPath(strPath).StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    Directory.CreateDirectory(strPath);
                    // Directory entries have an empty file name, so for them only the folder is
                    // created.
                    if (strFileName != string.Empty)
                    {
                        FileStream fstream = null;
                        try
                        {
                            fstream = File.Create(strPath + strFileName);
                        }
                        catch
                        {
                            // The fallback keeps the entry's extension and uses the archive name.
                            strFileName = name + Path.GetExtension(strFileName);
                            fstream = File.Create(strPath + strFileName);
                        }
                        // Paths are recorded once the file is created, whether under the
                        // entry's own name or under the fallback name.
                        savePath.Add(strPath.Replace("/", "\\") + strFileName);

                        try
                        {
                            // Copies the current entry in 2048-byte chunks until Read returns 0 at
                            // the end of that entry.
                            int size = 2048;
                            byte[] buffer = new byte[2048];
                            while (true)
                            {
                                size = input.Read(buffer, 0, buffer.Length);
                                if (size > 0)
                                {
                                    fstream.Write(buffer, 0, size);
                                }
                                else break;
                            }
                        }
                        finally
                        {
                            // The output file is closed even if a write throws.
                            fstream.Close();
                        }
                    }
                }
                input.Close();
            }
            return savePath;
        }

        /// <summary>
        /// Does nothing when the file does not exist.
        /// </summary>
        void DelectFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }
    /// <summary>
    /// Root object handled by XmlSerializer. Its property names become XML element names, so
    /// renaming a property stops existing archives from loading it.
    /// </summary>
    public class LocalTreeNodesInfo
    {
        public List<RcfgxTreeNodeV2> TreeNodeV2s { get; set; }
        /// <summary>
        /// Not used directly in this file and only carried through serialization with the tree.
        /// </summary>
        public List<string> LastDownloadNodes { get; set; }
    }
}
