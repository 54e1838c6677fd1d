/*
 * Pairs a serial port name with a file path and a flag saying whether this is the last request; a
 * plain mutable holder whose properties read and write their fields directly.
 */
namespace SyveTra.GigabitSystem.UI.Model
{
    /// <summary>
    /// 文件路径
    /// </summary>
    public class QueueFilePath
    {
        /// <summary>
        /// 串口
        /// </summary>
        private string _commPort = string.Empty;
        /// <summary>
        /// 文件路径
        /// </summary>
        private string _filePath = string.Empty;
        /// <summary>
        /// 是否最后一个请求
        /// </summary>
        private bool _isLastRequest = false;
        /// <summary>
        /// 串口
        /// </summary>
        public string CommPort
        {
            get { return _commPort; }
            set { _commPort = value; }
        }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
        /// <summary>
        /// 是否最后一个请求
        /// </summary>
        public bool IsLastRequest
        {
            get { return _isLastRequest; }
            set { _isLastRequest = value; }
        }

        /// <summary>
        /// Leaves both strings empty rather than null and the flag false.
        /// </summary>
        public QueueFilePath()
        {

        }
        public QueueFilePath(string commPort, string filePath, bool isLastRequest)
        {
            // Stores the arguments as given, so a null argument replaces the empty-string default
            // with null.
            _commPort = commPort;
            _filePath = filePath;
            _isLastRequest = isLastRequest;
        }
    }
}
