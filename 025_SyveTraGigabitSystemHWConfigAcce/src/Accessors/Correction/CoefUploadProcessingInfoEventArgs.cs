/*
 * Event data carrying one text message, set by the constructor and read-only after that.
 */
using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CoefUploadProcessingInfoEventArgs : EventArgs
    {
        public string InfoMsg
        {
            get { return _infoMsg; }
        }

        private string _infoMsg = string.Empty;

        /// <summary>
        /// A null infoMsg is stored as given, because nothing substitutes the field's initializer.
        /// </summary>
        public CoefUploadProcessingInfoEventArgs(string infoMsg)
        {
            _infoMsg = infoMsg;
        }
    }
}
