// Part of the Nova.NVCodec.KeyCodec stand-in (see DataFileKeyCodec.cs): the reader of a decrypted
// staged authorisation file. The file's layout is not in the tree, so it reads none (refuses).
using System.IO;

namespace Nova.NVCodec.KeyCodec
{
    public static class CreateXmlFile
    {
        /// <summary>
        /// 读取授权文件: refuses (false) with an empty info
        /// </summary>
        public static bool ReadConfigurationFile(Stream stream, out AuthorizationFileInfo info)
        {
            info = new AuthorizationFileInfo();
            return false;
        }
    }
}
