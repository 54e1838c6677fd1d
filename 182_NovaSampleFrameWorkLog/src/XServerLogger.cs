/*
 * Shared logger instance whose entries go to files marked with the XServer module.
 */
namespace Nova.SampleFrameWork.Log
{
    public class XServerLogger : AbstractLogger
    {
        public static XServerLogger Instance = new XServerLogger();
        public XServerLogger() : base("XServer")
        {

        }
    }
}
