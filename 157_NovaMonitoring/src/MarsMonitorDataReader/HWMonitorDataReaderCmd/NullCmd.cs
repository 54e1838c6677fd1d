/*
 * Fallback command that CmdHandler builds for any transfer type it does not map; Execute is empty,
 * so such commands reach no reader method and leave the reader unchanged.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    internal sealed class NullCmd : BaseCmd
    {
        public NullCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
            : base(transferType, param, marsHWMonitorDataReader)
        { }

        #region BaseCmd Members

        public override void Execute()
        {
        }

        #endregion
    }
}
