/*
 * Lookup contract that maps a CommandCode to its Command handler and a CommandParams type to its
 * typed handler.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Communicate.Commands;
using Nova.Monitoring.Common;
using System;
using Monitor.BLL.BaseService;
using Monitor.BLL.BaseService.SmartBright;

namespace Monitor.BLL.Communicate
{
    internal interface ICommandActionManage
    {
        Action<Nova.Monitoring.Common.Command> GetCommandAction(CommandCode code);

        Action<CommandParams> GetCommandParamsAction(Type type);
    }
}
