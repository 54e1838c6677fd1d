/*
 * Command that CmdHandler builds for TransferType.M3_AfterCloseDevice, whose name differs from
 * this class's.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    internal sealed class M3_CloseDeviceCmd : BaseCmd
    {
        public M3_CloseDeviceCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
            : base(transferType, param, marsHWMonitorDataReader)
        { }

        #region BaseCmd Members

        /// <summary>
        /// Forwards the stored parameters unchanged to the reader's M3_CloseDeviceCmdExecute and
        /// does nothing else.
        /// </summary>
        public override void Execute()
        {
            _marsHWMonitorDataReader.M3_CloseDeviceCmdExecute(_param);
        }

        #endregion
    }
}
