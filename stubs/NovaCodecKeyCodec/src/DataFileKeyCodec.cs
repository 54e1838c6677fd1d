// Stand-in for the outside Nova.Codec.KeyCodec library (the data-file codec, not in the tree and
// not on NuGet). It keeps a data file protected with the platform's data protection for the
// current user (ProtectedData), so files it writes round-trip on the same machine; it does not
// read files encrypted by the original library.
using System;
using System.IO;
using System.Security.Cryptography;

namespace Nova.Codec.KeyCodec
{
    /// <summary>
    /// 数据文件加解密
    /// </summary>
    public static class DataFileKeyCodec
    {
        /// <summary>
        /// 加密数据并写入文件；成功返回true
        /// </summary>
        public static bool EncryptDatatoFile(byte[] data, string fileName)
        {
            try
            {
                byte[] cipher = ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
                File.WriteAllBytes(fileName, cipher);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取并解密文件；成功返回true，失败时data为null
        /// </summary>
        public static bool DecryptFiletoData(string fileName, out byte[] data)
        {
            data = null;
            try
            {
                data = ProtectedData.Unprotect(File.ReadAllBytes(fileName), null, DataProtectionScope.CurrentUser);
                return true;
            }
            catch (Exception)
            {
                data = null;
                return false;
            }
        }

        /// <summary>
        /// 解密文件并写入目标文件（如升级包的程序文件）；成功返回true
        /// </summary>
        public static bool DecryptFile(string sourceFileName, string destFileName)
        {
            byte[] data;
            if (!DecryptFiletoData(sourceFileName, out data))
            {
                return false;
            }
            try
            {
                File.WriteAllBytes(destFileName, data);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 加密数据；成功返回true
        /// </summary>
        public static bool EncryptData(byte[] data, ref byte[] encryptData)
        {
            try
            {
                encryptData = ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 解密EncryptData的结果；成功返回true
        /// </summary>
        public static bool DecryptData(byte[] encryptData, ref byte[] data)
        {
            try
            {
                data = ProtectedData.Unprotect(encryptData, null, DataProtectionScope.CurrentUser);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
