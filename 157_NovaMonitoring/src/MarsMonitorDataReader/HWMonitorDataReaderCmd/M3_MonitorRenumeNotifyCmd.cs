/*
 * Command that CmdHandler builds for TransferType.M3_MonitorRenumeNotify.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    internal sealed class M3_MonitorRenumeNotifyCmd : BaseCmd
    {
        public M3_MonitorRenumeNotifyCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
            : base(transferType, param, marsHWMonitorDataReader)
        { }

        #region BaseCmd Members

        /// <summary>
        /// Forwards the stored parameters unchanged to the reader's
        /// M3_MonitorRenumeNotifyCmdExecute, with no checks or work of its own.
        /// </summary>
        public override void Execute()
        {
            _marsHWMonitorDataReader.M3_MonitorRenumeNotifyCmdExecute(_param);
        }

        #endregion
    }
}
