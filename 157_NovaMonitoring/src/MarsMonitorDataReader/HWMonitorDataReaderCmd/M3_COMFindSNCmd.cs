/*
 * Command that CmdHandler builds for TransferType.M3_COMFindSN.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    internal sealed class M3_COMFindSNCmd : BaseCmd
    {
        public M3_COMFindSNCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
            : base(transferType, param, marsHWMonitorDataReader)
        { }

        #region BaseCmd Members

        /// <summary>
        /// Forwards the stored parameters unchanged to the reader's M3_COMFindSNCmdExecute and does
        /// no work of its own.
        /// </summary>
        public override void Execute()
        {
            _marsHWMonitorDataReader.M3_COMFindSNCmdExecute(_param);
        }

        #endregion
    }
}
