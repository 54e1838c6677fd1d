/*
 * Pairs scan-parameter bytes with the register address they are written to and a delay in
 * milliseconds. The class only stores these values.
 */
namespace Nova.DMLayer.Common.ScanBoard
{
    public class ScanParamRegisterSendCmd
    {
        public byte[] ScanParamDataBytes
        {
            get;
            set;
        }

        public ScanBoardRegisterAddress Address
        {
            get;
            set;
        }

        /// <summary>
        /// 毫秒
        /// </summary>
        public int DelayTimeMilllSecond
        {
            get;
            set;
        }
    }
}
