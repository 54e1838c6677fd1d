/*
 * Launches an external edge-correction executable and turns its file messages into pause and
 * resume events for subscribers. Each run first writes the style config file, resets the pairing
 * state, starts watching AdjustLine.txt in the config folder, and only then starts the process. On
 * each change the first line of that file is read: the stop message raises the stop event, and the
 * resume message raises the resume event only after a stop. When the process exits, the watcher
 * stops and any stop still pending is resumed, so subscribers are not left paused. StopNewAdjust
 * kills processes by name and stops the watcher.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Subscribers receive a tag naming the source, such as "NewAdjustLines:StopMonitorDataSend".
    /// </summary>
    public delegate void StopMonitorDataSendHandle(string tag);
    public delegate void ResumeMonitorDataSendHandle(string tag);
    public class NewAdjustLines
    {
        /// <summary>
        /// KillProcess finds the running executable by the name on the next line, so that name must
        /// stay equal to this file name without its extension.
        /// </summary>
        private static readonly string NewAdjustEXEPath = Path.Combine(ConstValue.PROGRAM_FATH, "EdgeCorrection", "EdgeCorrection.exe"); 
        private static readonly string NewAdjustProcessName = "EdgeCorrection";
        private static readonly string NewAdjustStartArguments = string.Empty;
        private static readonly string NewAdjustConfigPath = ConstValue.CONFIG_FOLDER;
        private static readonly string NewAdjustConfigName = "AdjustLine.txt";
        private static readonly string NewAdjustStyleConfigPath = Path.Combine(ConstValue.CONFIG_FOLDER, "styleconfig.txt");
        /// <summary>
        /// A single line written to the style file before each launch.
        /// </summary>
        private static readonly string NewAdjustStyleConfigContent = "1";
        /// <summary>
        /// Compared for equality with the whole first line of AdjustLine.txt, so case or extra
        /// spaces make it match neither message.
        /// </summary>
        private static readonly string StopMonitorMsg = "StopMonitorDataSend";
        private static readonly string ResumeMonitorMsg = "ResumeMonitorDataSend";

        private NovaFileSystemWather fileWather;
        /// <summary>
        /// Pairs the notifications: a resume is raised only while this is SendStop and then moves
        /// it to SendResume, so each stop gets at most one resume.
        /// </summary>
        private SendResumeCode _sendCode = SendResumeCode.NoSend;

        public event StopMonitorDataSendHandle OnStopMonitorDataSend;
        public event ResumeMonitorDataSendHandle OnResumeMonitorDataSend;

        /// <summary>
        /// 最原始的构造函数
        /// </summary>
        public NewAdjustLines()
        {
            fileWather = new NovaFileSystemWather(NewAdjustConfigPath, NewAdjustConfigName);
            fileWather.OnChanged += FileWather_OnChanged;
        }

        private void FileWather_OnChanged(string filepath, string name)
        {
            // A failed read yields an empty string and an empty file yields null; neither matches
            // a message, so nothing is raised.
            string msg = ReadFileContent(Path.Combine(NewAdjustConfigPath, NewAdjustConfigName));
            if(msg == StopMonitorMsg)//NewAdjust 开始调节，发送0停止主界面对显示和寄存器回读
            {
               if(OnStopMonitorDataSend != null)
               {
                   OnStopMonitorDataSend("NewAdjustLines:StopMonitorDataSend");
               }
               // Recording the stop lets either a later resume message or the process exit deliver
               // the matching resume.
               _sendCode = SendResumeCode.SendStop;
            }
            else if(msg == ResumeMonitorMsg)
            {               
               // A resume message with no stop before it, or a second one after the first, is
               // ignored.
               if(_sendCode == SendResumeCode.SendStop)
               {
                   if(OnResumeMonitorDataSend != null)
                   {
                       OnResumeMonitorDataSend("NewAdjustLines:ResumeMonitorDataSend");
                   }
                   _sendCode = SendResumeCode.SendResume;
               }
            }
        }

        public void RunNewAdjust()
        {
            // The write result is not checked, so the process starts even if the style file could
            // not be written.
            InitAdjustLinesSytleConfig();

            // Reset before the watcher starts so that a stop left from an earlier run cannot pair
            // with this run's messages.
            _sendCode = SendResumeCode.NoSend;
            // The watcher starts before the process, so messages written early in the process's
            // life are not missed.
            fileWather.Start();
            StartProcess(NewAdjustEXEPath, NewAdjustStartArguments);
        }
        public void StopNewAdjust()
        {
            // Kills every process with this name, including ones not started here; the killed
            // process's exit also runs Ps_Exited.
            KillProcess(NewAdjustProcessName);
            fileWather.Stop();
        }

        private bool InitAdjustLinesSytleConfig()
        {
            return WriteFileContent(NewAdjustStyleConfigPath, NewAdjustStyleConfigContent);
        }


        private bool StartProcess(string runpath, string args)
        {
            Process ps = new Process();
            ps.StartInfo.FileName = runpath;
            ps.StartInfo.Arguments = args;
            // Without this the Exited handler never runs and a pending stop would never be resumed
            // on exit.
            ps.EnableRaisingEvents = true;
            ps.Exited += Ps_Exited;
            if(ps.Start())
            {
                return true;
            }
            return false;
        }

        private void Ps_Exited(object sender, EventArgs e)
        {
            // Runs for any exit, whether the process closed by itself or was killed.
            fileWather.Stop();
            //主动后台发送1恢复主界面对显示和寄存器回读
            if (_sendCode == SendResumeCode.SendStop)
            {
                if (OnResumeMonitorDataSend != null)
                {
                    OnResumeMonitorDataSend("NewAdjustLines:ResumeMonitorDataSend");
                }
                _sendCode = SendResumeCode.SendResume;
            }
        }

        private void KillProcess(string processName)
        {
            Process[] proList = Process.GetProcessesByName(processName);
            // Kill failures are swallowed so that the remaining processes in the list are still
            // handled.
            if (proList != null && proList.Length != 0)
            {
                foreach (Process p in proList)
                {
                    try
                    {
                        p.Kill();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// True when at least one process with that name is running.
        /// </summary>
        private bool IsExistProcess(string processName)
        {
            Process[] proList = Process.GetProcessesByName(processName);
            if (proList == null || proList.Length == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 读取文件内容
        /// </summary>
        /// <param name="fileapath"></param>
        /// <returns></returns>
        private string ReadFileContent(string fileapath)
        {
            string msg = string.Empty;
            try
            {
                // FileShare.ReadWrite lets the read succeed while another process still holds the
                // file open for writing.
                using (FileStream fs = new FileStream(fileapath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    StreamReader sr = new StreamReader(fs, Encoding.UTF8);
                    msg = sr.ReadLine();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ReadFileContent:" + ex.Message + ":" + ex.StackTrace);
            }
            return msg;
        }

        /// <summary>
        /// 写入文件内容
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool WriteFileContent(string filepath, string msg)
        {
            try
            {
                // FileMode.Create creates or truncates the file; a missing folder throws, and the
                // catch returns false.
                using (FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                    // The file ends up holding the text and a line break, preceded by the byte
                    // order mark that Encoding.UTF8 writes.
                    sw.WriteLine(msg);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
                return true;
            }
            catch { return false; }
        }

    }//class  end
}//namespace  end
