/*
 * Bridges the LCT and the monitoring services in both directions. Commands that arrive from the
 * LCT through WCFCommandReceive are logged, looked up by code in CommandActionManager and run.
 * Commands, command parameters and data raised on MonitorCommandSender.Current are sent back out
 * through the same WCFCommandReceive. Constructing a CommandService also starts the pipe host,
 * because WCFCommandReceive opens it in its own constructor. All three collaborators share one log
 * named "SmartBright".
 */
using Log4NetLibrary;
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.Ioc;
using Nova.Monitoring.Common;
using System;

namespace Monitor.BLL.Communicate
{
    public class CommandService
    {
        private ILCTCommandCommands _lctCommandCommands;
        private ICommandConvert _convert;
        private ICommandActionManage _actionManage;
        private ILogService _log;

        public CommandService()
        {
            _log = Ioc.Ioc.Get<LogFactory>().CreateLog("SmartBright");

            _lctCommandCommands = new WCFCommandReceive(_log);
            _convert = Ioc.Ioc.Get<CommandConvert>();
            _actionManage = new CommandActionManager(_log);
            // Removing the handler before adding it keeps this instance subscribed at most once to
            // each event.
            _lctCommandCommands.OnReceiveCommand -= _communicate_OnReceiveCommand;
            _lctCommandCommands.OnReceiveCommand += _communicate_OnReceiveCommand;
            // What the monitoring services send through MonitorCommandSender goes on to the LCT.
            MonitorCommandSender.Current.OnReceiveMonitorCommand -= Current_OnReceiveMonitorCommand;
            MonitorCommandSender.Current.OnReceiveMonitorCommand += Current_OnReceiveMonitorCommand;
            MonitorCommandSender.Current.OnReceiveMonitorCommandParams -= _monitorCommandReceive_OnReceiveMonitorCommandParams;
            MonitorCommandSender.Current.OnReceiveMonitorCommandParams += _monitorCommandReceive_OnReceiveMonitorCommandParams;
            MonitorCommandSender.Current.OnSendData -= Current_OnSendData;
            MonitorCommandSender.Current.OnSendData += Current_OnSendData;
        }
        private void Current_OnSendData(string key, object data)
        {
            _lctCommandCommands.SendData(key, data);
        }

        private void Current_OnReceiveMonitorCommand(object sender, Command e)
        {
            if (e == null)
            {
                return;
            }

            // The null check has to come first because the log line below dereferences e.
            _lctCommandCommands.SendCommand(e);
            _log.Debug("[ToLCT] Code==" + e.Code + " 内容==" + e.CommandText);
        }

        private void _monitorCommandReceive_OnReceiveMonitorCommandParams(object sender, CommandParams e)
        {
            // When the converter gives null, the parameters are dropped without being sent or
            // logged.
            Command command = _convert.ConvertCommand(e);
            if (command == null)
            {
                return;
            }

            _lctCommandCommands.SendCommand(command);
            _log.Debug("[ToLCT] Code==" + command.Code + " 内容==" + command.CommandText);
        }

        private void _communicate_OnReceiveCommand(object sender, CommandEventArgs e)
        {
            if(e == null || e.Command==null)
            {
                return;
            }
            // Every non-null command is logged before dispatch, including commands that have no
            // handler.
            _log.Debug("[R] Code==" + e.Command.Code + " 内容==" + e.Command.CommandText);

            Action<Command> commandAction = _actionManage.GetCommandAction(e.Command.Code);
            if(commandAction != null)
            {
                try
                {
                    // Exceptions from the action are caught and only their message is logged, so
                    // they do not propagate back into the DataEngine event that delivered the
                    // command.
                    commandAction.Invoke(e.Command);
                }
                catch (Exception ex)
                {
                    _log.Error("[CommandActionError] Message==" + ex.Message);
                }              
            }
            else
            {
                _log.Debug("还没有支持的命令类型==" + e.Command.Code + " 内容==" + e.Command.CommandText);
            }
        }
    }
}
