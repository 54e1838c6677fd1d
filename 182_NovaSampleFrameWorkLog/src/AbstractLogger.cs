/*
 * Base for the module loggers. Each instance builds one SampleLogger for its module name and hands
 * logging and closing to it, with a worker named after the module plus InvokeLog.
 */
using System;

namespace Nova.SampleFrameWork.Log
{
    public abstract class AbstractLogger
    {
        private SampleLogger _sampleLogger = null;

        internal AbstractLogger(string moduleName)
        {
            _sampleLogger = new SampleLogger(moduleName, moduleName + "InvokeLog");
        }

        public void LogException(string tag, Exception error)
        {
            _sampleLogger.LogException(tag, error);
        }

        public void Log(string tag, string msg)
        {
            _sampleLogger.Log(tag, msg);
        }

        public void Close()
        {
            _sampleLogger.Close();
        }
    }
}
