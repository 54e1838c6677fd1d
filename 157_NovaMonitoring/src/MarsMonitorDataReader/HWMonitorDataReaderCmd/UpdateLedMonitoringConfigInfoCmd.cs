/*
 * Command that CmdHandler builds for TransferType.UpdateLedMonitoringConfigInfo, the one mapped
 * type without the M3_ prefix.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    internal sealed class UpdateLedMonitoringConfigInfoCmd : BaseCmd
    {
        public UpdateLedMonitoringConfigInfoCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
            : base(transferType, param, marsHWMonitorDataReader)
        { }

        #region BaseCmd Members

        /// <summary>
        /// Forwards the stored parameters unchanged to the reader's
        /// UpdateLedMonitoringConfigInfoCmdExecute, with no checks or work of its own.
        /// </summary>
        public override void Execute()
        {
            _marsHWMonitorDataReader.UpdateLedMonitoringConfigInfoCmdExecute(_param);
        }

        #endregion
    }
}
