/*
 * Reads a whole script file as text, opening it with FileShare.ReadWrite so a file held open for
 * writing elsewhere can still be read.
 */
using Jint;
using Jint.Parser;
using Jint.Runtime.Interop;
using System.IO;

namespace Nova.SampleFrameWork.JsParser.JsRtPool
{
    public class JsVmPoolHelper
    {
        public static string ReadJsFile(string jsScriptPath)
        {
            using (var sr = new FileStream(jsScriptPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var sr2 = new StreamReader(sr))
                {
                    return sr2.ReadToEnd();
                }
            }
        }
    }
}
