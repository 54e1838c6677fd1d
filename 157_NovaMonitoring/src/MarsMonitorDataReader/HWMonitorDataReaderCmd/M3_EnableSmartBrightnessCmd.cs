/*
 * Command that CmdHandler builds for TransferType.M3_EnableSmartBrightness.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    internal sealed class M3_EnableSmartBrightnessCmd : BaseCmd
    {
        public M3_EnableSmartBrightnessCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
            : base(transferType, param, marsHWMonitorDataReader)
        { }

        #region BaseCmd Members

        /// <summary>
        /// Forwards the stored parameters unchanged to the reader's
        /// M3_EnableSmartBrightnessCmdExecute, with no checks or work of its own.
        /// </summary>
        public override void Execute()
        {
            _marsHWMonitorDataReader.M3_EnableSmartBrightnessCmdExecute(_param);
        }

        #endregion
    }
}
