/*
 * A plain settable holder for a scan board address, a parameter byte array and three millisecond
 * timings. It has no logic, and every value starts at zero or null until set.
 */
namespace Nova.SILayer.InternalObject
{
    /// <summary>
    /// 点顺序参数结束参数
    /// </summary>
    public class ScanBoardRecordNoSendParams
    {
        private uint _scanBdAddr = 0;

        public uint ScanBdAddr
        {
            get { return _scanBdAddr; }
            set { _scanBdAddr = value; }
        }

        /// <summary>
        /// The setter stores the array reference it is given and makes no copy.
        /// </summary>
        private byte[] _paramsData = null;

        public byte[] ParamsData
        {
            get { return _paramsData; }
            set { _paramsData = value; }
        }

        private int _delayMillisecond = 0;

        public int DelayMillisecond
        {
            get { return _delayMillisecond; }
            set { _delayMillisecond = value; }
        }

        private int _overMillisecond = 0;

        public int OverMillisecond
        {
            get { return _overMillisecond; }
            set { _overMillisecond = value; }
        }

        private int _afterOverMillisecond = 0;

        public int AfterOverMillisecond
        {
            get { return _afterOverMillisecond; }
            set { _afterOverMillisecond = value; }
        }
    }
}
