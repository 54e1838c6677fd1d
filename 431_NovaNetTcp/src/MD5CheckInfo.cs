/*
 * Pairs a checking mode with a byte length for the file MD5 check. The constructor always
 * overwrites both field initializers, and nothing can change them afterwards.
 */
namespace Nova.Net.Tcp
{
    public class MD5CheckInfo
    {
        /// <summary>
        /// 指定的检测方式
        /// </summary>
        public MD5CheckMode CheckMode
        {
            get { return _checkMode; }
        }
        /// <summary>
        /// 验证字段字节长度
        /// </summary>
        public long CheckLength
        {
            get { return _checkLength; }
        }
        //参数
        private MD5CheckMode _checkMode = MD5CheckMode.WholeFile;
        private long _checkLength = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="checkMode">检测方式</param>
        /// <param name="checkLength">检测长度</param>
        public MD5CheckInfo(MD5CheckMode checkMode, long checkLength)
        {
            _checkMode = checkMode;
            _checkLength = checkLength;
        }
    }
}
