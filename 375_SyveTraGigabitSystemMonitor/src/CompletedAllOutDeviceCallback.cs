/*
 * Declares the callbacks for one device's read completing and for a whole batch of device reads
 * completing.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    public delegate void ReadOutDeviceCallback(ReadOutDeviceResult result,object userToken);
    public delegate void CompletedAllOutDeviceCallback(List<CompletedAddOutDeviceArgs> argsList);

}
