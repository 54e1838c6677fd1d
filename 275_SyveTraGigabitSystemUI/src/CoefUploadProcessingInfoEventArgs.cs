using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系数上传过程中处理消息
    /// </summary>
    public class CoefUploadProcessingInfoEventArgs : EventArgs
    {
        private string _infoMsg = string.Empty;

        /// <summary>
        /// 处理信息属性
        /// </summary>
        public string InfoMsg
        {
            get { return _infoMsg; }
        }
        /// <summary>
        /// 初始化<see cref="CoefUploadProcessingInfoEventArgs"/>类的新实例。
        /// </summary>
        /// <param name="infoMsg">处理的信息</param>
        public CoefUploadProcessingInfoEventArgs(string infoMsg)
        {
            // A null argument replaces the empty-string default, so handlers should not assume
            // InfoMsg is non-null.
            _infoMsg = infoMsg;
        }
    }
}
