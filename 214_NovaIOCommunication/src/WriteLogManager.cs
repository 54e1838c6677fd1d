/*
 * Appends each message as a line to a log file under one shared lock, deleting the file first once
 * it reaches a size limit.
 */
using System;
using System.IO;

namespace Nova.IO.Communication
{
    /// <summary>
    /// write log messages to a file
    /// </summary>
    public static class WriteLogManager
    {
        static object _objLock = new object();
        private static readonly string STR_SERVERPATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SyveTra 2012\\MarsServerProvider\\";
        static string _strLogFile = Path.Combine(STR_SERVERPATH, "NoSendCardLog.txt");
        public static string StrLogFile {
            set {
                _strLogFile = value;
            }
            get {
                return _strLogFile;
            }
        }
        /// <summary>
        /// Any exception is caught and ignored, so a failed write loses the message silently.
        /// </summary>
        public static void SaveFile(string msg) {
            try {
                // The lock keeps the size check, delete and append of concurrent callers in this
                // process from interleaving.
                lock(_objLock) {
                    if(File.Exists(_strLogFile)) {
                        FileInfo fi = new FileInfo(_strLogFile);
                        // Length is in bytes, so a file of 100,000,000 bytes or more is deleted
                        // and AppendText starts a new one.
                        if(fi.Length >= 100000000) {  //if over 100M then delete
                            fi.Delete();
                        }
                    }
                    using(StreamWriter writer = File.AppendText(_strLogFile)) {
                        writer.WriteLine(msg);
                        writer.Flush();
                        writer.Close();
                    }
                }
            } catch(Exception) {
            }
        }
    }
}
