/*
 * Command that CmdHandler builds for TransferType.M3_StopMonitorDataSend.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    internal sealed class M3_StopMonitorDataSendCmd : BaseCmd
    {
        public M3_StopMonitorDataSendCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
            : base(transferType, param, marsHWMonitorDataReader)
        { }

        #region BaseCmd Members

        /// <summary>
        /// Forwards the stored parameters unchanged to the reader's
        /// M3_StopMonitorDataSendCmdExecute, with no checks or work of its own.
        /// </summary>
        public override void Execute()
        {
            _marsHWMonitorDataReader.M3_StopMonitorDataSendCmdExecute(_param);
        }

        #endregion
    }
}
