/*
 * Defines a selector for which data to acquire (all, sender or scanner data), and the contract for
 * command handlers that belong to a DataAcquisition owner and each handle one command code.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Monitoring.Common;
using System;
using Nova.Monitoring.Common.ComandCodeHelper;
using Nova.Monitoring.HardwareMonitorInterface;

namespace Nova.Monitoring.MarsDataAcquisition
{
    public enum DataType
    {
        all,
        senderData,
        scannerData
    }

    public interface ICommandHandle
    {
        DataAcquisition FatherDataAcquisition { get; set; }
        CommandCode CommandCode { get; }
        void Execute(Command cmd, Object extendParam);
    }
}
