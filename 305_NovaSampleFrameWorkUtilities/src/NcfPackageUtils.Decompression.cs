using System.Collections.Generic;
using System.Text;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// Reading NCF/NCP cabinet packages. An NCF package is one zip archive holding manifest.json
    /// and the files it lists; an NCP package is a zip archive whose "package" entry is that zip
    /// archive in turn. The archives' passwords are the caller's to give: none is held here.
    /// </summary>
    public static partial class NcfPackageUtils
    {
        /// <summary>
        /// Name of the manifest entry of a package.
        /// </summary>
        public const string ManifestFileName = "manifest.json";

        /// <summary>
        /// Name of the inner package entry of an NCP package.
        /// </summary>
        public const string NcpPackageEntryName = "package";

        /// <summary>
        /// 解压 ncf/ncp 包，返回包内文件名与内容；无法解开时返回空集合
        /// </summary>
        /// <param name="data">包文件内容</param>
        /// <param name="isNcp">是否为 ncp（两层）包</param>
        /// <param name="pwd">外层压缩包密码（无则为空）</param>
        /// <param name="packagePwd">ncp 内层 package 的密码（无则为空）</param>
        public static Dictionary<string, byte[]> DecompressionData(byte[] data, bool isNcp, string pwd = null, string packagePwd = null)
        {
            var files = data == null ? null : ZipUtils.DecompressionData(data, pwd, Encoding.UTF8);
            if (files == null)
            {
                return new Dictionary<string, byte[]>();
            }
            if (isNcp)
            {
                if (!files.TryGetValue(NcpPackageEntryName, out var package))
                {
                    return new Dictionary<string, byte[]>();
                }
                files = ZipUtils.DecompressionData(package, packagePwd, Encoding.UTF8);
            }
            return files ?? new Dictionary<string, byte[]>();
        }

        /// <summary>
        /// manifest.json 的根节点
        /// </summary>
        public class NcfPackageRoot
        {
            public int formatVersion { get; set; } = 2;
            public CabinetPackage cabinetPackage { get; set; }
        }

        public class CabinetPackage
        {
            public Description description { get; set; }
            public List<FilesItem> files { get; set; }
        }

        public class Description
        {
            public string packName { get; set; }
            public string version { get; set; }
            public string issue { get; set; }
            public string organization { get; set; }
            public string date { get; set; }
        }

        /// <summary>
        /// 包内的一个文件；type 为 "cabinetConfig" 的是箱体配置压缩包
        /// </summary>
        public class FilesItem
        {
            public string type { get; set; }
            public string file { get; set; }
            public string source { get; set; }
            public string version { get; set; }
        }
    }
}
