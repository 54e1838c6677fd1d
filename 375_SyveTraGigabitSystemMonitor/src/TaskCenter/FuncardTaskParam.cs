/*
 * Carries what the clock-setting task needs: the proxy to send through and the card's address;
 * SenderAddr and PortAddr matter only when not directly connected.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Monitor.TaskCenter
{
    public class FuncardTaskParam : TaskParamBase
    {
        public ILCTServerBaseProxy ServerProxy { get; set; }
        public bool IsDirectConnectPort { get; set; }
        public String PortName { get; set; }
        public byte SenderAddr { get; set; }
        public byte PortAddr { get; set; }
        public UInt16 FuncCardAddr { get; set; }
    }
}
