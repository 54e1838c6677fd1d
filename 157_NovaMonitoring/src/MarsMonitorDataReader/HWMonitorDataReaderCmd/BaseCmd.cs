/*
 * Base for the reader commands: it keeps the transfer type, the parsed parameters and the target
 * MarsHWMonitorDataReader, all set once in the constructor, and leaves Execute to each subclass,
 * which uses those fields to call the matching method on that reader.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
   internal abstract class BaseCmd : Nova.Lct.Framework.Common.Other.ICmd
    {
        #region Members

        protected readonly TransferType _transferType;
        protected readonly TransferParams _param;
        protected readonly MarsHWMonitorDataReader _marsHWMonitorDataReader;

        #endregion

        #region Constructors

        protected BaseCmd(TransferType transferType,
                                TransferParams param,
                                MarsHWMonitorDataReader marsHWMonitorDataReader)
        {
            _transferType = transferType;
            _param = param;
            _marsHWMonitorDataReader = marsHWMonitorDataReader;
        }

        #endregion

        #region ICmd Members

        /// <summary>
        /// Subclasses implement this as a single call into the reader, or as nothing at all.
        /// </summary>
        public abstract void Execute();

        #endregion

    }
}
