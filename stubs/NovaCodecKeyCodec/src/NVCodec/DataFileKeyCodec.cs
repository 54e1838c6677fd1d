// Stand-in for the authorisation-file codec of the outside Nova.NVCodec.KeyCodec library (the
// older name of Nova.Codec.KeyCodec; not in the tree and not on NuGet). Its files are licence
// keys (authorisation files, staged authorisation files) made with the maker's key, which the
// tree does not hold: it reads none, so every decrypt refuses and no file unlocks anything.
namespace Nova.NVCodec.KeyCodec
{
    /// <summary>
    /// 数据文件加解密
    /// </summary>
    public static class DataFileKeyCodec
    {
        /// <summary>
        /// 自定义密钥 (callers set it before a decrypt; the stand-in only keeps it)
        /// </summary>
        public static string _CustomEncryptKey = string.Empty;

        /// <summary>
        /// 读取并解密文件: refuses (false), data is left as it is
        /// </summary>
        public static bool DecryptFiletoData(string fileName, ref byte[] data)
        {
            return false;
        }

        /// <summary>
        /// 解密数据: refuses (false), data is left as it is
        /// </summary>
        public static bool DecryptData(byte[] encryptData, ref byte[] data)
        {
            return false;
        }
    }
}
