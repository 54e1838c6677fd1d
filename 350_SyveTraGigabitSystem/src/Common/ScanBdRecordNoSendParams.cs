/*
 * Carries one request: a 32-bit ScanBdAddr, a payload array and a delay in milliseconds. The
 * properties simply wrap private fields, so ParamsData keeps the caller's array itself, and a
 * later change to that array shows up here.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ScanBdRecordNoSendParams
    {
        public uint ScanBdAddr
        {
            get
            {
                return this._scanBdAddr;
            }
            set
            {
                this._scanBdAddr = value;
            }
        }

        public byte[] ParamsData
        {
            get
            {
                return this._paramsData;
            }
            set
            {
                this._paramsData = value;
            }
        }

        public int DelayMillisecond
        {
            get
            {
                return this._delayMillisecond;
            }
            set
            {
                this._delayMillisecond = value;
            }
        }

        private uint _scanBdAddr;

        private byte[] _paramsData;

        private int _delayMillisecond;
    }
}
