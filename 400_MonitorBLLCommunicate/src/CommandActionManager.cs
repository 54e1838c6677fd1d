/*
 * Maps each incoming CommandCode to the handler method that carries it out. The constructor
 * resolves one CommandParamsDispatch from the Ioc container and builds a fixed table of delegates
 * bound to that instance. GetCommandAction is then a plain lookup into that table and returns null
 * for any code the table lacks. The table is built once and never changed afterwards, so
 * supporting another code means adding an entry in GetCommandDistributerDic.
 */
using Log4NetLibrary;
using Monitor.BLL.Common;
using Monitor.BLL.Communicate.Commands;
using Monitor.Ioc;
using Nova.Monitoring.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Communicate
{
    class CommandActionManager : ICommandActionManage
    {
        private ILogService _log;
        /// <summary>
        /// Target of every delegate in the table, so all mapped commands share this single
        /// dispatcher instance.
        /// </summary>
        private CommandParamsDispatch _actionManager;
        private Dictionary<CommandCode, Action<Command>> _commandDistributerDic = new Dictionary<CommandCode, Action<Command>>();

        public CommandActionManager(ILogService log)
        {
            _log = log;
            // This must be resolved before the table is built, because each method group below
            // binds to this instance at the moment it is added.
            _actionManager = Ioc.Ioc.Get<CommandParamsDispatch>();
            _commandDistributerDic = GetCommandDistributerDic();
        }

        private Dictionary<CommandCode, Action<Command>> GetCommandDistributerDic()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so listing a code twice
            // would make the constructor fail.
            Dictionary<CommandCode, Action<Command>> dic = new Dictionary<CommandCode, Action<Command>>();
            dic.Add(CommandCode.RefreshLedScreenConfigInfo, _actionManager.RefreshLedScreenConfigInfoAction);
            dic.Add(CommandCode.ResumeDataAcquisition, _actionManager.ResumeDataAcquisitionAction);
            dic.Add(CommandCode.StopDataAcquisition, _actionManager.StopDataAcquisitionAction);
            dic.Add(CommandCode.SystemDemoChange, _actionManager.SystemDemoChangeAction);
            dic.Add(CommandCode.ViewMonitoringUI, _actionManager.ViewMonitoringUIAction);
            dic.Add(CommandCode.HeartBits, _actionManager.HeartBitsWithLCTAction);
            dic.Add(CommandCode.AsyncDeviceLogin, _actionManager.AsyncDeviceLoginAction);
            dic.Add(CommandCode.AsyncDeviceLogOut, _actionManager.AsyncDeviceLogOutAction);
            dic.Add(CommandCode.LCTExit, _actionManager.LCTExitAction);
            dic.Add(CommandCode.ResumeMonitorDataSend, _actionManager.ResumeMonitorDataSendAction);
            dic.Add(CommandCode.StopMonitorDataSend, _actionManager.StopMonitorDataSendAction);
            dic.Add(CommandCode.SystemUpdate, _actionManager.UpdateSystemAction);
            // The LCT's monitor client (101) turns a screen's smart brightness on and off with "SN|...".
            dic.Add(CommandCode.SetStartSmartBright, _actionManager.StartSmartBrightnessAction);
            dic.Add(CommandCode.SetStopSmartBright, _actionManager.StopSmartBrightnessAction);
            return dic;
        }

        public Action<Command> GetCommandAction(CommandCode code)
        {
            // An unmapped code yields null rather than an exception, and CommandService logs such
            // codes as unsupported.
            if (_commandDistributerDic.ContainsKey(code))
            {
                return _commandDistributerDic[code];
            }
            else
            {
                return null;
            }
        }

        public Action<CommandParams> GetCommandParamsAction(Type type)
        {
            return null;
        }
    }
}
