/*
 * Command that CmdHandler builds for TransferType.M3_SendSynAdjust, a type whose name differs from
 * this class's.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    internal sealed class M3_WriteSmartLightHWConfigCmd : BaseCmd
    {
        public M3_WriteSmartLightHWConfigCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
            : base(transferType, param, marsHWMonitorDataReader)
        { }

        #region BaseCmd Members

        /// <summary>
        /// Forwards the stored parameters unchanged to the reader's
        /// M3_WriteSmartLightHWConfigCmdExecute and does nothing else.
        /// </summary>
        public override void Execute()
        {
            _marsHWMonitorDataReader.M3_WriteSmartLightHWConfigCmdExecute(_param);
        }

        #endregion
    }
}
