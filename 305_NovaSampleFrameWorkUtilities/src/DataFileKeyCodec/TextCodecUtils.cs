/*
 * Encrypts and decrypts bytes from files or memory with RC2. Only a leading region of the input is
 * encrypted, cut into fixed-size chunks that are each encrypted as a separate message, and any
 * tail after that region is copied through unchanged. Every public entry point runs the same chunk
 * loop, or hands off to EncryptData or DecryptData, and each chunk ends in the private helpers,
 * which rebuild the key from sCustomKey on each call. The block size and the key are static and
 * shared by the whole process, so decryption must run with the same NoEncryptBlockSize, sCustomKey
 * and nEncryptLength that were used to encrypt. Errors during the work come back as false, but a
 * destination file that cannot be created rethrows.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Nova.SampleFrameWork.Utilities.DataFileKeyCodec
{
    public class TextCodecUtils
    {
        /// <summary>
        ///Block Size
        /// </summary>
        private static int _noEncryptBlockSize = 1024;

        /// <summary>
        /// Byte length of one encrypted chunk. RC2 has an 8-byte block and the default PKCS7
        /// padding adds a full 8-byte block to input whose length is a multiple of 8, so a
        /// 1024-byte plain chunk becomes 1032 bytes. Decryption walks its input in steps of this
        /// size.
        /// </summary>
        private static int _encryptBlockSize = 1024 + 8;

        /// <summary>
        ///Get or Set No Encrypt Block Size.
        /// </summary>
        public static int NoEncryptBlockSize
        {
            set
            {
                _noEncryptBlockSize = value;
                // Keeps the two sizes in step. The +8 equals the real ciphertext growth only when
                // the plain size is a multiple of 8, and changing the value between encrypting and
                // decrypting splits the ciphertext at the wrong boundaries.
                _encryptBlockSize = _noEncryptBlockSize + 8;
            }

            get { return _noEncryptBlockSize; }
        }

        /// <summary>
        /// Key text read by both private helpers on every call. Its Encoding.Default bytes fill at
        /// most the first 16 key bytes, and any longer text is cut off.
        /// </summary>
        private static String _strKey = "";

        public static String sCustomKey
        {
            set
            {
                _strKey = value;
            }

            get
            {
                return _strKey;
            }
        }

        //Encrypt File
        public static bool EncryptFile(String sSorFilePath, String sDesFilePath, int nEncryptLength)
        {
            //如果源文件不存在，则返回错误
            if (!File.Exists(sSorFilePath))
            {
                return false;
            }

            //如果源文件路径与目标文件路径相同，则返回错误
            if (sSorFilePath == sDesFilePath)
            {
                // Only exact string equality is checked. The destination is opened with
                // FileMode.Create, so it must not be the file being read.
                return false;
            }

            FileStream fSor = new FileStream(sSorFilePath, FileMode.Open, FileAccess.Read);
            FileStream fDes;

            // If the destination cannot be created, the source stream is closed and the exception
            // is rethrown, so this case throws instead of returning false.
            try
            {
                fDes = new FileStream(sDesFilePath, FileMode.Create, FileAccess.Write);
            }
            catch
            {
                fSor.Close();
                throw;
            }

            // Trace for a 2500-byte file with nEncryptLength 1500: nSize is 1500 and
            // nNoEncryptSize is 1000. The loop turns 1024 bytes into 1032 and 476 bytes into 480,
            // then copies the last 1000 bytes as they are, giving 2512 bytes. With 0, the whole
            // file is encrypted: 1024+1024+452 plain bytes become 1032+1032+456.
            try
            {
                //加密区域大小定位-如果等于0，则需要加密的数据块大小等于源文件大小
                int nSize = nEncryptLength <= 0 ? (int)fSor.Length : nEncryptLength;

                //对nSize进行取合法大小-合法的nSize值为小于源文件大小的值
                nSize = Math.Min((int)fSor.Length, nSize);

                //需要加密的数据块大小
                int nEnctryptSize = nSize;

                //不需要加密的数据块大小
                int nNoEncryptSize = (int)fSor.Length - nSize;

                // One buffer is reused for every chunk. The shorter last chunk passes its own
                // length, so stale bytes left from an earlier chunk are not encrypted.
                byte[] bySorData = new byte[_noEncryptBlockSize];
                // Sized exactly to the plain tail, and zero-length when the whole input is
                // encrypted.
                byte[] byDesData = new byte[nNoEncryptSize];

                while (nEnctryptSize > 0)
                {
                    // Each chunk is a standalone RC2 message with its own padding, so it can later
                    // be decrypted on its own once its ciphertext length is known.
                    if (nEnctryptSize > _noEncryptBlockSize)
                    {
                        fSor.Read(bySorData, 0, _noEncryptBlockSize);
                        byte[] byData = EncryptData(bySorData, _noEncryptBlockSize);
                        fDes.Write(byData, 0, byData.Length);

                        nEnctryptSize -= _noEncryptBlockSize;
                    }
                    else
                    {
                        fSor.Read(bySorData, 0, nEnctryptSize);
                        byte[] byData = EncryptData(bySorData, nEnctryptSize);
                        fDes.Write(byData, 0, byData.Length);

                        nEnctryptSize = 0;
                    }
                }

                // The output is the encrypted chunks followed directly by the untouched tail.
                if (nNoEncryptSize > 0)
                {
                    fSor.Read(byDesData, 0, nNoEncryptSize);
                    fDes.Write(byDesData, 0, byDesData.Length);
                }

                fSor.Close();
                fDes.Close();
            }
            catch (Exception ex)
            {
                // On any error both streams are closed and false is returned, and whatever was
                // already written stays in the destination file.
                fSor.Close();
                fDes.Close();
                return false;
            }

            return true;
        }

        //Encrypt Data
        public static bool EncryptData(byte[] SorData, out byte[] DesData, int nEncryptLength)
        {
            // Null or empty input yields false with DesData null, so an empty source file also
            // fails in EncryptFiletoData.
            if ((SorData == null) || (SorData.Length == 0))
            {
                DesData = null;
                return false;
            }

            // Same chunk loop as EncryptFile, but over memory, with the result collected from
            // fDes.
            MemoryStream fSor = new MemoryStream(SorData);
            MemoryStream fDes = new MemoryStream();

            try
            {
                //加密区域大小定位-如果等于0，则需要加密的数据块大小等于源数据大小
                int nSize = nEncryptLength <= 0 ? (int)fSor.Length : nEncryptLength;

                //对nSize进行取合法大小-合法的nSize值为小于源数据大小的值
                nSize = Math.Min((int)fSor.Length, nSize);

                //需要加密的数据块大小
                int nEnctryptSize = nSize;

                //不需要加密的数据块大小
                int nNoEncryptSize = SorData.Length - nSize;

                byte[] bySorData = new byte[_noEncryptBlockSize];
                byte[] byDesData = new byte[nNoEncryptSize];

                //分块加密
                while (nEnctryptSize > 0)
                {
                    if (nEnctryptSize > _noEncryptBlockSize)
                    {
                        fSor.Read(bySorData, 0, _noEncryptBlockSize);
                        byte[] byData = EncryptData(bySorData, _noEncryptBlockSize);
                        fDes.Write(byData, 0, byData.Length);

                        nEnctryptSize -= _noEncryptBlockSize;
                    }
                    else
                    {
                        fSor.Read(bySorData, 0, nEnctryptSize);
                        byte[] byData = EncryptData(bySorData, nEnctryptSize);
                        fDes.Write(byData, 0, byData.Length);

                        nEnctryptSize = 0;
                    }
                }

                //如果存在分块加密剩余比特段
                if (nNoEncryptSize > 0)
                {
                    fSor.Read(byDesData, 0, nNoEncryptSize);
                    fDes.Write(byDesData, 0, byDesData.Length);
                }

                fSor.Close();
                DesData = fDes.ToArray();
                fDes.Close();
            }
            catch (Exception ex)
            {
                fSor.Close();
                fDes.Close();
                DesData = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Encryption happens in memory first, so the destination file is created only after it has
        /// succeeded.
        /// </summary>
        public static bool EncryptDatatoFile(byte[] SorData, String sDesFilePath, int nEncryptLength)
        {
            byte[] data;

            if (EncryptData(SorData, out data, nEncryptLength))
            {
                FileStream fDes = null;

                try
                {
                    fDes = new FileStream(sDesFilePath, FileMode.Create, FileAccess.Write);
                    fDes.Write(data, 0, data.Length);
                    fDes.Close();
                }
                catch (Exception ex)
                {
                    // A failed write closes and deletes the partial file, so failure leaves no
                    // destination behind.
                    if (fDes != null)
                    {
                        fDes.Close();
                    }

                    if (File.Exists(sDesFilePath))
                    {
                        File.Delete(sDesFilePath);
                    }

                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the whole file into one array sized from its length, then delegates to
        /// EncryptData. An I/O exception returns false with DesData still null.
        /// </summary>
        public static bool EncryptFiletoData(String sSorFilePath, out byte[] DesData, int nEncryptLength)
        {
            FileStream fSor = null;
            DesData = null;

            try
            {
                fSor = new FileStream(sSorFilePath, FileMode.Open, FileAccess.Read);
                byte[] data = new byte[fSor.Length];
                fSor.Read(data, 0, data.Length);
                fSor.Close();

                if (EncryptData(data, out DesData, nEncryptLength))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (fSor != null)
                {
                    fSor.Close();
                }

                return false;
            }

            // Reached when EncryptData returned false, for example because the file is empty.
            return false;
        }

        //Decrypt File
        public static bool DecryptFile(String sSorFilePath, String sDesFilePath, int nEncryptLength)
        {
            //如果源文件不存在，则返回错误
            if (!File.Exists(sSorFilePath))
            {
                return false;
            }

            //如果源文件路径与目标文件路径相同，则返回错误
            if (sSorFilePath == sDesFilePath)
            {
                return false;
            }

            FileStream fSor = new FileStream(sSorFilePath, FileMode.Open, FileAccess.Read);
            FileStream fDes;

            try
            {
                fDes = new FileStream(sDesFilePath, FileMode.Create, FileAccess.Write);
            }
            catch
            {
                fSor.Close();
                throw;
            }

            // nEncryptLength is the plain byte count given at encryption. GetEncryptSize turns it
            // into ciphertext bytes: 1500 becomes 1512, so the first 1512 bytes are decrypted as
            // chunks of 1032 and 480 and the rest is copied as is. A value of 0 or less treats the
            // whole input as ciphertext.
            try
            {
                //根据解密区域大小，计算加密区域大小
                if (nEncryptLength > 0)
                {
                    nEncryptLength = GetEncryptSize(nEncryptLength);
                }

                //解密区域大小定位-如果等于0，则需要解密的数据块大小等于源文件大小
                int nSize = nEncryptLength <= 0 ? (int)fSor.Length : nEncryptLength;

                //对nSize进行取合法大小-合法的nSize值为小于源文件大小的值
                nSize = Math.Min(nSize, (int)fSor.Length);

                //需要解密的数据块大小
                int nDecryptSize = nSize;

                //不需要解密的数据块大小
                int nNoDecryptSize = (int)fSor.Length - nSize;

                byte[] bySorData = new byte[_encryptBlockSize];
                byte[] byDesData = new byte[nNoDecryptSize];

                //分块解密
                while (nDecryptSize > 0)
                {
                    // Steps of _encryptBlockSize mirror the encryption chunks. The boundaries line
                    // up only if the block size matches the one used when encrypting.
                    if (nDecryptSize > _encryptBlockSize)
                    {
                        fSor.Read(bySorData, 0, _encryptBlockSize);
                        byte[] byData = DecryptData(bySorData, _encryptBlockSize);
                        fDes.Write(byData, 0, byData.Length);

                        nDecryptSize -= _encryptBlockSize;
                    }
                    else
                    {
                        fSor.Read(bySorData, 0, nDecryptSize);
                        byte[] byData = DecryptData(bySorData, nDecryptSize);
                        fDes.Write(byData, 0, byData.Length);

                        nDecryptSize = 0;
                    }
                }

                //如果存在分块解密剩余比特段
                if (nNoDecryptSize > 0)
                {
                    fSor.Read(byDesData, 0, nNoDecryptSize);
                    fDes.Write(byDesData, 0, byDesData.Length);
                }

                fSor.Close();
                fDes.Close();
            }
            catch (Exception ex)
            {
                fSor.Close();
                fDes.Close();
                return false;
            }

            return true;
        }

        //Decrypt Data
        public static bool DecryptData(byte[] SorData, out byte[] DesData, int nEncryptLength)
        {
            // Setting the output first means every false return leaves DesData null.
            DesData = null;

            if ((SorData == null) || (SorData.Length == 0))
            {
                return false;
            }

            MemoryStream fSor = new MemoryStream(SorData);
            MemoryStream fDes = new MemoryStream();

            try
            {
                //根据解密区域大小，计算加密区域大小
                if (nEncryptLength > 0)
                {
                    // Same conversion from a plain length to an encrypted length as in
                    // DecryptFile.
                    nEncryptLength = GetEncryptSize(nEncryptLength);
                }

                //解密区域大小定位-如果等于0，则需要解密的数据块大小等于源数据大小
                int nSize = nEncryptLength <= 0 ? (int)fSor.Length : nEncryptLength;

                //对nSize进行取合法大小-合法的nSize值为小于源数据大小的值
                nSize = Math.Min(nSize, (int)fSor.Length);

                //需要解密的数据块大小
                int nDecryptSize = nSize;

                //不需要解密的数据块大小
                int nNoDecryptSize = (int)fSor.Length - nSize;

                byte[] bySorData = new byte[_encryptBlockSize];
                byte[] byDesData = new byte[nNoDecryptSize];

                //分块解密
                while (nDecryptSize > 0)
                {
                    if (nDecryptSize > _encryptBlockSize)
                    {
                        fSor.Read(bySorData, 0, _encryptBlockSize);
                        byte[] byData = DecryptData(bySorData, _encryptBlockSize);
                        fDes.Write(byData, 0, byData.Length);

                        nDecryptSize -= _encryptBlockSize;
                    }
                    else
                    {
                        fSor.Read(bySorData, 0, nDecryptSize);
                        byte[] byData = DecryptData(bySorData, nDecryptSize);
                        fDes.Write(byData, 0, byData.Length);

                        nDecryptSize = 0;
                    }
                }

                //如果存在分块解密剩余比特段
                if (nNoDecryptSize > 0)
                {
                    fSor.Read(byDesData, 0, nNoDecryptSize);
                    fDes.Write(byDesData, 0, byDesData.Length);
                }

                fSor.Close();
                DesData = fDes.ToArray();
                fDes.Close();
            }
            catch (Exception ex)
            {
                fSor.Close();
                fDes.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike EncryptDatatoFile, this creates the file before decrypting, so both a false
        /// result and an exception close the file and delete it.
        /// </summary>
        public static bool DecryptDatatoFile(byte[] SorData, String sDesFilePath, int nEncryptLength)
        {
            FileStream fDes = null;

            try
            {
                fDes = new FileStream(sDesFilePath, FileMode.Create, FileAccess.Write);
                byte[] data;

                // DecryptData catches its own errors, including padding failures, and reports them
                // as false, which leads to the deletion below.
                if (DecryptData(SorData, out data, nEncryptLength))
                {
                    fDes.Write(data, 0, data.Length);
                    fDes.Close();
                    return true;
                }

                fDes.Close();
                File.Delete(sDesFilePath);
            }
            catch (Exception ex)
            {
                if (fDes != null)
                {
                    fDes.Close();
                }

                if (File.Exists(sDesFilePath))
                {
                    File.Delete(sDesFilePath);
                }
            }

            return false;
        }

        /// <summary>
        /// Mirrors EncryptFiletoData: the whole file is read into memory and passed to DecryptData,
        /// and an exception returns false with DesData null.
        /// </summary>
        public static bool DecryptFiletoData(String sSorFilePath, out byte[] DesData, int nEncryptLength)
        {
            FileStream fSor = null;
            DesData = null;

            try
            {
                fSor = new FileStream(sSorFilePath, FileMode.Open, FileAccess.Read);
                byte[] data = new byte[fSor.Length];
                fSor.Read(data, 0, data.Length);
                fSor.Close();

                if (DecryptData(data, out DesData, nEncryptLength))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (fSor != null)
                {
                    fSor.Close();
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Builds a new RC2 encryptor on each call, using CBC mode and PKCS7 padding (the
        /// SymmetricAlgorithm defaults) with the same key and IV for every chunk. The output length
        /// is nLength rounded up to the next multiple of 8, or plus 8 if it already is one: 476
        /// gives 480 and 1024 gives 1032.
        /// </summary>
        private static byte[] EncryptData(byte[] pData, int nLength)
        {
            byte[] Key = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            // Encoding.Default depends on the runtime and machine, so a key with non-ASCII
            // characters gives the same bytes only where the default encoding matches.
            byte[] byUserKey = Encoding.Default.GetBytes(_strKey);

            // Copies at most 16 bytes. Key positions past the length of the text keep their
            // initial values.
            int nLen = Math.Min(Key.Length, byUserKey.Length);

            for (int i = 0; i < nLen; i++)
            {
                Key[i] = byUserKey[i];
            }

            RC2CryptoServiceProvider rc2CSP = new RC2CryptoServiceProvider();
            ICryptoTransform cryptoTransform = rc2CSP.CreateEncryptor(Key, IV);

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream encStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
            encStream.Write(pData, 0, nLength);
            // FlushFinalBlock writes the padding block, so the memory stream must be read after it
            // to get the full ciphertext.
            encStream.FlushFinalBlock();
            byte[] encryptedBytes = memoryStream.ToArray();
            encStream.Dispose();
            memoryStream.Dispose();

            return encryptedBytes;
        }

        /// <summary>
        /// Mirrors the encryptor, and FlushFinalBlock strips the padding here. A different key or a
        /// wrong chunk boundary normally makes that step throw CryptographicException, which the
        /// public callers catch and report as false.
        /// </summary>
        private static byte[] DecryptData(byte[] pData, int nLength)
        {
            byte[] Key = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            byte[] byUserKey = Encoding.Default.GetBytes(_strKey);

            int nLen = Math.Min(Key.Length, byUserKey.Length);

            for (int i = 0; i < nLen; i++)
            {
                Key[i] = byUserKey[i];
            }

            RC2CryptoServiceProvider rc2CSP = new RC2CryptoServiceProvider();
            ICryptoTransform cryptoTransform = rc2CSP.CreateDecryptor(Key, IV);

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream encStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
            encStream.Write(pData, 0, nLength);
            encStream.FlushFinalBlock();
            byte[] decryptedBytes = memoryStream.ToArray();
            encStream.Dispose();
            memoryStream.Dispose();

            return decryptedBytes;
        }

        /// <summary>
        /// Converts a plain length into the length it has after chunked encryption. Trace for 1500
        /// with 1024-byte blocks: one full chunk and 476 left over; encrypting 476 bytes gives 480,
        /// so the result is 1032 + 480 = 1512. For 2048 the result is 2 × 1032 = 2064, with no
        /// extra block.
        /// </summary>
        private static int GetEncryptSize(int nDataSize)
        {
            //完整数据块的个数
            int nTempSize = nDataSize / _noEncryptBlockSize;
            //余下的不足一个数据块大小的Data的实际大小
            int nLeftSize = nDataSize - nTempSize * _noEncryptBlockSize;
            byte[] pData = new byte[nLeftSize];
            // The leftover's encrypted length is found by actually encrypting a dummy buffer of
            // that size, and only its length is used. When nLeftSize is 0 the 8-byte result is
            // ignored by the ternary below.
            byte[] byEncryptData = EncryptData(pData, nLeftSize);
            //经过加密后所有数据实际的大小
            //余下为0时不加密，也没有补齐的块
            return (nTempSize * (_noEncryptBlockSize + 8) + (nLeftSize > 0 ? byEncryptData.Length : 0));
        }
    }
}
