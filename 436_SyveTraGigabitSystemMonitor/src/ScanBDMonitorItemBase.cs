using Monitor.HWAccesser.Common;
using ServerProxy;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 接收卡监控项: one item read from one card, with the read's result.
    /// </summary>
    public class ScanBDMonitorItemBase
    {
        public ScanBDMonitorItemBase()
        {
        }

        public ScanBDMonitorItemBase(ScanBDReadTypes monitorType)
        {
            MonitorType = monitorType;
        }

        public ScanBDReadTypes MonitorType { get; set; }

        /// <summary>
        /// 读取的接收卡
        /// </summary>
        public ScanBDReadRegionAddress Address { get; set; }

        public MonitorReadResult Result { get; set; }

        /// <summary>
        /// A verified request is OK; a reply that timed out, or none, Timeout; a request the
        /// proxy refused Abort; any other reply ACKFail.
        /// </summary>
        public void SetResult(RequestResult result)
        {
            if (result.RequestResultVerify())
            {
                Result = MonitorReadResult.OK;
            }
            else if (result == RequestResult.ACK_TimeOut || result == RequestResult.NoComplateEvent)
            {
                Result = MonitorReadResult.Timeout;
            }
            else if (result == RequestResult.SendFail)
            {
                Result = MonitorReadResult.Abort;
            }
            else
            {
                Result = MonitorReadResult.ACKFail;
            }
        }

        /// <summary>
        /// 解析读取的数据包 (by default its bytes, through FormArray)
        /// </summary>
        public virtual bool FromPackage(SdkReadRequestData pack)
        {
            return FormArray(pack.ReadData);
        }

        /// <summary>
        /// 解析读取的数据; an item that parses no bytes returns false.
        /// </summary>
        public virtual bool FormArray(byte[] data)
        {
            return false;
        }
    }
}
