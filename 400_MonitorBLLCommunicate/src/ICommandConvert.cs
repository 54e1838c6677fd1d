/*
 * Two-way conversion between the Command object and a CommandParams object.
 */
using Monitor.BLL.Common;
using Nova.Monitoring.Common;

namespace Monitor.BLL.Communicate
{
    internal interface ICommandConvert
    {
        Command ConvertCommand(CommandParams commandParams);

        CommandParams ConvertCommand(Command command);
    }
}
