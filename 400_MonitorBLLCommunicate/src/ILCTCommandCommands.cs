/*
 * Incoming commands arrive through the event. Outgoing traffic goes either as a whole Command or
 * as data under a key.
 */
using Nova.Monitoring.Common;
using System;

namespace Monitor.BLL.Communicate
{
    /// <summary>
    /// LCT直接交互
    /// </summary>
    internal interface ILCTCommandCommands
    {
        event EventHandler<CommandEventArgs> OnReceiveCommand;

        void SendCommand(Command command);

        void SendData(string key, object data);
    }
}
