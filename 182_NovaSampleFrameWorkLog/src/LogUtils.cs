/*
 * Helpers that read the call stack to name the code that called a logger, plus the folder where
 * log files live.
 */
using System;
using System.Diagnostics;

namespace Nova.SampleFrameWork.Log
{
    public class LogUtils
    {

        public static int GetCallerLineNumber()//当前行号
        {
            // Skipping one frame drops this method. Frame 2 is then two calls further out, so on
            // the path AbstractLogger.Log to SampleLogger.Log it lands on the user's call site.
            // The line is 0 when no symbol information is available.
            StackTrace st = new StackTrace(1, true);
            StackFrame sf = st.GetFrame(2);
            return sf.GetFileLineNumber();
        }

        public static string GetCallerFilePath()
        {
            StackTrace st = new StackTrace(1, true);
            StackFrame sf = st.GetFrame(2);
            System.Reflection.MethodBase mb = sf.GetMethod();
            if (mb.DeclaringType != null)
            {
                // Returns the declaring type's full name rather than a file path.
                return mb.DeclaringType.FullName;
            }
            else
            {
                return "";
            }
        }

        public static string GetCallerMemberName()//当前函数名
        {
            StackTrace st = new StackTrace(1, true);
            StackFrame sf = st.GetFrame(2);
            System.Reflection.MethodBase mb = sf.GetMethod();
            if (mb.Name != null)
            {
                return mb.Name;
            }
            else
            {
                return "";
            }
        }

        public static string GetCallerFilePathAndMemberName()
        {
            return GetCallerFilePath() + "." + GetCallerMemberName();
        }

        public static string GetAppStartupPath()
        {
            string programDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Log folder under the user's local application data, joined with a backslash
            // separator.
            string filePath = programDataFolderPath + "\\TalreRex";
            return filePath;
        }
    }

}
