/*
 * Returns the folder holding the running process's main executable.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Nova.SampleFrameWork.Utilities
{
    public class WpfUtils
    {
        public static String GetAppStartupPath()
        {
            return System.IO.Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
        }
    }
}
