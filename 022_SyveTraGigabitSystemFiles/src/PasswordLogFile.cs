/*
 * Keeps login passwords in a file that holds an XML-serialized string dictionary, keyed by
 * password tag and encrypted as a whole with DataFileKeyCodec. CreateDefaultPasswordFile seeds a
 * new file through InitPasswordToFile, and ReadPasswordFromXMLFile decrypts, deserializes and
 * looks one tag up through CheckPassword. SavePasswordToXMLFile decrypts, changes one entry
 * through ReSetPasskword, re-encrypts and rewrites the same file. ReadPasswordFromTxTFile reads a
 * separate plain Base64 text format with no encryption step. Failed file checks, failed decryption
 * or encryption, and missing tags come back as false, while I/O, Base64 and deserialization errors
 * are not caught here and reach the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using Nova.Codec.KeyCodec;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 登录密码储存文件
    /// </summary>
    public class PasswordLogFile
    {
        #region 创建或读取密码文件
        /// <summary>
        /// 如果文件不存在就创建
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="passwordTag">密码标记</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public static bool  CreateDefaultPasswordFile(string filePath,string passwordTag,string password)
        {
            // An existing file is never overwritten: the call returns false and leaves it as it
            // is. A false here can therefore mean either that the file already existed or that
            // seeding failed.
            if (File.Exists(filePath))
            {
                return false;
            }           

            if (!InitPasswordToFile(filePath, passwordTag, password))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从Text文件中读取密码
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="password">输出密码</param>
        /// <returns></returns>
        public static bool ReadPasswordFromTxTFile(string filePath, out string password)
        {
            password = null;
            bool isCheckSucessful = false;
            if (!File.Exists(filePath))
            {
                return false;
            }
            // This handle is opened and closed at once without being used; the content is read by
            // ReadAllText below.
            File.Open(filePath, FileMode.Open,FileAccess.Read,FileShare.ReadWrite).Dispose();

            //解密
            string fileContent = File.ReadAllText(filePath);
            // The whole file is taken as one Base64 string; text that is not valid Base64 makes
            // FromBase64String throw a FormatException, which is not caught here.
            byte[] pwByteArr = Convert.FromBase64String(fileContent);
            // Encoding.Default depends on the runtime and the machine, so the bytes must have been
            // written with that same encoding to decode to the same text.
            password = Encoding.Default.GetString(pwByteArr);

            // An empty file decodes to an empty string, which counts as a failed read even though
            // password is then "" rather than null.
            isCheckSucessful = password.Length > 0 ? true : false;

            return isCheckSucessful;
        }


        /// <summary>
        /// 从XML文件中读取密码
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="passwordTag">密码标记</param>
        /// <param name="password">输出密码</param>
        /// <returns></returns>
        public static bool ReadPasswordFromXMLFile(string filePath, string passwordTag, out string password)
        {
            password = null;
            if (!File.Exists(filePath))
            {
                return false;
            }

            SerializableDictionary<string, string> PasswordDirct = null;          
            
            XmlSerializer m_FieldSerializer = new XmlSerializer(typeof(SerializableDictionary<string, string>));    
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {

                // The whole encrypted file is read into one buffer; its length is cast to int, so
                // the file must stay under 2 GB.
                int length = (int)fs.Length;
                byte[] encryptPassLogFileBytes = new byte[length];
                byte[] decryptPassLogFileBytes = null;
                //读取加密字节数组                    
                fs.Read(encryptPassLogFileBytes, 0, length);
                    
                // 解密                
                if(!DataFileKeyCodec.DecryptData(encryptPassLogFileBytes, ref decryptPassLogFileBytes))
                {
                    return false;
                }

                using (MemoryStream ms = new MemoryStream(decryptPassLogFileBytes))
                {
                    PasswordDirct = new SerializableDictionary<string, string>();
                    PasswordDirct = (SerializableDictionary<string, string>)m_FieldSerializer.Deserialize(ms);
                }

                // When the tag is missing, CheckPassword leaves password at the null set above, so
                // callers see false with a null password.
                if(!CheckPassword(PasswordDirct, passwordTag, ref password))
                {
                    return false;
                }                    
            }

            return true;
        }

        #endregion

        #region  保存密码文件

     /// <summary>
     /// 保存密码到XML文件
     /// </summary>
     /// <param name="filePath">文件路径</param>
     /// <param name="passwordTag">密码类型</param>
     /// <param name="password">密码</param>
     /// <returns></returns>
        public static  bool SavePasswordToXMLFile(string filePath, string passwordTag, string password)
        {
            SerializableDictionary<string, string> PasswordDirct = null;
          
            //存储XML文件
            XmlSerializer xs = new XmlSerializer(typeof(SerializableDictionary<string, string>));
            // One stream stays open for both the read and the rewrite. Because of OpenOrCreate, a
            // missing file starts as an empty buffer that is handed to DecryptData.
            using (FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                int length = (int)fs.Length;
                byte[] encryptPassLogFileBytes = new byte[length];

                byte[] origenData;
                byte[] encryptData = null;

                byte[] decryptPassLogFileBytes = null;

                //读文件
                fs.Read(encryptPassLogFileBytes, 0, length);
                // 解密
                if(!DataFileKeyCodec.DecryptData(encryptPassLogFileBytes, ref decryptPassLogFileBytes))
                {
                    return false;
                }
                using (MemoryStream ms = new MemoryStream(decryptPassLogFileBytes))
                {
                    PasswordDirct = new SerializableDictionary<string, string>();
                    PasswordDirct = (SerializableDictionary<string, string>)xs.Deserialize(ms);

                    //重置密码
                    ReSetPasskword(passwordTag, password, ref PasswordDirct);
                }

                //加密保存
                using (MemoryStream ms = new MemoryStream())
                {
                    //序列化到内存阿
                    xs.Serialize(ms, PasswordDirct);
                    origenData = ms.ToArray();
                }
                // The file is truncated only after encryption succeeds, so a false from
                // EncryptData or DecryptData returns with the old file contents untouched.
                if (!DataFileKeyCodec.EncryptData(origenData, ref encryptData))
                {
                    return false;
                }

                //写加密数据到文件
                fs.Seek(0, SeekOrigin.Begin);
                fs.SetLength(0);
                fs.Write(encryptData, 0, encryptData.Length);
            }

            return true;
        }

     /// <summary>
     /// 重置密码
     /// </summary>
     /// <param name="passwordTag"></param>
     /// <param name="password"></param>
     /// <param name="passwordDirct"></param>
        private static void ReSetPasskword(string passwordTag, string password, ref  SerializableDictionary<string, string> passwordDirct)
        {
            bool isReset = false;
            // The loop only finds out whether the tag is already a key. With the tag "OpenLog"
            // present its value is overwritten; otherwise a new entry is added, so no duplicate
            // key is ever added from here.
            foreach (string item in passwordDirct.Keys)
            {
                if (item == passwordTag)
                {
                    isReset = true;
                }
            }

            if (isReset)
            {
                //覆盖
                passwordDirct[passwordTag] = password;
            }
            else
            {
                //新增
                passwordDirct.Add(passwordTag, password);
            }
        }

        #endregion

        #region 辅助函数。。。

        /// <summary>
        /// 检查密码
        /// </summary>
        /// <param name="passwordDirct">密码集合</param>
        /// <param name="passwordTag">密码栏位</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        private static bool CheckPassword(SerializableDictionary<string, string> passwordDirct, string passwordTag, ref string password)
        {
            // A tag that is not in the dictionary returns false and leaves password as the caller
            // passed it.
            if (passwordDirct.ContainsKey(passwordTag))
            {
                password = passwordDirct[passwordTag];
                return true;
            }
            return false;
        }
    
        private static bool InitPasswordToFile(string filePath,string passwordTag,string password)
        {
            byte[] sourceFileData = null;
            byte[] encryptPassLogFileBytesa = null;

            //创建一个xml存储数据对象

            XmlSerializer s = new XmlSerializer(typeof(SerializableDictionary<string, string>));
            // A new file always starts with entries for the three PasswordLogType tags shown, each
            // with a fixed default value, before the requested tag is applied.
            SerializableDictionary<string, string> log = new SerializableDictionary<string, string>()
            {
                {PasswordLogType.UserParamsEditLog.ToString(),  "666"},
               {PasswordLogType.OperateLog.ToString(), "555"},
               {PasswordLogType.OpenLog.ToString(), "888"},                      
            };

            // If passwordTag names one of the three seeded tags, its default is replaced; any
            // other tag becomes a fourth entry.
            if (!log.ContainsKey(passwordTag))
            {
                log.Add(passwordTag, password);
            }
            else
            {
                log[passwordTag] = password;
            }


            //序列化到内存
            using (MemoryStream ms = new MemoryStream())
            {
                //序列化到内存阿
                s.Serialize(ms, log);
                sourceFileData = ms.ToArray();
            }
            
            if (!DataFileKeyCodec.EncryptData(sourceFileData, ref encryptPassLogFileBytesa))
            {
                return false;
            }

            //存文件
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                int length = encryptPassLogFileBytesa.Length;
                fs.Seek(0, SeekOrigin.Begin);
                fs.SetLength(0);
                fs.Write(encryptPassLogFileBytesa, 0, length);
            }

            return true;
        }

        #endregion
    }
}
