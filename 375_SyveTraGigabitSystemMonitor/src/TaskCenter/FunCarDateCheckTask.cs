/*
 * Sets a function card's clock to the host's current local time by building one write request and
 * sending it through the proxy carried in the task parameter.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Equipment = Nova.Equipment;

namespace SyveTra.GigabitSystem.Monitor.TaskCenter
{
    public class FunCarDateCheckTask : ExtendTaskBase
    {
        public override bool RunTask(TaskParamBase param, TaskHandle taskRes)
        {
            // Any other parameter type, or null, makes the task report false without sending.
            if (null == param as FuncardTaskParam)
            {
                return false;
            }
            FuncardTaskParam funCarDateCheckTaskPram = param as FuncardTaskParam;
            int OverTime = 2000;

            //发送给发送卡或接收卡的时间为本地时间
            TimeZoneInfo UTC8 = TimeZoneInfo.Local;
            // Clearing cached time zone data makes the conversion below use the system's current
            // time zone rather than one cached earlier.
            TimeZoneInfo.ClearCachedData();
            DateTime time = DateTime.UtcNow.ToLocalTime();
            Nova.Message.Common.PackageRequestWriteData packageRequest = null;
            // A direct connection needs only the port name and the card address cast to byte;
            // otherwise the sender and port addresses route the request.
            if (funCarDateCheckTaskPram.IsDirectConnectPort)
            {
                packageRequest = Equipment.Protocol.TGProtocol.TGProtocolParser.FuncCard_SetTimeOnFuncCard(funCarDateCheckTaskPram.PortName,
                    (byte)funCarDateCheckTaskPram.FuncCardAddr, OverTime, "", false, time, null, null);
                System.Diagnostics.Debug.WriteLine(String.Format("#LD >> FunCarDateCheckTask >> IsDirectConnectPort >> Time:{0}", time.ToString()));
            }
            else
            {
                packageRequest = Equipment.Protocol.TGProtocol.TGProtocolParser.FuncCard_SetTimeOnFuncCard(funCarDateCheckTaskPram.PortName,
                       funCarDateCheckTaskPram.SenderAddr, funCarDateCheckTaskPram.PortAddr,
                       funCarDateCheckTaskPram.FuncCardAddr, OverTime, "", false, time, null, null);
                System.Diagnostics.Debug.WriteLine(String.Format("#LD >> FunCarDateCheckTask >> !IsDirectConnectPort >> Time:{0}", time.ToString()));
            }

            // True only means the request was handed to the proxy; the result of the write is not
            // awaited.
            funCarDateCheckTaskPram.ServerProxy.SendRequestWriteData(packageRequest);
            return true;
        }
    }
}
