using Newtonsoft.Json;
using Nova.Monitoring.ColudSupport;
using SyveTra.GigabitSystem.Log;

namespace Nova.Monitoring.Common.ComandCodeHelper
{
    /// <summary>
    /// 数据采集 (written for the build: the tree does not hold this class; 391's ICommandHandle
    /// names it as the owner of the commands). It hands the commands that the controller sends
    /// to the monitor (101's MonitorClient: Command with a CommandCode) to the hardware reader as
    /// the reader's command text (CommandTextParser's JSON), which 157's CmdHandler runs.
    /// Codes that have no reader command are only logged.
    /// </summary>
    public class DataAcquisition
    {
        public DataAcquisition(MarsHWMonitorDataReader reader)
        {
            Reader = reader;
        }

        public MarsHWMonitorDataReader Reader { get; private set; }

        /// <summary>
        /// 执行控制端发来的命令；命令交给读取器时返回true
        /// </summary>
        public bool ExecuteCommand(Command cmd)
        {
            TransferType type;
            string content = cmd.CommandText;
            switch (cmd.Code)
            {
                case CommandCode.BeginMonitor:
                    type = TransferType.M3_FirstInitialize;
                    break;
                case CommandCode.StopDataAcquisition:
                    type = TransferType.M3_MonitorStopNotify;
                    break;
                case CommandCode.ResumeDataAcquisition:
                    type = TransferType.M3_MonitorRenumeNotify;
                    break;
                case CommandCode.StopMonitorDataSend:
                    type = TransferType.M3_StopMonitorDataSend;
                    break;
                case CommandCode.ResumeMonitorDataSend:
                    type = TransferType.M3_ResumeMonitorDataSend;
                    break;
                case CommandCode.SystemDemoChange:
                case CommandCode.SetDemoWorkingModeFromLCT:
                    type = TransferType.M3_SystemDemoChange;
                    break;
                case CommandCode.RefreshLedScreenConfigInfo:
                    type = TransferType.M3_DataTransferModeCmd;
                    break;
                case CommandCode.SetStartSmartBright:
                case CommandCode.SetStopSmartBright:
                    // MonitorClient sends "<screen SN>|Enable" and "<screen SN>|false".
                    type = TransferType.M3_EnableSmartBrightness;
                    break;
                default:
                    SystemLogCtrl.Debug("DataAcquisition: no reader command for " + cmd.Code);
                    return false;
            }
            Reader.ReceiveCmdText(JsonConvert.SerializeObject(new TransferParams { TranType = type, Content = content }));
            return true;
        }
    }
}
