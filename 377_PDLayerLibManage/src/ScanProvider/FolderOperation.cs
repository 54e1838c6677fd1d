using System;
using System.IO;
using System.Text;
using Common.Public.Models;
using Newtonsoft.Json;

namespace PDLayer.LibManage.ScanProvider
{
    /// <summary>
    /// 升级文件库的目录树：保存在 ScanFileFolderConfigPath 的 JSON 树（根节点只包住各个目录）
    /// </summary>
    public class FolderOperation
    {
        /// <summary>
        /// 目录树：每次读取配置文件；文件不存在或无法解析时为只有根节点的空树
        /// </summary>
        public TreeViewModel Folders
        {
            get
            {
                try
                {
                    if (File.Exists(LibCommon.ScanFileFolderConfigPath))
                    {
                        var tree = JsonConvert.DeserializeObject<TreeViewModel>(File.ReadAllText(LibCommon.ScanFileFolderConfigPath, Encoding.UTF8));
                        if (tree != null)
                        {
                            return tree;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return new TreeViewModel();
            }
        }

        /// <summary>
        /// 保存目录树
        /// </summary>
        public bool SaveFolders(TreeViewModel folders)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LibCommon.ScanFileFolderConfigPath));
                File.WriteAllText(LibCommon.ScanFileFolderConfigPath, JsonConvert.SerializeObject(folders), Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
