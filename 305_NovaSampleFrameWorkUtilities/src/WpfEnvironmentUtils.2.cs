/*
 * Process-level helpers for a WPF app. They find the executable's folder and shut down through
 * either the Application object or Environment.Exit. They also kill processes and run a hidden
 * cmd.exe command, returning its standard output.
 */
using System;
using System.Diagnostics;
using System.Windows;
using Nova.SampleFrameWork.Utilities;

namespace Nova.SampleFrameWork.Utilities
{
    public class WpfEnvironmentUtils
    {
        public static String GetAppStartupPath()
        {
            return System.IO.Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
        }

        public static void ApplicationQuit()
        {
            // Outside a running WPF Application this does nothing.
            if (System.Windows.Application.Current != null)
            {
                System.Windows.Application.Current.Shutdown();
            }
        }

        public static void Exit()
        {
            Environment.Exit(0);
        }

        public static void KillProcess()
        {
            try
            {
                String sPath = Process.GetCurrentProcess().MainModule.FileName;
                String[] sName = sPath.Split('\\');

                // The image name is the text after the last backslash. taskkill /f force-ends
                // every process with that name, this one included. If that fails, Environment.Exit
                // below still runs.
                RunCmd("taskkill /im \"" + sName[sName.Length - 1] + "\" /f ");
            }
            catch (Exception e)
            {
                Controls.MessageBox.NovaMessageBox.Show(e.Message, Controls.MessageBox.NovaMessageBoxImage.Error);
            }
            Environment.Exit(0);
        }

        private static void KillProcess(string processName)
        {
            try
            {
                Process[] myproc = Process.GetProcessesByName(processName);
                foreach (Process item in myproc)
                {
                    // CloseMainWindow returns false when the process has no main window or the
                    // close message could not be sent. Only then is the process killed.
                    if (!item.CloseMainWindow())
                    {
                        item.Kill();
                    }
                }
            }
            catch (Exception e)
            {
                Controls.MessageBox.NovaMessageBox.Show(e.Message, Controls.MessageBox.NovaMessageBoxImage.Error);
            }
        }

        public static string RunCmd(string command)
        {
            //* Create your Process
            Process process = new Process();
            process.StartInfo.FileName = "cmd.exe";
            process.StartInfo.Arguments = "/c " + command;
            //* Set your process options
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            process.Start();
            // Stderr is read asynchronously while stdout is read to the end, so a full error pipe
            // cannot stall the child. No handler is attached here, so error lines are dropped.
            process.BeginErrorReadLine();
            string strReturnStr = process.StandardOutput.ReadToEnd();
            process.Dispose();
            return strReturnStr;
        }
    }
}
