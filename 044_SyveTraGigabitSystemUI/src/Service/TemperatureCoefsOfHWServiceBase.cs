/*
 * Base for services that read and write temperature-correction settings on scan boards through the
 * proxy; subclasses supply how whole coefficient grids are read and written. ReadSwitchData sends
 * a generated package and blocks on an AutoResetEvent until the completion callback has stored the
 * reply in ackResultList under the package's Tag. GetTemperatureCoefsSwitch uses a one-byte
 * TemperatureGlobal read instead. Every write goes through WritePackageToAllCabinetOfPort. It
 * broadcasts a fixed sequence of commands to each distinct sender and checks that the first scan
 * board is free before the sequence and after each command. It stops at the first failure.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Extensions;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.GigabitSystem.UI.Service;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Threading;
using Log = Nova.Lct.Framework.Common.Log;
using Newtonsoft.Json;
using SyveTra.GigabitSystem;
using Correction.Service.Model;

namespace SyveTra.GigabitSystem.UI.Service
{
    /// <summary>
    /// 温度校正服务抽象类
    /// </summary>
    public abstract class TemperatureCoefsOfHWServiceBase : ITemperatureCoefsOfHWService
    {
        /// <summary>
        /// 北向代理
        /// </summary>
        protected ILCTServerBaseProxy proxy;

        /// <param name="proxy"></param>
        public TemperatureCoefsOfHWServiceBase(ILCTServerBaseProxy proxy)
        {
            this.proxy = proxy;
        }

        /// <summary>
        /// 包生成器
        /// </summary>
        protected PackageGenerator PackageGenerator = new PackageGenerator();

        /// <summary>
        /// 包接受list
        /// </summary>
        protected Dictionary<string, PackageBase> ackResultList = new Dictionary<string, PackageBase>();

        /// <summary>
        /// 读取温度校正开关
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <returns></returns>
        public byte? ReadSwitchData(string selectedPortName, byte senderIndex, byte portIndex, ushort connectIndex)
        {
            byte? val = null;
            // The event starts unsignalled. The completion lambda calls CallBack before Set, so
            // the reply is already in the dictionary when WaitOne returns.
            using(var locker = new AutoResetEvent(false))
            {
                // The begin callback only logs. The completion callback stores the reply through
                // CallBack and then wakes the waiting thread.
                var package = PackageGenerator.GetReadSwitchCmdPackage(selectedPortName, senderIndex, portIndex, connectIndex,
                    (sender, e) => RequestBeginCallback(sender, e), (sender, e) => { CallBack(sender, e); locker.Set(); });
                this.proxy.SendRequestReadData(package);

                // Blocks this thread with no timeout until the completion callback runs.
                locker.WaitOne();
                var ack = ackResultList[package.Tag];
                // Removing the entry keeps the dictionary from growing. It also lets a later reply
                // with the same Tag be added, since Dictionary.Add throws on a duplicate key.
                ackResultList.Remove(package.Tag);

                var pkg = ack as PackageRequestReadData;
                // On success only the first data byte is returned. A failed reply is logged with
                // its serialized content and reported as null.
                if (pkg.IsSuccess())
                {
                    val = pkg.Data[0];
                    ackResultList.Remove(package.Tag);
                }
                else
                {
                    Log.TestLog.LogError($"TemperatureCoefsOfHWServiceBase>>ReadSwitchData>>读取温度校正开关失败：{JsonConvert.SerializeObject(pkg)}");
                    return null;
                }
            }
            return val;
        }

        /// <summary>
        /// 获取温度校正开关
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <param name="LEDDisplayInfo"></param>
        /// <returns></returns>
        public bool GetTemperatureCoefsSwitch(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo)
        {
            // The state is read only from the first scan board in the list.
            LEDDisplayInfo.GetFirstScanBoardInList(out ScanBoardRegionInfo subScreenInfo);
            // Reads one byte at 0x020001F9 from that board. A null reply means the read failed,
            // and it is reported as false.
            var receiveData = TemperatureGlobal.CommonReceiveCommand(this.proxy, selectedPortName,
                            subScreenInfo.SenderIndex, subScreenInfo.PortIndex, subScreenInfo.ConnectIndex,
                            0x020001F9, "GetSwitchStatus", 1);
            if (receiveData == null)
            {
                Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 获取开关状态失败！");
                return false;
            }
            // 81 is the byte WriteSwitch sends for true, so any other value, 80 included, reads as
            // off.
            return receiveData[0] == 81;
        }

        /// <summary>
        /// 读取温度矫正系数
        /// </summary>
        /// <param name="selectedPortName">选中端口</param>
        /// <param name="LEDDisplayInfo">LED屏幕信息</param>
        /// <returns></returns>
        public abstract RectTemperatureCoefs ReadCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo);

        /// <summary>
        /// 下发温度矫正系数
        /// </summary>
        /// <param name="selectedPortName">选中端口</param>
        /// <param name="LEDDisplayInfo">LED屏幕信息</param>
        /// <param name="currentTemperatureCoefs">当前温度系数</param>
        /// <returns></returns>
        public abstract bool WriteTemperatureCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo, RectTemperatureCoefs currentTemperatureCoefs);

        /// <summary>
        /// 写开关
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <param name="LEDDisplayInfo"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool WriteSwitch(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo, bool state)
        {
            LEDDisplayInfo.GetFirstScanBoardInList(out ScanBoardRegionInfo subScreenInfo);
            byte[] command = new byte[1];
            // true writes 81 and false writes 80, the same byte GetTemperatureCoefsSwitch compares
            // against.
            if (state)
            {
                command[0] = 81;
            }
            else
            {
                command[0] = 80;
            }
            // The byte array is wrapped in an object[] because the Switch case casts param[0] to
            // byte[].
            return WritePackageToAllCabinetOfPort(selectedPortName, LEDDisplayInfo, PackageType.Switch, new object[] { command });
        }

        public bool WriteSwitch(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo, byte data)
        {
            // Sends the given byte as the switch value unchanged, without the bool overload's
            // mapping to 81 or 80.
            return WritePackageToAllCabinetOfPort(selectedPortName, LEDDisplayInfo, PackageType.Switch, new object[] { new byte[] { data } });
        }

        /// <summary>
        /// 清除温度校正系数
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <param name="LEDDisplayInfo"></param>
        /// <returns></returns>
        public bool WriteClearCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo)
        {
            // The Clear, SaveToFlash and CoefsErase cases never read param, so passing null is
            // fine for them.
            return WritePackageToAllCabinetOfPort(selectedPortName, LEDDisplayInfo, PackageType.Clear, null);
        }

        /// <summary>
        /// 保存到flash
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <param name="LEDDisplayInfo"></param>
        /// <returns></returns>
        public bool WriteSaveToFlash(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo)
        {
            // Saving is the two-command SaveToFlash sequence, sent once per distinct sender.
            return WritePackageToAllCabinetOfPort(selectedPortName, LEDDisplayInfo, PackageType.SaveToFlash, null);
        }

        /// <summary>
        /// 芯片温度系数擦除
        /// </summary>
        /// <param name="LEDDisplayInfo"></param>
        /// <returns></returns>
        public bool TemperatureCoefsErase(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo)
        {
            return WritePackageToAllCabinetOfPort(selectedPortName, LEDDisplayInfo, PackageType.CoefsErase, null);
        }

        /// <summary>
        /// 带命令的下发温度系数
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <param name="LEDDisplayInfo"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool WriteTemperatureCoefsWithCmd(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo, WriteTemperatureCoefsWithCmdParam param)
        {
            return WritePackageToAllCabinetOfPort(selectedPortName, LEDDisplayInfo, PackageType.WriteTemperatureCoefsWithCmd, new object[] { param });
        }

        /// <summary>
        /// 向全部box下发
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        protected bool WritePackageToAllCabinetOfPort(string selectedPortName, ILEDDisplayInfo lEDDisplayInfo, PackageType type, object[] param)
        {
            // Starts false, so an empty address list returns false. Otherwise it holds the result
            // of the last command sent.
            bool result = false;
            //获取LED屏幕信息
            lEDDisplayInfo.GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddr);
            // Busy polling always targets this first scan board, whichever sender is being
            // written.
            lEDDisplayInfo.GetFirstScanBoardInList(out ScanBoardRegionInfo firstScreenPortAddr);
            // Sender indexes already written. Each command goes to the port and scan-board
            // broadcast addresses of one sender, so one pass per sender reaches all its boards.
            // Entries with senders 0, 0 and 1 produce one sequence for sender 0 and then one for
            // sender 1.
            List<int> sendedBox = new List<int>();

            foreach (var box in screenPortAddr)
            {
                if (sendedBox.Contains(box.SenderIndex))
                    continue;
                // The first board must be reported free before each sender's sequence starts.
                if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                {
                    Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡开始下发轮询失败");
                    return false;
                }
                // Each command is followed by a busy poll. A failed send or poll returns false at
                // once, and senders handled earlier keep the commands they already received.
                switch (type)
                {
                    case PackageType.Switch:
                        // One command at 0x020001F9 carrying the byte array from param[0].
                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD,
                                box.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x020001F9, "SetSwitchStatus",
                                (byte[])param[0]);
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 下发开关状态失败！");
                            return result;
                        }
                        // The next sender is only handled after this poll reports the board free
                        // again.
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡下发开关状态后轮询失败");
                            return false;
                        }
                        break;
                    // Two commands in order: 0x01000008 and then 0x01000006, both with value 5.
                    case PackageType.Clear:
                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        0x01000008, "SetClearOne",
                        new byte[] { 5 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 清除第一步失败！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡清除第一步后轮询失败");
                            return false;
                        }
                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                       SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                       0x01000006, "SetClearTwo",
                       new byte[] { 5 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 清除第二步失败！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡清除第二步后轮询失败");
                            return false;
                        }
                        break;
                    // Two commands in order: 0x010000A8 with value 0, then 0x01000011 with value
                    // 16.
                    case PackageType.SaveToFlash:
                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                         SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         0x010000A8, "SetCuringThermalCoefficient",
                         new byte[] { 0 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 固化热力系数失败！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡固化热力系数后轮询失败");
                            return false;
                        }
                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                         SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         0x01000011, "SetCuringFlagbit",
                         new byte[] { 16 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 固化标识位失败！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡固化标识位后轮询失败");
                            return false;
                        }
                        break;
                    // Six commands in order: 0x01000075 with 5, the coefficient bytes at
                    // 0x2C000000, then 0x3D000032, 0x06000200 and 0x0600034E each with 5, and last
                    // 0x01000075 again with 0.
                    case PackageType.WriteTemperatureCoefs:
                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                           SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                           0x01000075, "SetCoefsUpStart",
                           new byte[] { 5 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 校正系数上传开始下发失败！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡下发系数上传开始后轮询失败");
                            return false;
                        }
                        // The coefficient bytes come from param[1], so callers using this type
                        // must pass at least two elements with a byte[] as the second.
                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                          SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                          0x2C000000, "SetCoefsUp",
                          (byte[])param[1]);
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 系数上传失败！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡系数上传后轮询失败");
                            return false;
                        }

                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                            SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            0x3D000032, "SetFlagbit",
                            new byte[] { 5 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 标志位设置失败！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡标志位设置后轮询失败");
                            return false;
                        }

                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                            SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            0x06000200, "SetFlagbitOne",
                            new byte[] { 5 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 标志位设置失败，兼容箱体工具和Xserver（-）！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡标志位设置后（兼容箱体工具和Xserver（-））轮询失败");
                            return false;
                        }

                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                            SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            0x0600034E, "SetFlagbitTwo",
                            new byte[] { 5 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 标志位设置失败，兼容箱体工具和Xserver（二）！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡标志位设置后（兼容箱体工具和Xserver（二））轮询失败");
                            return false;
                        }

                        // Same address as the opening step, now with value 0; it closes the upload
                        // sequence after the flag commands.
                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                          SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                          0x01000075, "SetCoefsUpEnd",
                          new byte[] { 0 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 校正系数上传结束下发失败！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡下发校正系数上传结束后轮询失败");
                            return false;
                        }
                        break;
                    // A single command at 0x010000A9 with value 0.
                    case PackageType.CoefsErase:
                        result = TemperatureGlobal.CommonSendCommand(this.proxy, selectedPortName, DeviceTypes.SCANBOARD, box.SenderIndex,
                         SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         0x010000A9, "SetCoefsErase",
                         new byte[] { 0 });
                        if (!result)
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 系数擦除失败！");
                            return result;
                        }
                        if (!PollScannerIsFree(firstScreenPortAddr, selectedPortName))
                        {
                            Log.TestLog.LogText($"TemperatureCoefsOfHWServiceBase>>WritePackageToAllCabinetOfPortNew>> 发送卡-网口-接收卡（{firstScreenPortAddr.SenderIndex}-{firstScreenPortAddr.PortIndex}-{firstScreenPortAddr.ConnectIndex}）这张卡系数擦除后轮询失败");
                            return false;
                        }
                        break;
                }
                // The sender is recorded only after its whole sequence succeeded, because any
                // failure has already returned.
                sendedBox.Add(box.SenderIndex);
            }
            return result;
        }

        /// <summary>
        /// 判断下发这张卡轮询是否成功
        /// </summary>
        /// <param name="screenPortAddrInfo"></param>
        /// <param name="commPort"></param>
        /// <returns></returns>
        protected bool PollScannerIsFree(ScanBoardRegionInfo screenPortAddrInfo, string commPort)
        {
            // Delegates to TemperatureGlobal.CheckScannerIsFree with the board's sender, port and
            // connect indexes plus fixed numeric arguments. false means the board was not reported
            // free.
            return TemperatureGlobal.CheckScannerIsFree(this.proxy, commPort, screenPortAddrInfo.SenderIndex, screenPortAddrInfo.PortIndex, screenPortAddrInfo.ConnectIndex, 60000, 100, 500);
        }

        /// <summary>
        /// 请求回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="res"></param>
        protected void CallBack(object sender, CompletePackageRequestEventArgs res)
        {
            // Runs on the completion path. ReadSwitchData's lambda calls it before setting the
            // event, so the waiting thread always finds the stored reply.
            var receiveData = res.Request;
            ackResultList.Add(receiveData.Tag, receiveData);
            Log.TestLog.LogText($"TemperatureCoefsOfHWService>>callBack>>收到包：{JsonConvert.SerializeObject(receiveData)}");
        }

        protected void RequestBeginCallback(object sender, BeginPackageRequestEventArgs e)
        {
            // Only logs the outgoing request; nothing is stored.
            Log.TestLog.LogText($"TemperatureCoefsOfHWService>>requestBeginCallback>>开始发送包：{JsonConvert.SerializeObject(e.Request)}");
        }
    }
}
