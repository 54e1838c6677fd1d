/*
 * Controls and discovers function cards. SetFuntionCardOperate builds a power port control packet
 * with TGProtocolParser and sends it through the proxy. GetFuntionCardInfo asks a
 * FunctionCardFinderAccessor to scan the ports and collects the usable cards reported to its
 * callback. It waits on an empty task that the callback starts as a completion signal.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Monitor.HWAccesser.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Message.Common;
namespace Monitor.HWAccesser
{
    /// <summary>
    /// 功能卡访问类
    /// </summary>
    public class FunctionCardAccesser:BaseAccesser
    {     
        /// <summary>
        /// 构造
        /// </summary>
        public FunctionCardAccesser()
        {
        }

        /// <summary>
        /// 获取亮度传感器
        /// </summary>
        public void GetLightSensor()
        { }

        /// <summary>
        /// 获取温湿度传感器
        /// </summary>
        public void GetTemperatureSensor()
        { }

        /// <summary>
        /// 设置功能卡供电口的开关
        /// </summary>
        /// <param name="location">功能卡位置信息</param>
        /// <param name="powerIndex">供电口的序号</param>
        /// <param name="optype">操作类型</param>
        /// <returns></returns>
        public bool SetFuntionCardOperate(FunctionCardLoction location,int powerIndex ,PowerOperate optype)
        {
            // PowerOff maps to POWER_OFF, and every other PowerOperate value maps to POWER_ON. The
            // power index is cast to byte, so only its low eight bits reach the packet.
            var writedate = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.FuncCard_SetPowerPortCtrl(
               location.Com, location.SenderIndex, location.PortIndex, location.FunctionIndex, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetEthernetVoltageOn"
               , false, (byte)powerIndex, (optype==PowerOperate.PowerOff)?PowerOperateType.POWER_OFF:PowerOperateType.POWER_ON,
               null, null);
            // The returned bool is whatever SendRequestWriteData reports; no reply is awaited
            // here.
            return Proxy.SendRequestWriteData(writedate);
        }

        /// <summary>
        /// 获取功能卡信息
        /// </summary>
        /// <returns></returns>
        public List<Monitor.HWAccesser.Common.FunctionCardLoction> GetFuntionCardInfo()
        {
            List<FunctionCardLoction> reloction = new List<FunctionCardLoction>();
            // Never given work: it only serves as a signal, started by the callback so that
            // task.Wait below returns.
            Task task = new Task(() =>
            {
            });
            object sync = new object();
            // Set under the lock once waiting ends, so the callback stops adding cards to the list
            // that has already been returned.
            bool finished = false;
            // The real proxy is cast with as, so the finder gets null if it is not an
            // ILCTServerBaseProxy.
            FunctionCardFinderAccessor findAccessor = new FunctionCardFinderAccessor(this.Proxy.GetRealProxy() as ILCTServerBaseProxy);
            findAccessor.ReadAllFunctionCardOnPort((FunctionCardLocateInfo location, object token) =>
            {             
                lock (sync)
                {
                if (!finished && location.UseableFunctionCardList != null && location.UseableFunctionCardList.Count > 0)
                {
                    foreach (var funcloaction in location.UseableFunctionCardList)
                    {
                        // Widths narrow here: sender and port indexes become byte, and the card
                        // index becomes ushort.
                        reloction.Add(new Monitor.HWAccesser.Common.FunctionCardLoction()
                        {
                            Com = funcloaction.CommPort,
                            SenderIndex = (byte)funcloaction.SenderIndex,
                            PortIndex = (byte)funcloaction.PortIndex,
                            FunctionIndex = (ushort)funcloaction.FuncCardIndex,
                            IsConnetCom=funcloaction.IsConnectCommPort
                        });
                    }
                }
                }
                task.Start();
            }, null);
            // Waits at most 2000 ms; after a timeout the list is returned as it is, and a callback
            // that comes later adds nothing to it.
            task.Wait(2000);
            lock (sync)
            {
                finished = true;
            }
            return reloction;
        }
    }
}
