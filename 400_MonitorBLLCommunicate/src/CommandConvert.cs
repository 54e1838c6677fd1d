/*
 * Turns a received Command into a typed CommandParams object. The constructor takes a table from
 * CommandParamsFactory that maps each code to a factory delegate. ConvertCommand picks the
 * delegate for the command's Code and returns whatever that delegate builds.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Communicate.Commands;
using Nova.Monitoring.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Communicate
{
    class CommandConvert : ICommandConvert
    {
        private Dictionary<CommandCode, CommandParamsFactory.GetCommandParamsDelegate> _typeDic = new Dictionary<CommandCode, CommandParamsFactory.GetCommandParamsDelegate>();

        public CommandConvert()
        {
            _typeDic = CommandParamsFactory.GetTypeConvertDic();
        }

        public CommandParams ConvertCommand(Command command)
        {
            if (command == null)
            {
                return null;
            }
            else
            {
                // A null command and a code absent from the table both give null, so callers must
                // check the result.
                if (_typeDic.ContainsKey(command.Code))
                {
                    CommandParamsFactory.GetCommandParamsDelegate getCommandParams = _typeDic[command.Code];
                    return getCommandParams(command);
                }
                else
                {
                    return null;
                }
            }
        }

        public Command ConvertCommand(CommandParams commandParams)
        {
            return null;
        }
    }
}
