/*
 * Event data carrying one text message about coefficient processing; the constructor overwrites
 * the empty-string default, so a null argument is stored as null.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// 传递系数处理进度信息的事件参数
    /// </summary>
    public class CoefUploadProcessingInfoEventArgs : System.EventArgs
    {
        public string InfoMsg
        {
            get { return _infoMsg; }
        }

        private string _infoMsg = string.Empty;

        public CoefUploadProcessingInfoEventArgs(string infoMsg)
        {
            _infoMsg = infoMsg;
        }
    }
}
