using System;

namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// A step's text while a long operation runs (276's SendScreenParametersProcessor raises it,
    /// the screen page shows InfoMsg on its progress form), as CoefUploadProcessingInfoEventArgs.
    /// </summary>
    public class ProcessingInfoEventArgs : EventArgs
    {
        public ProcessingInfoEventArgs(string infoMsg)
        {
            InfoMsg = infoMsg;
        }

        public string InfoMsg { get; private set; }
    }
}
