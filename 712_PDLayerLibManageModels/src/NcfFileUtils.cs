using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PDLayer.LibManage.Models
{
    /// <summary>
    /// 写 ncf 箱体包：包内为 manifest.json 与一个箱体配置压缩包（type "cabinetConfig"），
    /// 后者装着列出的全部文件；NcfPackageUtils.DecompressionData 可读回
    /// </summary>
    public class NcfFileUtils
    {
        /// <summary>
        /// 包内的一个文件
        /// </summary>
        public class FileListItem
        {
            /// <summary>
            /// 包内文件名
            /// </summary>
            public string filename { get; set; }

            /// <summary>
            /// 磁盘上的完整路径
            /// </summary>
            public string fileFullName { get; set; }

            /// <summary>
            /// 来源
            /// </summary>
            public string source { get; set; }

            public string version { get; set; }
        }

        /// <summary>
        /// 将文件写为 ncf 包
        /// </summary>
        /// <param name="files">包内文件</param>
        /// <param name="ncfFilePath">输出的 ncf 路径</param>
        /// <param name="pwd">包的密码（无则为空）</param>
        public static bool WriteToNcf(List<FileListItem> files, string ncfFilePath, string pwd = null)
        {
            if (files == null || files.Count == 0)
            {
                return false;
            }
            var cabinetFiles = new Dictionary<string, byte[]>();
            foreach (var item in files)
            {
                cabinetFiles[item.filename] = File.ReadAllBytes(item.fileFullName);
            }
            string packName = Path.GetFileNameWithoutExtension(ncfFilePath);
            string cabinetZipName = packName + ".zip";
            var manifest = new NcfPackageUtils.NcfPackageRoot()
            {
                cabinetPackage = new NcfPackageUtils.CabinetPackage()
                {
                    description = new NcfPackageUtils.Description()
                    {
                        packName = packName,
                        version = files[0].version,
                        date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    },
                    files = new List<NcfPackageUtils.FilesItem>()
                    {
                        new NcfPackageUtils.FilesItem()
                        {
                            type = "cabinetConfig",
                            file = cabinetZipName,
                            source = files[0].source,
                            version = files[0].version,
                        }
                    }
                }
            };
            var package = new Dictionary<string, byte[]>();
            package[NcfPackageUtils.ManifestFileName] = Encoding.UTF8.GetBytes(JsonUtils.ToJson(manifest));
            package[cabinetZipName] = ZipUtils.CompressionData(cabinetFiles, null, 0, Encoding.UTF8);
            byte[] data = ZipUtils.CompressionData(package, pwd, 0, Encoding.UTF8);
            if (data == null || data.Length == 0)
            {
                return false;
            }
            File.WriteAllBytes(ncfFilePath, data);
            return true;
        }
    }
}
