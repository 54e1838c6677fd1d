using System.IO;

namespace Nova.Lct.Framework.Common
{
    public static partial class CommonHelper
    {
        /// <summary>
        /// 读出整个二进制文件（NCP 管理的箱体、模组 bin 文件）。
        /// </summary>
        public static byte[] ReadBinFormFile(string filePath)
        {
            return File.ReadAllBytes(filePath);
        }
    }
}
