/*
 * Turns a serialized command text into a command object bound to a MarsHWMonitorDataReader and
 * passes it to the inherited OnCmd. OnCmd(string, reader) parses the text with CommandTextParser
 * and reads the transfer type from the resulting parameters. GetCmd then maps that type to one of
 * the M3_ or update command classes, each of which forwards the same parameters to a matching
 * reader method. Types with no mapping get a NullCmd. Instance returns one static handler created
 * when the class is first used.
 */
using Nova.Monitoring.ColudSupport;
using Nova.Monitoring.MarsMonitorDataReader;
using Nova.Lct.Framework.Common.Other;

namespace Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd
{
    #region CmdHandler

    public class CmdHandler : BaseCmdHandler
    {
        /// <summary>
        /// Created once during type initialization and handed out by Instance.
        /// </summary>
        private static CmdHandler _cmdHandler = new CmdHandler();

        internal void OnCmd(string state, MarsHWMonitorDataReader marsHWMonitorDataReader)
        {
            var param = Nova.Monitoring.ColudSupport.CommandTextParser.DeserialCmdTextToParam(state);
            // Both the parsed parameters and the reader go into the command, so its Execute can
            // call back into that reader.
            OnCmd(GetCmd(param.TranType, param, marsHWMonitorDataReader));
        }

        private BaseCmd GetCmd(TransferType transferType,
                               TransferParams param,
                               MarsHWMonitorDataReader marsHWMonitorDataReader)
        {
            // Each case pairs one transfer type with one command class; a transfer type without a
            // case here falls through to NullCmd.
            switch (transferType)
            {
                case TransferType.M3_DataTransferModeCmd:
                    return new M3_UpdateLedScreenConfigInfoCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.UpdateLedMonitoringConfigInfo:
                    return new UpdateLedMonitoringConfigInfoCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_AfterOpenDevice:
                    return new M3_OpenDeviceCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_AfterCloseDevice:
                    return new M3_CloseDeviceCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_SendSynAdjust:
                    return new M3_WriteSmartLightHWConfigCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_MonitorStopNotify:
                    return new M3_MonitorStopNotifyCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_MonitorRenumeNotify:
                    return new M3_MonitorRenumeNotifyCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_StopMonitorDataSend:
                    return new M3_StopMonitorDataSendCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_ResumeMonitorDataSend:
                    return new M3_ResumeMonitorDataSendCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_EnableSmartBrightness:
                    return new M3_EnableSmartBrightnessCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_COMFindSN:
                    return new M3_COMFindSNCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_FirstInitialize:
                    return new M3_FirstInitializeCmd(transferType, param, marsHWMonitorDataReader);
                case TransferType.M3_SystemDemoChange:
                    return new M3_SystemDemoChangeCmd(transferType, param, marsHWMonitorDataReader);
                default:
                    // Unmapped types yield a command whose Execute does nothing, so GetCmd never
                    // returns null.
                    return new NullCmd(transferType, param, marsHWMonitorDataReader);
            }
        }

        public static CmdHandler Instance()
        {
            return _cmdHandler;
        }
    }

    #endregion
}
