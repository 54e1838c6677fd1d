/*
 * Sends debug text to a log4net logger, or appends timestamped lines to daily text files under the
 * application-data folder. The static constructor loads and watches log4net.config before the
 * first instance or static member is used. Each instance then forwards AddText at Debug level. The
 * three static Write helpers share one pattern and differ only in label and file prefix.
 */
using System;
using System.Diagnostics;
using System.IO;
using Nova.Diagnostics;
using log4net;
using log4net.Core;
using log4net.Repository;
using LogLevel = log4net.Core.Level;

namespace LCTServerProvider
{
    internal class DebugLog4Out : TextDebugSaver
    {
        private readonly ILog _logger;
        /// <summary>
        /// The trailing backslash lets Path.Combine append bare file names. Nothing here creates
        /// this directory. If it is missing, the FileStream constructor throws and the catch drops
        /// the message.
        /// </summary>
        public static readonly string STR_SERVERPATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                                                  + "\\SyveTra 2012\\MarsServerProvider\\";

        public DebugLog4Out(string sOutputFilePath, bool bAppend)
            : base(sOutputFilePath, bAppend)
        {
            this._logger = LogManager.GetLogger(typeof(DebugLog4Out));
        }

        static DebugLog4Out()
        { 
            // RelativeSearchPath is null unless the AppDomain sets one, so the config file is
            // normally read from BaseDirectory. ConfigureAndWatch reapplies the file when it
            // changes.
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(Path.Combine(AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory,"log4net.config")));
        }
        public override void AddText(string sText)
        {
            var temp = _logger;
            if (temp != null)
            {
                temp.Debug(sText);
            }
        }

        public override void InitTextWrite()
        {
            try
            {
                // Exceptions from the base setup are discarded, so a failed output file never
                // reaches the caller.
                base.InitTextWrite();
            }
            catch
            {
            }
        }

        public override  void UnInitTextWrite()
        {
            try
            {
                base.UnInitTextWrite();
            }
            catch
            {
            }
        }

        public static void WriteErrorLog(string msg)
        {
            try
            {
                DateTime dt = DateTime.Now;
                // The yy_MM_dd suffix yields one file per calendar day. FileMode.Append creates
                // that file on first use and appends to it afterwards.
                using (FileStream fs = new FileStream(Path.Combine(STR_SERVERPATH,string.Format(@"LCTSerivce_Error_{0}.txt", dt.ToString("yy_MM_dd"))), FileMode.Append, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    // Each line is label, message, then timestamp. The hh specifier gives a
                    // 12-hour clock with no AM/PM marker.
                    sw.WriteLine("Error" + "    " + msg + "     " + dt.ToString("yyyy-MM-dd hh:mm:ss"));
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch
            { 
            }
        }

        public static void WriteDebugLog(string msg)
        {
            try
            {
                DateTime dt = DateTime.Now;
                // Same daily naming and append behaviour as the error log, with the Debug prefix.
                using (FileStream fs = new FileStream(Path.Combine(STR_SERVERPATH,string.Format(@"LCTSerivce_Debug_{0}.txt", dt.ToString("yy_MM_dd"))), FileMode.Append, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine("Debug" + "    " + msg + "     " + dt.ToString("yyyy-MM-dd hh:mm:ss"));
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch
            {
            }
        }

        public static void WriteInfoLog(string msg)
        {
            try
            {
                DateTime dt = DateTime.Now;
                // Same pattern again with the Info prefix, so each level gets its own daily file.
                using (FileStream fs = new FileStream(Path.Combine(STR_SERVERPATH,string.Format(@"LCTSerivce_Info_{0}.txt", dt.ToString("yy_MM_dd"))), FileMode.Append, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine("Info" + "    " + msg + "     " + dt.ToString("yyyy-MM-dd hh:mm:ss"));
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch
            {
            }
        }
    }
}
