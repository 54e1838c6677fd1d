/*
 * Loads, repairs and saves the main library configuration, and supplies the generic XML read and
 * write helpers behind it. A lazily created singleton reads the main file on the first GetInstance
 * call. If that file is missing or unreadable, defaults are written back along with fresh, empty
 * cabinet and module list files. The loaded LibraryInfo is one shared object that callers read or
 * replace and then persist with SaveLibConfigFile. XmlOperation creates the target folder before
 * every read or write, and deletes the file when a read throws or a write fails.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace PDLayer.LibManage
{
    /// <summary>
    /// libconfig 文件的读写（主配置文件）
    /// </summary>
    public class LibFileConfig
    {
        private static readonly object syncRoot = new object();
        /// <summary>
        /// The main file path is fixed here; the LibPath stored inside the loaded LibraryInfo is
        /// not used for loading or saving.
        /// </summary>
        private static string _libFilePath = LibCommon.DefaultLibpath + LibCommon.DefaultLibFile;
        private static LibFileConfig instance;
        /// <summary>
        /// main 配置
        /// </summary>
        private LibraryInfo libInfo;

        /// <summary>
        /// 懒汉式 单例模式类；
        /// </summary>
        public static LibFileConfig GetInstance()
        {
            // Double-checked locking: the outer test skips the lock once an instance exists. The
            // inner test stops two threads that both passed the outer test from each building an
            // instance.
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new LibFileConfig();
                    }
                }
            }
            return instance;
        }
        /// <summary>
        /// 构造类，读取配置文件
        /// </summary>
        private LibFileConfig()
        {
            // All file access happens here, so the first GetInstance call may create folders and
            // files on disk.
            GetLibConfig();
        }

      
        /// <summary>
        /// 软件主配置文件的读取
        /// </summary>
        /// <returns>状态</returns>
        private bool GetLibConfig()
        {
            //初始化
            libInfo = new LibraryInfo();
            string filePath = _libFilePath;
            if (File.Exists(filePath))
            {
                //存在文件
                if (XmlOperation.LoadConfigFile<LibraryInfo>(filePath, ref libInfo))
                {
                    
                    // When the main file loads but a list file is missing, InitLib deletes every
                    // file in that list file's folder before writing an empty list. The method
                    // still returns true whatever InitLib reports.
                    if (!File.Exists(libInfo.CabinetXMLConfig)) InitLib(libInfo.CabinetXMLConfig,new CabinetLibInfos());
                    if (!File.Exists(libInfo.ModuleXMLConfig)) InitLib(libInfo.ModuleXMLConfig,new ModuleLibInfos());
                }
                else
                {
                    //读取文件失败 重新创建
                    return InitLibInfo(filePath,libInfo);
                }
                return true;
            }
            //重新创建
            return InitLibInfo(filePath, libInfo);
        }
        /// <summary>
        /// On a failed load the ref argument still holds the freshly constructed default, so
        /// defaults are what get written. The &amp;&amp; short-circuits, so a failed cabinet write
        /// leaves the module list untouched. The program-file folders are created only when all
        /// three writes succeed.
        /// </summary>
        private bool InitLibInfo(string path, LibraryInfo libInfo)
        {
            if(XmlOperation.SaveConfigFile<LibraryInfo>(path, libInfo))
            {
                if (this.InitLib<CabinetLibInfos>(libInfo.CabinetXMLConfig, new CabinetLibInfos()) 
                    && this.InitLib<ModuleLibInfos>(libInfo.ModuleXMLConfig, new ModuleLibInfos()))
                {
                    LibCommon.InitProgaramFilePath();
                    return true;
                }
                return false;
            }
            return false;
           
        }


        //文件初始化（删除重建）
        private bool InitLib<T>(string xmlpath,T lib)
        {
            try
            {
                // Every file directly in the list file's folder is deleted, not just the XML
                // itself; subfolders are left alone. A missing folder makes GetFiles throw, the
                // exception is swallowed, and SaveConfigFile then creates the folder.
                string folderPath = Path.GetDirectoryName(xmlpath) + "\\";
                string[] files = Directory.GetFiles(folderPath);
                for (int i = 0; i < files?.Length; i++)
                {
                    File.Delete(files[i]);
                }
            }
            catch (Exception)
            {
                //忽略异常，文件夹下没有文件
            }
            //存新XML
            return XmlOperation.SaveConfigFile<T>(xmlpath, lib); 
        }

        /// <summary>
        /// 获取当前 库信息
        /// </summary>
        /// <returns></returns>
        public LibraryInfo GetFileConfig()
        {
            // Returns the shared object itself, so a caller's changes are visible everywhere and
            // are written by the next SaveLibConfigFile.
            return libInfo;
        }

        /// <summary>
        /// 设置当前库信息
        /// </summary>
        /// <param name="info"></param>
        public void SetFileConfig(LibraryInfo info)
        {
            // Only replaces the in-memory reference; nothing reaches disk until SaveLibConfigFile
            // runs.
            this.libInfo = info;
        }

        /// <summary>
        /// 主 库文件 保存
        /// </summary>
        /// <returns>状态</returns>
        public bool SaveLibConfigFile()
        {
            return XmlOperation.SaveConfigFile<LibraryInfo>(_libFilePath,libInfo);
        }

    }

    /// <summary>
    /// 固定的策略类
    /// </summary>
    public class XmlOperation
    {
        #region 读取
        /// <summary>
        /// 配置文件读取(加载指定文件的xml) 文件不存在时会使用默认文件夹路径创建
        /// </summary>
        /// <param name="openFilePath">文件路径</param>
        /// <param name="config">文件对应实例</param>
        /// <returns>读取成功与否</returns>
        public static bool LoadConfigFile<T>(string openFilePath, ref T config)
        {
            // The folder is created even when the file is absent, so a later save to this path
            // does not fail on a missing directory.
            if (!Directory.Exists(Path.GetDirectoryName(openFilePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(openFilePath));
            }

            return GetConfig<T>(openFilePath, ref config);
        }
      
        /// <summary>
        /// 读取xml文件内容并序列化对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="openFilePath"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private static bool GetConfig<T>(string openFilePath, ref T config)
        {
            StreamReader streamReader = null;
            XmlReader xmlReader = null;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                streamReader = new StreamReader(openFilePath);
                //检验xml文件是否正常
                xmlReader = XmlReader.Create(streamReader);
                // CanDeserialize checks whether the root element matches T; a mismatch returns
                // false and the file is kept.
                if (!xmlSerializer.CanDeserialize(xmlReader))
                {
                    xmlReader.Close();
                    streamReader.Close();
                    return false;
                }
                //读取filePath指向的xml文件，将读出的文件保存在当前实例对象中 config
                config = (T)xmlSerializer.Deserialize(xmlReader);
                streamReader?.Close();
                streamReader?.Dispose();
                xmlReader?.Close();
                return true;
            }
            catch (System.Exception)
            {
                streamReader?.Close();
                streamReader?.Dispose();
                xmlReader?.Close();
                // Any exception while opening or deserializing deletes the file, after which
                // GetLibConfig rewrites defaults.
                File.Delete(openFilePath);
                return false;
            }
        }


        #endregion

        #region 写入
        /// <summary>
        /// 保存config.xml 配置文件
        /// </summary>
        /// <param name="saveFilePath">保存文件路径</param>
        /// <returns>保存成功与否</returns>
        public static bool SaveConfigFile<T>(string saveFilePath, T config)
        {
            //文件夹不存在 创建新的文件
            if (!Directory.Exists(Path.GetDirectoryName(saveFilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFilePath));
                }

            return SetConfig(saveFilePath, ref config);
        }
        /// <summary>
        /// 保存xml文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="saveFilePath"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private static bool SetConfig<T>(string saveFilePath, ref T config)
        {
            StreamWriter streamWriter = null;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                // File.Create makes a new empty file; for an existing file, the StreamWriter(path)
                // constructor overwrites it from the start.
                if (!File.Exists(saveFilePath))
                {
                    var fileStream = File.Create(saveFilePath);
                    streamWriter = new StreamWriter(fileStream);
                }
                else
                {
                    streamWriter = new StreamWriter(saveFilePath);
                }
                //将config 变为xml 写入配置文件中
                xmlSerializer.Serialize(streamWriter,config);
                streamWriter.Close();
                streamWriter?.Dispose();
                return true;
            }
            catch(System.Exception)
            {
                streamWriter?.Close();
                streamWriter?.Dispose();
                // A failed write deletes the target, so a serialization error leaves no file at
                // the path, not even the previous one.
                if (File.Exists(saveFilePath))
                {
                    File.Delete(saveFilePath);
                }
                return false;
            }         
        }
        #endregion
    }
}
