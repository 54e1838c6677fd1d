/*
 * Command that CmdHandler builds for TransferType.M3_ResumeMonitorDataSend.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    internal sealed class M3_ResumeMonitorDataSendCmd : BaseCmd
    {
        public M3_ResumeMonitorDataSendCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
            : base(transferType, param, marsHWMonitorDataReader)
        { }

        #region BaseCmd Members

        /// <summary>
        /// Forwards the stored parameters unchanged to the reader's
        /// M3_ResumeMonitorDataSendCmdExecute, with no checks or work of its own.
        /// </summary>
        public override void Execute()
        {
            _marsHWMonitorDataReader.M3_ResumeMonitorDataSendCmdExecute(_param);
        }

        #endregion
    }
}
