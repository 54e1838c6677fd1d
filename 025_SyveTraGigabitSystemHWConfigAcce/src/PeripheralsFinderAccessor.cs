/*
 * Finds light sensors and control keys reachable through the system-controller serial ports and
 * reports them through a callback. Each public entry point takes a snapshot of the matching ports
 * from the proxy's equipment table under its lock. It then starts a chain of asynchronous requests
 * in which every completion handler advances cursor fields on one ReadPeripheralParams object and
 * sends the next request. The full scan reads each port's first sender serial number and the lux
 * value of each sender, then probes every sender, port and function card for four sensor slots;
 * the targeted path reads only given locations. When a chain ends, the collected list goes to the
 * callback on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using System.Threading;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 光照传感器和控制键访问对象
    /// </summary>
    public class PeripheralsFinderAccessor
    {
        /// <summary>
        /// Proxy used for every request and for the equipment table and its lock; all chained steps
        /// read it through this field, so replacing it mid-scan sends the later requests through
        /// the new proxy.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// 光照传感器和控制键访问对象
        /// </summary>
        /// <param name="serverProxy">连接对象</param>
        public PeripheralsFinderAccessor(ILCTServerBaseProxy serverProxy)
        {
            // Stored as given; a null proxy fails at the first lock in any entry point.
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// 读取发送卡或功能卡的外设位置信息并搜索
        /// </summary>
        /// <param name="callback">读取完成的回调函数</param>
        /// <param name="userToken">用户自定义对象</param>
        public void ReadAllPeripheralsOnSenderOrPortFuncCard(ReadPeripheralsCallback callback, object userToken)
        {
            // Each call gets its own parameter object, which carries the whole scan state;
            // IsReadAllFunc stays true by default, so this path probes function cards as well as
            // senders.
            ReadPeripheralParams param = new ReadPeripheralParams();
            param.Callback = callback;
            param.userToken = userToken;

            // Only ModuleID and EquipTypeCount are copied into a fresh EquipmentInfo, so the scan
            // works on a snapshot and does not hold the lock while requests are pending.
            lock (_serverProxy.EquimentObject) //读取时锁住，以防止设备表被修改
            {
                foreach (KeyValuePair<string, EquipmentInfo> com in _serverProxy.EquipmentTable)
                {
                    if (CustomTransform.IsSystemController((int)com.Value.ModuleID))
                    {
                        EquipmentInfo tempInfo = new EquipmentInfo();
                        tempInfo.ModuleID = com.Value.ModuleID;
                        tempInfo.EquipTypeCount = com.Value.EquipTypeCount;
                        // FirstSenderSN starts empty and is filled only when the serial number
                        // read for this port succeeds.
                        param.AllComDictionay.Add(com.Key, new OneSerialPortInfo() { EqInfo = tempInfo, FirstSenderSN = "" });
                    }
                }
            }
            // If no port matched, the enumerator is empty and the first call goes straight to the
            // notification with an empty list.
            ReadFirstSenderSN(param);
        }

        /// <summary>
        /// 读取发送卡或功能卡的外设位置信息并搜索
        /// </summary>
        /// <param name="comName">串口名称</param>
        /// <param name="callback">读取完成的回调函数</param>
        /// <param name="userToken">用户自定义对象</param>
        public void ReadSpecComPeripheralsOnSenderOrPortFuncCard(string comName, ReadPeripheralsCallback callback, object userToken)
        {
            ReadPeripheralParams param = new ReadPeripheralParams();
            param.Callback = callback;
            param.userToken = userToken;

            lock (_serverProxy.EquimentObject) //读取时锁住，以防止设备表被修改
            {
                foreach (KeyValuePair<string, EquipmentInfo> com in _serverProxy.EquipmentTable)
                {
                    // Same selection as the full scan but limited to the named port; an unknown or
                    // non-controller name leaves the dictionary empty and the callback still fires
                    // with no peripherals.
                    if (com.Key == comName && CustomTransform.IsSystemController((int)com.Value.ModuleID))
                    {
                        EquipmentInfo tempInfo = new EquipmentInfo();
                        tempInfo.ModuleID = com.Value.ModuleID;
                        tempInfo.EquipTypeCount = com.Value.EquipTypeCount;
                        param.AllComDictionay.Add(com.Key, new OneSerialPortInfo() { EqInfo = tempInfo, FirstSenderSN = "" });
                    }
                }
            }
            ReadFirstSenderSN(param);
        }

        /// <summary>
        /// 读取特定位置的光照传感器信息
        /// </summary>
        /// <param name="isAllSender">是否读取所有发送卡</param>
        /// <param name="peripherals">读取外设位置</param>
        /// <param name="callback">读取完成的回调函数</param>
        /// <param name="userToken">用户自定义对象</param>
        public void ReadPeripheralsOnSenderOrPortFuncCard(bool isAllSender, List<PeripheralsLocation> peripherals, ReadPeripheralsCallback callback, object userToken)
        {
            ReadPeripheralParams param = new ReadPeripheralParams();
            param.Callback = callback;
            param.userToken = userToken;
            param.NeedReadLightSensorList = peripherals;
            // False means the port walk, if run, reads only sender lux values and skips function
            // card probing, and its end hands over to the location list instead of notifying.
            param.IsReadAllFunc = false;

            lock (_serverProxy.EquimentObject) //读取时锁住，以防止设备表被修改
            {
                foreach (KeyValuePair<string, SyveTra.Message.Client.EquipmentInfo> com in _serverProxy.EquipmentTable)
                {
                    if (CustomTransform.IsSystemController((int)com.Value.ModuleID))
                    {
                        EquipmentInfo tempInfo = new EquipmentInfo();
                        tempInfo.ModuleID = com.Value.ModuleID;
                        tempInfo.EquipTypeCount = com.Value.EquipTypeCount;
                        // Here the serial number stored in the table is kept, so locations can
                        // still be matched to ports when the serial number scan is skipped.
                        param.AllComDictionay.Add(com.Key, new OneSerialPortInfo() { EqInfo = tempInfo, FirstSenderSN = com.Value.FirstSenderSN });
                    }
                }
            }
            // With isAllSender the sender lux scan of every port runs first and its hits are kept
            // before the given locations are read; otherwise only the locations are read, from
            // list index 0.
            if (isAllSender) //读取所有发送卡
            {
                ReadFirstSenderSN(param);
            }
            else
            {
                ReadSenderOrFuncValue(param);
            }
        }

        #region 读取直连口的光照传感器和控制键，以此遍历所有控制器
        /// <summary>
        /// 读取第一张发送卡序列号
        /// </summary>
        /// <param name="param"></param>
        private void ReadFirstSenderSN(ReadPeripheralParams param)
        {
            // Each call moves on to the next port, so all cursors restart at zero for it.
            param.CurReadPeripheralType = PeripheralsType.PT_GVIEW;
            param.CurSenderIndex = 0;
            param.CurPortIndex = 0;
            param.CurFuncIndex = 0;
            param.CurSensorIndex = 0;
            // The enumerator is created once and kept in the param, so the repeated calls from
            // callbacks resume the walk rather than restarting it.
            if (param.Enumr == null)
            {
                param.Enumr = param.AllComDictionay.GetEnumerator();
            }
            if (param.Enumr.MoveNext())
            {
                param.CurReadEquipment = param.Enumr.Current;
            }
            else
            {
                // End of the port walk: the full scan reports now, while the targeted scan reuses
                // CurSenderIndex as the index into NeedReadLightSensorList.
                if (param.IsReadAllFunc)
                {
                    NotifyPeripheralsLoacteResult(param);
                }
                else
                {
                    param.CurSenderIndex = 0;
                    ReadSenderOrFuncValue(param);
                }
                return;
            }

            bool isReadFirstSenderSN = false;
            // Serial number and sender lux reads are done only for controllers whose card type is
            // not the plain send card type.
            if (param.CurReadEquipment.Value != null && param.CurReadEquipment.Value.EqInfo != null && CustomTransform.IsSystemController((int)param.CurReadEquipment.Value.EqInfo.ModuleID))
            {
                if (CustomTransform.ModelIdToNSCarType((int)param.CurReadEquipment.Value.EqInfo.ModuleID)
                    != NSCarType.NSCARDTYPE_SEND_CARD)
                {
                    isReadFirstSenderSN = true;
                }
            }

            if (isReadFirstSenderSN)
            {
                // Reads the high part of the controller serial number at address 0; the param
                // rides along as UserToken so the callback can continue the chain.
                PackageRequestReadData packageRead = TGProtocolParser.ReadControllerSnHigh(param.CurReadEquipment.Key, 0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSensorOnSender", null, OnCompletedReadFirstSenderSN);
                packageRead.UserToken = param;
                this._serverProxy.SendRequestReadData(packageRead);
            }
            else
            {
                // Port without a serial number read: the full scan still probes its function cards
                // from sender 0, while the targeted scan moves straight to the next port.
                if (param.IsReadAllFunc)
                {
                    param.CurSenderIndex = 0;
                    TestFuncCardExist(param);
                }
                else
                {
                    // Recursing advances the enumerator by one port; a run of skipped ports nests
                    // one call per port.
                    ReadFirstSenderSN(param);
                }
            }
        }

        /// <summary>
        /// 读取发送卡上的光照传感器值
        /// </summary>
        /// <param name="param"></param>
        private void ReadLightSensorOnSender(ReadPeripheralParams param)
        {
            param.CurReadPeripheralType = PeripheralsType.PT_GVIEW;
            // CurSenderIndex is sent as the sender address; the callback raises it until it
            // reaches EquipTypeCount.
            PackageRequestReadData packageRead = TGProtocolParser.ReadSenderBrightnessLux(param.CurReadEquipment.Key, (byte)param.CurSenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSensorOnSender", null, OnCompletedReadLightSensorOnSender);
            packageRead.UserToken = param;
            this._serverProxy.SendRequestReadData(packageRead);
        }

        /// <summary>
        /// 检测功能卡是否存在
        /// </summary>
        /// <param name="param"></param>
        private void TestFuncCardExist(ReadPeripheralParams param)
        {
            // Reading the function card model at this sender, port and card index serves as the
            // presence test; any failed reply counts as no card there.
            param.CurReadPeripheralType = PeripheralsType.PT_FUNCCAR_CONTROLKEY;
            PackageRequestReadData packageRead = TGProtocolParser.FuncCard_ReadFuncCardModle(param.CurReadEquipment.Key, (byte)param.CurSenderIndex,
                (byte)param.CurPortIndex, (ushort)param.CurFuncIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "TestFuncCardExist", null, OnCompletedTestFuncCardExist);
            packageRead.UserToken = param;
            this._serverProxy.SendRequestReadData(packageRead);
        }

        /// <summary>
        /// 逐一功能卡读取传感器和按键
        /// </summary>
        /// <param name="param"></param>
        private void ReadLightSendsorOnFunc(ReadPeripheralParams param)
        {
            string comName = param.CurReadEquipment.Key;
            int i = param.CurSenderIndex;
            int j = param.CurPortIndex;
            int k = param.CurFuncIndex;
            int m = param.CurSensorIndex;
            param.CurReadPeripheralType = PeripheralsType.PT_FUNCCAR_CONTROLKEY;

            // The write first sets sensor slot m as a light input at the fixed baud rate, then the
            // read fetches its value; only the read carries a callback and the param, so one
            // completion follows the pair.
            PackageRequestWriteData packageWrite = TGProtocolParser.FuncCard_SetOutDevice(comName, (byte)i, (byte)j, (ushort)k,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (byte)m, BaudRateType.BR_300K, OutDeviceType.ODT_INPUTLIGHT,
                null, null);
            PackageRequestReadData packageRead = TGProtocolParser.FuncCard_ReadOutDeviceValue(comName, (byte)i, (byte)j, (ushort)k,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSendsorOnFunc", (byte)m, null, OnCompletedReadLightSendsorOnFunc);
            packageRead.UserToken = param;

            PackageRequestCombination packageCombination = new PackageRequestCombination();
            if (packageCombination.PackageList == null)
                packageCombination.PackageList = new List<PackageBase>();
            packageCombination.PackageList.Add(packageWrite);
            packageCombination.PackageList.Add(packageRead);

            this._serverProxy.SendCombinationRequest(packageCombination);
        }

        #region 回调函数
        /// <summary>
        /// 读取第一张发送卡序列号回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedReadFirstSenderSN(object sender, CompletePackageRequestEventArgs e)
        {
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;

            // A failed serial number read skips all sender and function card reads of this port
            // and goes on to the next port.
            if (e.Request.PackResult != PackageResults.MESSAGE_OK || e.Request.CommResult != CommResults.SUCCESS
                || e.Request.AckCode != 0)
            {
                ReadFirstSenderSN(param);
                return;
            }
            byte[] highBytes;
            int highInt;
            // If parsing fails the serial number stays as it was, yet sender reads still go ahead.
            // The value is written into the OneSerialPortInfo object held by AllComDictionay, so
            // later location matching sees it.
            if (TGProtocolParser.ParseControllerSnHigh(e.Request, out highBytes, out highInt))
            {
                param.CurReadEquipment.Value.FirstSenderSN = CustomTransform.SNToHexString(highBytes);
            }
            ReadLightSensorOnSender(param);
        }

        /// <summary>
        /// 读取发送卡上的光照传感器值回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedReadLightSensorOnSender(object sender, CompletePackageRequestEventArgs e)
        {
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;
            //不成功，继续下一个发送卡测试
            // A failed read on one sender records nothing for it, and the scan goes on with the
            // next sender and then the function card probe of this port.
            bool isReadOk = e.Request.PackResult == PackageResults.MESSAGE_OK && e.Request.CommResult == CommResults.SUCCESS
                && e.Request.AckCode == 0;
            bool isNotSendCard = false;
            lock (this._serverProxy.EquimentObject)
            {
                // The card type is checked again against the live equipment table under its lock,
                // so a port that is gone or changed records no value; the cursor still advances.
                isNotSendCard = this._serverProxy.EquipmentTable.ContainsKey(e.Request.PortName)
                    && CustomTransform.ModelIdToNSCarType((int)this._serverProxy.EquipmentTable[e.Request.PortName].ModuleID)
                    != NSCarType.NSCARDTYPE_SEND_CARD;
            }
            if (isReadOk && isNotSendCard)
            {
                ValueInfo sensorValue;
                if (TGProtocolParser.ParseSenderBrightnessLux(e.Request, out sensorValue)
                    && sensorValue.IsValid)
                {
                    UseablePeripheral peripheral = new UseablePeripheral();
                    peripheral.SensorType = param.CurReadPeripheralType;
                    peripheral.SenderIndex = param.CurSenderIndex;
                    peripheral.SensorValue = sensorValue.Value;
                    peripheral.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                    peripheral.CommPort = e.Request.PortName;
                    param.UseablePeripheralList.Add(peripheral);
                }
            }
            //继续下一个发送卡测试
            param.CurSenderIndex++;
            // Example: EquipTypeCount 3 gives reads for senders 0, 1 and 2, then the function card
            // probe or the next port.
            if (param.CurSenderIndex < param.CurReadEquipment.Value.EqInfo.EquipTypeCount)
            {
                ReadLightSensorOnSender(param);
                return;
            }

            if (param.IsReadAllFunc)
            {
                param.CurSenderIndex = 0;
                TestFuncCardExist(param);
            }
            else
            {
                ReadFirstSenderSN(param);
            }
        }

        /// <summary>
        /// 检测功能卡是否存在回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedTestFuncCardExist(object sender, CompletePackageRequestEventArgs e)
        {
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;
            //不成功，继续循环
            if (e.Request.PackResult != PackageResults.MESSAGE_OK || e.Request.CommResult != CommResults.SUCCESS
                || e.Request.AckCode != 0)
            {
                // A failed probe walks positions like an odometer: the card index resets, the port
                // advances, after the last port the sender advances, after the last sender the
                // next serial port starts. With 2 senders and 4 ports: (0,0,0) fails, then (0,1,0)
                // up to (0,3,0), then (1,0,0) up to (1,3,0), then the next serial port.
                int portCount = CustomTransform.GetPortNumber((int)param.CurReadEquipment.Value.EqInfo.ModuleID);
                param.CurPortIndex++;
                //所有端口都看过还没有，所有都置为0
                if (param.CurPortIndex < portCount)
                {
                    param.CurFuncIndex = 0;
                    TestFuncCardExist(param);
                }
                else
                {
                    param.CurPortIndex = 0;
                    param.CurFuncIndex = 0;
                    param.CurSenderIndex++;
                    if (param.CurSenderIndex < param.CurReadEquipment.Value.EqInfo.EquipTypeCount)
                    {
                        TestFuncCardExist(param);
                    }
                    else
                    {
                        ReadFirstSenderSN(param);
                    }
                }
            }
            else
            {
                // A found card gets its four sensor slots read, 0 to 3, before the next card index
                // on the same port is tested.
                param.CurSensorIndex = 0;
                ReadLightSendsorOnFunc(param);
            }
        }

        /// <summary>
        /// 逐一功能卡读取传感器和按键回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedReadLightSendsorOnFunc(object sender, CompletePackageRequestEventArgs e)
        {
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;
            //成功，保存这个值，继续下一个传感器的读
            if (e.Request.PackResult == PackageResults.MESSAGE_OK && e.Request.CommResult == CommResults.SUCCESS
                && e.Request.AckCode == 0)
            {
                ValueInfo sensorValue;
                // Only a read reply is parsed; a failed or invalid value records nothing but the
                // slot loop continues.
                if (e.Request is PackageRequestReadData && TGProtocolParser.FuncCard_ParseOutDeviceValue(e.Request, out sensorValue)
                    && sensorValue.IsValid)
                {
                    UseablePeripheral peripheral = new UseablePeripheral();
                    peripheral.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                    peripheral.SensorType = param.CurReadPeripheralType;
                    peripheral.SenderIndex = param.CurSenderIndex;
                    peripheral.PortIndex = param.CurPortIndex;
                    peripheral.FuncCardIndex = param.CurFuncIndex;
                    peripheral.SensorIndex = param.CurSensorIndex;
                    peripheral.SensorValue = sensorValue.Value;
                    peripheral.CommPort = e.Request.PortName;
                    param.UseablePeripheralList.Add(peripheral);
                }
            }

            param.CurSensorIndex++;
            // Four slots per function card, so slot 3 is the last one read.
            if (param.CurSensorIndex < 4)
            {
                ReadLightSendsorOnFunc(param);
                return;
            }
            else
            {
                // Card indexes keep rising on one port until a presence test fails, which then
                // moves to the next port.
                param.CurFuncIndex++;
                TestFuncCardExist(param);
            }
        }
        #endregion
        #endregion

        #region 通过点对点测试光照传感器和按键

        /// <summary>
        /// 通过给定的外设位置读取发送卡或功能卡上的传感器值
        /// </summary>
        /// <param name="param"></param>
        private void ReadSenderOrFuncValue(ReadPeripheralParams param)
        {
            // CurSenderIndex serves here as the position in the location list; a null list or the
            // end of the list finishes the task.
            if (param.NeedReadLightSensorList == null || param.CurSenderIndex >= param.NeedReadLightSensorList.Count)
            {
                //结束读取任务，将读取到的结果进行处理
                NotifyPeripheralsLoacteResult(param);
                return;
            }
            else
            {
                ReadSenderOrFuncSensor(param);
            }
        }

        /// <summary>
        /// 测试给定位置的外设，从通讯口开始根据序列号匹配
        /// </summary>
        /// <param name="param"></param>
        private void ReadSenderOrFuncSensor(ReadPeripheralParams param)
        {
            // Known ports supply their stored serial number, and an empty one is filled from the
            // location; unknown ports get a fresh entry with no EqInfo that is not added to
            // AllComDictionay.
            if (param.AllComDictionay.ContainsKey(param.NeedReadLightSensorList[param.CurSenderIndex].CommPort))
            {
                param.CurReadEquipment = new KeyValuePair<string, OneSerialPortInfo>(param.NeedReadLightSensorList[param.CurSenderIndex].CommPort,
                    param.AllComDictionay[param.NeedReadLightSensorList[param.CurSenderIndex].CommPort]);
                if (String.IsNullOrEmpty(param.CurReadEquipment.Value.FirstSenderSN))
                {
                    param.CurReadEquipment.Value.FirstSenderSN = param.NeedReadLightSensorList[param.CurSenderIndex].FirstSenderSN;
                }
            }
            else
            {
                param.CurReadEquipment = new KeyValuePair<string, OneSerialPortInfo>(param.NeedReadLightSensorList[param.CurSenderIndex].CommPort,
                    new OneSerialPortInfo() { FirstSenderSN = param.NeedReadLightSensorList[param.CurSenderIndex].FirstSenderSN });
            }
            //发送卡没有读到序列号防呆
            if (String.IsNullOrEmpty(param.CurReadEquipment.Value.FirstSenderSN))
            {
                // Null becomes an empty string, so results carry an empty serial number rather
                // than null.
                param.CurReadEquipment.Value.FirstSenderSN = "";
            }

            // Sender lux reads use the location's CommPort as given, not the serial-number lookup
            // that function card reads use.
            if (param.NeedReadLightSensorList[param.CurSenderIndex].SensorType == PeripheralsType.PT_GVIEW)
            {
                param.CurReadPeripheralType = PeripheralsType.PT_GVIEW;
                PackageRequestReadData packageRead = TGProtocolParser.ReadSenderBrightnessLux(param.NeedReadLightSensorList[param.CurSenderIndex].CommPort, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSensorOnSender", null, OnCompletedReadLightSensorCallBack);
                packageRead.UserToken = param;
                this._serverProxy.SendRequestReadData(packageRead);
            }
            else
            {
                param.CurReadPeripheralType = PeripheralsType.PT_FUNCCAR_CONTROLKEY;
                param.CurPortIndex = param.NeedReadLightSensorList[param.CurSenderIndex].PortIndex;
                param.CurFuncIndex = param.NeedReadLightSensorList[param.CurSenderIndex].FuncCardIndex;
                param.CurSensorIndex = param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex;
                // Function card requests go to the port found by serial number, which may differ
                // from the port named in the location.
                string tempCommPort = GetComPortForm(param.AllComDictionay, param.NeedReadLightSensorList[param.CurSenderIndex]);
                PackageRequestWriteData packageWrite;
                PackageRequestReadData packageRead;
                // A peripheral light on a sender uses the overloads without port and card indexes;
                // the other types address a sensor slot on a function card.
                if (param.NeedReadLightSensorList[param.CurSenderIndex].SensorType == PeripheralsType.PT_PRPHRL_LIGHT)//发送卡上的
                {
                    param.CurReadPeripheralType=PeripheralsType.PT_PRPHRL_LIGHT;
                    packageWrite = TGProtocolParser.FuncCard_SetOutDevice(tempCommPort, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex, BaudRateType.BR_300K, OutDeviceType.ODT_INPUTLIGHT,
                        null, null);
                     packageRead = TGProtocolParser.FuncCard_ReadOutDeviceValue(tempCommPort,
                        (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSendsorOnFunc", (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex,
                       null, OnCompletedReadLightSensorCallBack);
                }
                else
                {
                    param.CurReadPeripheralType = PeripheralsType.PT_FUNCCAR_CONTROLKEY;
                     packageWrite = TGProtocolParser.FuncCard_SetOutDevice(tempCommPort, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex,
                       (byte)param.NeedReadLightSensorList[param.CurSenderIndex].PortIndex, (ushort)param.NeedReadLightSensorList[param.CurSenderIndex].FuncCardIndex,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false,
                       (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex, BaudRateType.BR_300K, OutDeviceType.ODT_INPUTLIGHT,
                       null, null);
                     packageRead = TGProtocolParser.FuncCard_ReadOutDeviceValue(tempCommPort,
                       (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].PortIndex,
                       (ushort)param.NeedReadLightSensorList[param.CurSenderIndex].FuncCardIndex,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSendsorOnFunc", (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex,
                       null, OnCompletedReadLightSensorCallBack);
                }
                // As in the full scan, only the read carries the param and the callback.
                packageRead.UserToken = param;
                PackageRequestCombination packageCombination = new PackageRequestCombination();
                if (packageCombination.PackageList == null)
                    packageCombination.PackageList = new List<PackageBase>();
                packageCombination.PackageList.Add(packageWrite);
                packageCombination.PackageList.Add(packageRead);

                this._serverProxy.SendCombinationRequest(packageCombination);
            }
        }

        /// <summary>
        /// 通过发送卡的序列号和端口得到通讯口
        /// </summary>
        /// <param name="allComDictionay">设备表</param>
        /// <param name="peripheralsLocation">外设对象</param>
        /// <returns>通信口</returns>
        private string GetComPortForm(Dictionary<string, OneSerialPortInfo> allComDictionay, PeripheralsLocation peripheralsLocation)
        {
            // Matching by serial number lets a location follow its controller: if the location
            // names COM3 but the entry with the same FirstSenderSN is COM5, COM5 is returned.
            // Without a serial number or a match, the stored CommPort is used.
            if (String.IsNullOrEmpty(peripheralsLocation.FirstSenderSN))
            {
                return peripheralsLocation.CommPort;
            }
            foreach (KeyValuePair<string, OneSerialPortInfo> one in allComDictionay)
            {
                // The first entry with an equal serial number in dictionary enumeration order
                // wins.
                if (peripheralsLocation.FirstSenderSN.Equals(one.Value.FirstSenderSN))
                {
                    return one.Key;
                }
            }
            return peripheralsLocation.CommPort;
        }

        /// <summary>
        /// 指定位置读取传感器和按键回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedReadLightSensorCallBack(object sender, CompletePackageRequestEventArgs e)
        {
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;
            //成功
            if (e.Request.PackResult == PackageResults.MESSAGE_OK && e.Request.CommResult == CommResults.SUCCESS
                && e.Request.AckCode == 0)
            {
                if (param.CurReadPeripheralType == PeripheralsType.PT_GVIEW)
                {
                    ValueInfo sensorValue;
                    if (TGProtocolParser.ParseSenderBrightnessLux(e.Request, out sensorValue)
                        && sensorValue.IsValid)
                    {
                        UseablePeripheral peripheral = new UseablePeripheral();
                        peripheral.SensorType = param.CurReadPeripheralType;
                        // The sender index comes from the reply's destination address, not from
                        // the location.
                        peripheral.SenderIndex = (int)e.Request.DesAddr;
                        peripheral.SensorValue = sensorValue.Value;
                        peripheral.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                        peripheral.CommPort = e.Request.PortName;
                        param.UseablePeripheralList.Add(peripheral);
                    }
                }
                else if (param.CurReadPeripheralType == PeripheralsType.PT_PRPHRL_LIGHT)
                {
                    ValueInfo sensorValue;
                    if (TGProtocolParser.FuncCard_ParseOutDeviceValue(e.Request, out sensorValue)
                        && sensorValue.IsValid)
                    {
                        UseablePeripheral peripheral = new UseablePeripheral();
                        peripheral.SensorType = param.CurReadPeripheralType;
                        peripheral.SenderIndex = (int)e.Request.DesAddr;
                        peripheral.SensorValue = sensorValue.Value;
                        // PortIndex and FuncCardIndex stay at their defaults for a peripheral
                        // light on a sender.
                        peripheral.SensorIndex = param.CurSensorIndex;
                        peripheral.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                        peripheral.CommPort = e.Request.PortName;
                        param.UseablePeripheralList.Add(peripheral);
                    }
                }
                else
                {
                    ValueInfo sensorValue;
                    if (e.Request is PackageRequestReadData && TGProtocolParser.FuncCard_ParseOutDeviceValue(e.Request, out sensorValue)
                        && sensorValue.IsValid)
                    {
                        UseablePeripheral peripheral = new UseablePeripheral();
                        peripheral.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                        peripheral.SensorType = param.CurReadPeripheralType;
                        peripheral.SenderIndex = (int)e.Request.DesAddr;
                        peripheral.PortIndex = param.CurPortIndex;
                        peripheral.FuncCardIndex = param.CurFuncIndex;
                        peripheral.SensorIndex = param.CurSensorIndex;
                        peripheral.SensorValue = sensorValue.Value;
                        peripheral.CommPort = e.Request.PortName;
                        param.UseablePeripheralList.Add(peripheral);
                    }
                }
            }
            // Success or failure, the chain moves to the next location, so a failed read just
            // leaves that location out of the result.
            param.CurSenderIndex++;
            ReadSenderOrFuncValue(param);
        }
        #endregion

        /// <summary>
        /// 执行完成过了激发事件通知
        /// </summary>
        /// <param name="param"></param>
        private void NotifyPeripheralsLoacteResult(ReadPeripheralParams param)
        {
            // The callback runs on a thread-pool thread after a 50 ms pause, not on the thread
            // that completed the last request; a null callback drops the result.
            ThreadPool.QueueUserWorkItem((state) =>
            {
                Thread.Sleep(50); //等有没有新的操作请求发送过来。
                if (param.Callback != null)
                {
                    // The collected list is handed over by reference, not copied.
                    param.Callback(new PeripheralsLocateInfo() { UseablePeripheralList = param.UseablePeripheralList }, param.userToken);
                }
            });
        }

        //传感器读取参数类
        private class ReadPeripheralParams
        {
            /// <summary>
            /// Created on the first port-walk call and kept, so each later call continues from the
            /// next port.
            /// </summary>
            public IEnumerator<KeyValuePair<string, OneSerialPortInfo>> Enumr;
            public PeripheralsType CurReadPeripheralType;
            /// <summary>
            /// Current port and its info; the Value is the same object held in AllComDictionay,
            /// except for ports made up from an unknown location.
            /// </summary>
            public KeyValuePair<string, OneSerialPortInfo> CurReadEquipment;
            /// <summary>
            /// Sender address during the port walk; in the location path it is the index into
            /// NeedReadLightSensorList.
            /// </summary>
            public int CurSenderIndex;
            public int CurPortIndex;
            public int CurFuncIndex;
            public int CurSensorIndex;
            public Dictionary<string, OneSerialPortInfo> AllComDictionay = new Dictionary<string, OneSerialPortInfo>();
            public ReadPeripheralsCallback Callback;
            public object userToken;
            public List<UseablePeripheral> UseablePeripheralList = new List<UseablePeripheral>();//可用的集合
            /// <summary>
            /// Starts empty and is replaced by the caller's list in the targeted path; it is only
            /// read there.
            /// </summary>
            public List<PeripheralsLocation> NeedReadLightSensorList = new List<PeripheralsLocation>();
            /// <summary>
            /// True unless given locations are requested; decides whether the port walk probes
            /// function cards and whether its end notifies or reads the locations.
            /// </summary>
            public bool IsReadAllFunc = true;
        }

        //包含通讯口，首个发送卡序列号，设备对象，之所以增加首个发送卡序列号
        //是因为这个是唯一的，可以匹配
        private class OneSerialPortInfo
        {
            /// <summary>
            /// Holds only ModuleID and EquipTypeCount copied from the table; null for entries made
            /// from a location whose port is not in the snapshot.
            /// </summary>
            public EquipmentInfo EqInfo;
            /// <summary>
            /// Serial number as a hex string, used to map a location to the port its controller is
            /// on now.
            /// </summary>
            public string FirstSenderSN = "";
        }

        //传感器读取方法类型
        delegate void TryPeripheralsOnSenderDele(ReadPeripheralParams param);
    }
}
