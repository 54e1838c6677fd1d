/*
 * A standalone chain reader that reads the first 10 bytes of the module data area and then sleeps
 * for a settable time, returning true. It does not examine the reply. The parameterless
 * constructor marks the reader as broadcast and sets a 1000 ms wait. SetSleepTime changes the wait
 * used by later reads, and 0 skips the wait entirely.
 */
using System.Threading;
using Monitor.HWAccesser.Common;
using Nova.Equipment.Protocol.TGProtocol;
using ServerProxy;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 智能模块读取（开放出来 单独允许）
    /// </summary>
    class SmartModelProRead : MonitorItemReaderBase
    {
        public SmartModelProRead()
            :this(1000)
        {
            // Runs after the chained constructors, so only the parameterless form sets
            // IsBroadcast.
            IsBroadcast = true;
        }
        /// <summary>
        /// Its 1000 default is overwritten by every constructor.
        /// </summary>
        private int _sleepMis = 1000;
        public SmartModelProRead(MonitorItemReaderBase nextread, int sleepMis)
            : base(nextread)
        {
            _sleepMis = sleepMis;
        }
        public SmartModelProRead(int sleepmis)
            : this(null, sleepmis)
        {
            _sleepMis = sleepmis;
        }

        /// <summary>
        /// 供外部设置等待时间
        /// </summary>
        /// <param name="time"></param>
        public void SetSleepTime(int time)
        {
            _sleepMis = time;
        }
        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            // A fixed 10-byte read with a 1000 timeout.
            var requestdata = PackageReadPackage(readaddress, AddressMapping.Scanner_AllMonitorModuelDataAddr, 10, 1000);  //专用 监控帧 (just get first 10 bytes)
            var data = ServiceProxyExpansion.ReadDataSynchronize(Proxy, requestdata);

            // Zero skips the sleep. A value of -1 would make Thread.Sleep block without end, and
            // other negative values make it throw.
            if (_sleepMis != 0)
            {
                Thread.Sleep(_sleepMis);
            }
            return true;
        }
    }

    /// <summary>
    /// A configuration type with a single wait value in milliseconds.
    /// </summary>
    public class SmartModelReadConfig
    {
        /// <summary>
        /// 等待时间
        /// </summary>
        public int WaitMillisecond { get; set; }
    }
}
