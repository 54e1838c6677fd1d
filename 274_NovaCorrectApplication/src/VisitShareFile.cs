/*
 * Connects to a network share and moves correction data between that share and a local folder. The
 * connection settings are static properties, so they apply to the whole process and must be set
 * before IsNormalVisitSharePC is called. IsNormalVisitSharePC passes SharePath, ShareUserName and
 * SharePassword to connectState, which runs the Windows net use command. Read parses a
 * pipe-separated coefficient file into ushort values, ReadLog and WriteData read and write text,
 * and Transport copies a file into a target folder. When Transport fails, it logs the failure
 * through WriteData into the folder given by LocaPath and then rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 访问共享文件类
    /// </summary>
    public class VisitShareFile
    {
        #region 参数

        private static string _shareCabinetName;
        /// <summary>
        /// 共享的箱体名称
        /// </summary>
        public static string ShareCabinetName
        {
            get { return VisitShareFile._shareCabinetName; }
            set { VisitShareFile._shareCabinetName = value; }
        }
        
        private static string _shareUserName;
        /// <summary>
        /// 共享的用户名
        /// </summary>
        public static string ShareUserName
        {
            get { return VisitShareFile._shareUserName; }
            set { VisitShareFile._shareUserName = value; }
        }

        private static string _sharePassword;
        /// <summary>
        /// 密码
        /// </summary>
        public static string SharePassword
        {
            get { return VisitShareFile._sharePassword; }
            set { VisitShareFile._sharePassword = value; }
        }

        private static string _shareIp;
        /// <summary>
        /// 共享的IP
        /// </summary>
        public static string ShareIP
        {
            get { return VisitShareFile._shareIp; }
            set { VisitShareFile._shareIp = value; }
        }

        /// <summary>
        /// The port is only stored. Nothing in this class reads it when building paths or commands.
        /// </summary>
        private static string _sharePort;
        /// <summary>
        /// 共享的端口
        /// </summary>
        public static string SharePort
        {
            get { return VisitShareFile._sharePort; }
            set { VisitShareFile._sharePort = value; }
        }

        /// <summary>
        /// The four share LED bounds default to 0 and are only stored and returned here.
        /// </summary>
        private static int _shareLedStartCol = 0;
        /// <summary>
        /// 共享开始列
        /// </summary>
        public static int ShareLedStartCol
        {
            get { return VisitShareFile._shareLedStartCol; }
            set { VisitShareFile._shareLedStartCol = value; }
        }
        
        private static int _shareLedStartRow = 0;
        /// <summary>
        /// 共享开始行
        /// </summary>
        public static int ShareLedStartRow
        {
            get { return VisitShareFile._shareLedStartRow; }
            set { VisitShareFile._shareLedStartRow = value; }
        }
        
        private static int _shareLedEndCol = 0;
        /// <summary>
        /// 共享结束列
        /// </summary>
        public static int ShareLedEndCol
        {
            get { return VisitShareFile._shareLedEndCol; }
            set { VisitShareFile._shareLedEndCol = value; }
        }
        
        private static int _shareLedEndRow = 0;
        /// <summary>
        /// 共享结束行
        /// </summary>
        public static int ShareLedEndRow
        {
            get { return VisitShareFile._shareLedEndRow; }
            set { VisitShareFile._shareLedEndRow = value; }
        }

        /// <summary>
        /// 共享路径
        /// </summary>
        public static string SharePath
        {
            get
            { 
                // Builds a UNC path from ShareIP. For a host named pc1 the result is
                // \\pc1\Users\Administrator\Documents\NovaCLB-Cabinet\ShareData.
                return Path.Combine(@"\\" + ShareIP, @"Users\Administrator\Documents\NovaCLB-Cabinet\ShareData");
            }
        }

        /// <summary>
        /// 本地存储路径
        /// </summary>
        public static string LocaPath
        {
            get
            {
                // The result ends in a {0} placeholder, so it is a format string. Callers pass it
                // to string.Format with a file name, as Transport does with CommandLogName, to get
                // a file inside the user's Personal folder.
                return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"NovaCLB-Cabinet\ShareData\{0}");
            }
        }
        
        /// <summary>
        /// 共享的文件名字
        /// </summary>
        public static string ShareCoefsName
        {
            get { return "NewCoefs.txt"; }
        }
        
        /// <summary>
        /// 错误文件名称
        /// </summary>
        public static string ShareErrorFileName
        {
            get { return "ErrorMessage"; }
        }
        
        /// <summary>
        /// 通讯日志记录
        /// </summary>
        public static string CommandLogName
        {
            get { return "Communication.txt"; }
        }

        /// <summary>
        /// 校正命令
        /// </summary>
        public static string CommandCabinetName
        {
            get { return "CommandCabinetName.txt"; }
        }

        /// <summary>
        /// 系统时间
        /// </summary>
        public static string SysteDate
        {
            // The value is computed on each read, using local time and a 24-hour clock.
            get { return System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
        }
     
        private static bool _isShareServer=false;
        /// <summary>
        /// 是否启用同步
        /// </summary>
        public static bool IsShareServer
        {
            get { return VisitShareFile._isShareServer; }
            set { VisitShareFile._isShareServer = value; }
        }

        private static int _reversePreWarmTime=0;
        /// <summary>
        /// 反偏预热时间
        /// </summary>
        public static int ReversePreWarmTime
        {
            get { return VisitShareFile._reversePreWarmTime; }
            set { VisitShareFile._reversePreWarmTime = value; }
        }

        #endregion

        /// <summary>
        /// 共享地址是否和不为空字符串
        /// </summary>
        /// <param name="path">共享地址</param>
        /// <param name="userName">共享用户</param>
        /// <param name="passWord">密码；空字符串为共享地址未加密；非空字符串，共享地址加密</param>
        /// <returns></returns>
        public static bool connectState(string path, string userName, string passWord)
        {
            // Returns true only when net use wrote nothing to standard error. Otherwise the error
            // text is thrown and caught locally, as is any failure to start the process. Every
            // failure therefore ends as false, and the caller never sees the message.
            bool Flag = false;
            Process proc = new Process();
            try
            {
                proc.StartInfo.FileName = "net.exe";
                // Builds the arguments use "path" "password" /user:"name". The password is left
                // out entirely when it is null or empty. Each value goes through QuoteArgument so
                // that spaces or quotes stay inside one argument.
                proc.StartInfo.Arguments = "use " + QuoteArgument(path) + (string.IsNullOrEmpty(passWord) ? string.Empty : " " + QuoteArgument(passWord)) + " /user:" + QuoteArgument(userName);
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardInput = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                // Closing standard input means net use cannot wait for typed input.
                proc.StandardInput.Close();
                while (!proc.HasExited)
                {
                    // Waits in one-second steps until the process exits. There is no overall time
                    // limit.
                    proc.WaitForExit(1000);
                }
                // Standard error is read only after the process has exited, so the whole message
                // is collected at once.
                string errormsg = proc.StandardError.ReadToEnd();
                proc.StandardError.Close();
                //是否有合法数据
                if (string.IsNullOrEmpty(errormsg))
                {
                    Flag = true;
                }
                else
                {
                    throw new Exception(errormsg);
                }
            }
            catch (Exception)
            {

                Flag = false;
            }
            finally
            {
                // Close and Dispose run after both success and failure.
                proc.Close();
                proc.Dispose();
            }
            return Flag;
        }

        /// <summary>
        /// 将参数加上引号，作为单个命令行参数传递
        /// </summary>
        /// <param name="value">参数值</param>
        /// <returns></returns>
        private static string QuoteArgument(string value)
        {
            // Null or empty input becomes an empty string, not a pair of quotes, so the argument
            // disappears from the command line. For userName this leaves /user: with nothing after
            // it.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            // Doubles any backslashes that come right before a double quote and then escapes the
            // quote. For example, say "hi" becomes say \"hi\".
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they do not escape the closing quote added next.
            // For example, C:\dir\ becomes "C:\dir\\" after quoting.
            escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// 读取文件（获取文件中的数据）
        /// </summary>
        /// <param name="path">文件完整名称(绝对路径)</param>
        /// <returns></returns>
        public static ushort[] Read(string path)
        {
            using (StreamReader reader = new StreamReader(path, Encoding.Default))
            {
                StringBuilder readData = new StringBuilder();
                string[] arrData;
                List<ushort> unsData = new List<ushort>();
                string str;
                while ((str = reader.ReadLine()) != null)
                {
                    arrData = str.Split('|');
                    for (int i = 0; i < arrData.Length; i++)
                    {
                        // ushort.Parse throws on an empty piece, such as one produced by a
                        // trailing | or a blank line. It also throws on non-numeric text and on
                        // values above 65535. Nothing here catches these exceptions, so they reach
                        // the caller.
                        unsData.Add(ushort.Parse(arrData[i]));
                    }
                }
                if (unsData.Count != 0)
                {
                    return unsData.ToArray();
                }
                else
                {
                    // A file with no lines gives a one-element array holding 0, not an empty
                    // array.
                    return new ushort[1];
                }
            }
        }
     
        /// <summary>
        /// 读取日志
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ReadLog(string path)
        {
            StringBuilder readData = new StringBuilder();
            using (StreamReader reader = new StreamReader(path, Encoding.Default))
            {
                string str;
                while ((str = reader.ReadLine()) != null)
                {
                    // Lines are joined with no separator, so line breaks are lost. For example,
                    // the lines ab and cd give abcd.
                    readData.Append(str);
                }
            }
            return readData.ToString();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="_filePath">文件路径</param>
        /// <param name="_data">写入的数据</param>
        public static void WriteData(string _filePath, string _data, bool _fileModeType = false)
        {
            // A null or empty path does nothing.
            if (!string.IsNullOrEmpty(_filePath))
            {
                try
                {
                    // When _fileModeType is false, an existing file is deleted and recreated,
                    // which replaces its contents. When it is true, the text is appended, and the
                    // file is created if it does not exist.
                    if (!_fileModeType)
                    {
                        if (File.Exists(_filePath))
                        {
                            File.Delete(_filePath);
                        }
                    }

                    using (FileStream fileStream = new FileStream(_filePath, _fileModeType ? FileMode.Append : FileMode.Create))
                    {
                        StreamWriter writer = new StreamWriter(fileStream);
                        // WriteLine adds a line terminator after the data, so each appended entry
                        // starts on a new line.
                        writer.WriteLine(_data);
                        writer.Flush();
                        writer.Close();
                        fileStream.Close();
                    }
                }
                catch
                {

                }

            }
        }
      
        /// <summary>
        /// 路径转移，拷贝到指定文件夹的指定文件名下
        /// </summary>
        /// <param name="src">原始路径及文件名</param>
        /// <param name="dst">目标文件路径</param>
        /// <param name="fileName">目标文件名</param>
        public static void Transport(string src, string dst, string fileName)
        {
            try
            {
                // The source is opened before the target folder is created, so a missing source
                // throws before anything is created.
                using (FileStream fsRead = new FileStream(src, FileMode.Open))
                {
                    if (!Directory.Exists(dst))
                    {
                        Directory.CreateDirectory(dst);
                    }
                    dst = Path.Combine(dst, fileName);
                    // FileMode.Create overwrites any existing target file of the same name.
                    using (FileStream fsWrite = new FileStream(dst, FileMode.Create))
                    {
                        // The buffer is sized to the whole source file, so the copy usually
                        // finishes in one read. An empty source gives a zero-length buffer, the
                        // loop ends at once, and an empty target file is left.
                        byte[] buffer = new byte[fsRead.Length];
                        int len;
                        while ((len = fsRead.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fsWrite.Write(buffer, 0, len);
                        }
                        fsRead.Flush();
                        fsRead.Close();
                        fsWrite.Flush();
                        fsWrite.Close();
                    }
                }
            }
            catch
            {
                string writeData = "Transport 异常 ...;" + VisitShareFile.SysteDate;
                // A failure is logged locally, where the log write itself swallows errors, and is
                // then passed on to the caller.
                VisitShareFile.WriteData(string.Format(VisitShareFile.LocaPath, VisitShareFile.CommandLogName), writeData, true);
                throw;
            }
        }

        /// <summary>
        /// 访问共享网络
        /// </summary>
        /// <returns></returns>
        public static bool IsNormalVisitSharePC()
        {
            bool Flag = false;
            // Returns whatever connectState reports; any connection error has already been turned
            // into false there.
            Flag = VisitShareFile.connectState(VisitShareFile.SharePath, VisitShareFile.ShareUserName, VisitShareFile.SharePassword);
            return Flag;
        }
    }
}
