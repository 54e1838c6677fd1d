/*
 * Discovers which light sensors can be read through each serial port whose equipment is a system
 * controller, and reads their current values. Each public method copies the matching ports from
 * the proxy's equipment table into a private ReadPeripheralParams and starts a chain of
 * asynchronous requests. Each completion handler takes that object back from the request's
 * UserToken, records any valid reading, moves the sender, port, function-card and sensor indexes
 * on and sends the next request. A full scan goes port by port: first sender serial number,
 * brightness on every sender, then function cards probed by index. When a chain has nothing left,
 * the collected list goes to the caller's callback on a thread-pool thread.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Holds no per-search state of its own: everything a running search needs travels in its
    /// ReadPeripheralParams, so several searches can run at once through one proxy.
    /// </summary>
    public class PeripheralsFinderAccessor
    {
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Every request in a running chain is sent through the current field value, so assigning a
        /// new proxy mid-search sends the remaining requests through the new one.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        public PeripheralsFinderAccessor(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// Full scan of every system-controller port: sender brightness sensors and then
        /// function-card sensors, since IsReadAllFunc keeps its default of true. Serial numbers
        /// start empty and are filled from the devices. Returns at once; results arrive through
        /// callback.
        /// </summary>
        public void ReadAllPeripheralsOnSenderOrPortFuncCard(ReadPeripheralsCallback callback, object userToken)
        {
            ReadPeripheralParams param = new ReadPeripheralParams();
            param.Callback = callback;
            param.userToken = userToken;

            // The equipment table is shared with the proxy, so it is read under the same lock
            // object used elsewhere; the entries are copied into new EquipmentInfo objects so the
            // search does not hold references into the table.
            lock (_serverProxy.EquimentObject)
            {
                foreach (var varItem in _serverProxy.EquipmentTable)
                {
                    if (CustomTransform.IsSystemController(varItem.Value.ModuleID))
                    {
                        EquipmentInfo equip = new EquipmentInfo();
                        equip.ModuleID = varItem.Value.ModuleID;
                        equip.EquipTypeCount = varItem.Value.EquipTypeCount;

                        param.AllComDictionay.Add(varItem.Key, new OneSerialPortInfo() { EqInfo = equip, FirstSenderSN = "" });
                    }
                }
            }

            // If no port matched, the dictionary is empty, the first MoveNext fails and the
            // callback is raised with an empty list.
            ReadFirstSenderSN(param);
        }

        /// <summary>
        /// Same full scan as above but limited to the port named comName; a name not in the table,
        /// or one whose module is not a system controller, ends with an empty result.
        /// </summary>
        public void ReadSpecComPeripheralsOnSenderOrPortFuncCard(string comName, ReadPeripheralsCallback callback, object userToken)
        {
            ReadPeripheralParams param = new ReadPeripheralParams();
            param.Callback = callback;
            param.userToken = userToken;

            lock (_serverProxy.EquimentObject)
            {
                foreach (var varItem in _serverProxy.EquipmentTable)
                {
                    if ((varItem.Key == comName) && (CustomTransform.IsSystemController(varItem.Value.ModuleID)))
                    {
                        EquipmentInfo equip = new EquipmentInfo();
                        equip.ModuleID = varItem.Value.ModuleID;
                        equip.EquipTypeCount = varItem.Value.EquipTypeCount;
                        
                        param.AllComDictionay.Add(varItem.Key, new OneSerialPortInfo() { EqInfo = equip, FirstSenderSN = "" });
                    }
                }
            }

            ReadFirstSenderSN(param);
        }

        /// <summary>
        /// Reads the listed sensor locations and skips function-card discovery (IsReadAllFunc is
        /// false). Serial numbers are seeded from the table's stored FirstSenderSN rather than left
        /// empty. With isAllSender true, every port's senders are first scanned for brightness and
        /// the list is read afterwards; with false, only the list is read.
        /// </summary>
        public void ReadPeripheralsOnSenderOrPortFuncCard(bool isAllSender, List<PeripheralsLocation> peripherals, ReadPeripheralsCallback callback, object userToken)
        {           
            ReadPeripheralParams param = new ReadPeripheralParams();
            param.Callback = callback;
            param.userToken = userToken;
            param.NeedReadLightSensorList = peripherals;
            param.IsReadAllFunc = false;
            
            lock (_serverProxy.EquimentObject)
            {
                foreach (var varItem in _serverProxy.EquipmentTable)
                {
                    if (CustomTransform.IsSystemController(varItem.Value.ModuleID))
                    {
                        EquipmentInfo equip = new EquipmentInfo();
                        equip.ModuleID = varItem.Value.ModuleID;
                        equip.EquipTypeCount = varItem.Value.EquipTypeCount;
                       
                        param.AllComDictionay.Add(varItem.Key, new OneSerialPortInfo() { EqInfo = equip, FirstSenderSN = varItem.Value.FirstSenderSN });
                    }
                }
            }

            // Both branches run asynchronously; ReadSenderOrFuncValue with a null or empty list
            // notifies immediately.
            if (isAllSender) { ReadFirstSenderSN(param); }
            else { ReadSenderOrFuncValue(param); }
        }
      
        /// <summary>
        /// Advances to the next port in AllComDictionay and starts its work; it is called once per
        /// port, so it resets the per-port indexes first.
        /// </summary>
        private void ReadFirstSenderSN(ReadPeripheralParams param)
        {
            param.CurReadPeripheralType = PeripheralsType.PERIPHERALS_BRIGHTNESS;
            param.CurSenderIndex = 0;
            param.CurPortIndex = 0;
            param.CurFuncIndex = 0;
            param.CurSensorIndex = 0;
            // The enumerator is created only once and stored, so each later call continues from
            // the port after the previous one instead of starting over; AllComDictionay must not
            // change after this point.
            if (param.Enumr == null) { param.Enumr = param.AllComDictionay.GetEnumerator(); }

            // No port left: a full scan is finished, while a list read now starts walking
            // NeedReadLightSensorList from entry 0, with CurSenderIndex used as the list position.
            if (param.Enumr.MoveNext()) { param.CurReadEquipment = param.Enumr.Current; }
            else
            {
                if (param.IsReadAllFunc) { NotifyPeripheralsLoacteResult(param); }
                else
                {
                    param.CurSenderIndex = 0;
                    ReadSenderOrFuncValue(param);
                }

                return;
            }

            // Only system controllers that are not array controller cards are asked for a serial
            // number and sender brightness.
            bool isModuleSupportReadFirstSenderSN = false;
            // 先判断是否是ArrayControllerCard类型
            if (param.CurReadEquipment.Value != null && param.CurReadEquipment.Value.EqInfo != null &&
                CustomTransform.IsSystemController(param.CurReadEquipment.Value.EqInfo.ModuleID))
            {
                NSCardType curCardType = CustomTransform.ModelIdToNSCarType(param.CurReadEquipment.Value.EqInfo.ModuleID);
                if (curCardType != NSCardType.NSArrayControllerCard)
                { isModuleSupportReadFirstSenderSN = true; }
            }

            // The request carries param as its UserToken so OnCompletedReadFirstSenderSN can
            // resume this chain.
            if (isModuleSupportReadFirstSenderSN)
            {
                PackageRequestReadData request = TGProtocolParser.ReadControllerSnHigh(param.CurReadEquipment.Key, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "ReadLightSensorOnSender", null, OnCompletedReadFirstSenderSN);
                request.UserToken = param;
                _serverProxy.SendRequestReadData(request);
            }
            else if (param.IsReadAllFunc)
            {
                // Array controller cards skip the serial number and sender brightness and go
                // straight to function-card probing from sender 0, port 0, card 0.
                param.CurSenderIndex = 0;
                TestFuncCardExist(param);
            }
            else
            { 
                // Without function-card discovery there is nothing to do on this port, so the next
                // port is taken at once; consecutive such ports recurse synchronously.
                ReadFirstSenderSN(param);
            }
            
            return;
        }

        /// <summary>
        /// Asks the sender at CurSenderIndex on the current port for its lux reading; the index is
        /// cast to byte for the protocol.
        /// </summary>
        private void ReadLightSensorOnSender(ReadPeripheralParams param)
        {
            param.CurReadPeripheralType = PeripheralsType.PERIPHERALS_BRIGHTNESS;
            PackageRequestReadData request = TGProtocolParser.ReadSenderBrightnessLux(param.CurReadEquipment.Key, (byte)param.CurSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadLightSensorOnSender", null, OnCompletedReadLightSensorOnSender);
            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
            return;
        }

        /// <summary>
        /// Probes whether a function card answers at the current sender, port and card index;
        /// OnCompletedTestFuncCardExist treats any failed reply as "no card here".
        /// </summary>
        private void TestFuncCardExist(ReadPeripheralParams param)
        {
            param.CurReadPeripheralType = PeripheralsType.PERIPHERALS_FUNCCARD;
            PackageRequestReadData request = TGProtocolParser.FuncCard_ReadFuncCardModle(param.CurReadEquipment.Key, (byte)param.CurSenderIndex, (byte)param.CurPortIndex, (ushort)param.CurFuncIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "TestFuncCardExist", null, OnCompletedTestFuncCardExist);

            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
            return;
        }

        /// <summary>
        /// Reads one sensor channel of the current function card by sending two packets as one
        /// combination: a write that sets channel sensorIndex to sensor mode at 9600 baud, then the
        /// read of that channel's value.
        /// </summary>
        private void ReadLightSendsorOnFunc(ReadPeripheralParams param)
        {
            string  comPort = param.CurReadEquipment.Key;
            int senderIndex = param.CurSenderIndex;
            int portIndex = param.CurPortIndex;
            int funcIndex = param.CurFuncIndex;
            int sensorIndex = param.CurSensorIndex;
            param.CurReadPeripheralType = PeripheralsType.PERIPHERALS_FUNCCARD;

            // The write has no completion handler or token; only the following read reports back
            // and continues the chain.
            PackageRequestWriteData outDeviceRequest = TGProtocolParser.FuncCard_SetOutDevice(comPort, (byte)senderIndex, (byte)portIndex, (ushort)funcIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               "", false, (byte)sensorIndex, BaudRateType.Baudrate_9600, OutDeviceType.OUTDEVICE_SENSOR, null, null);

            PackageRequestReadData request = TGProtocolParser.FuncCard_ReadOutDeviceValue(comPort, (byte)senderIndex, (byte)portIndex, (ushort)funcIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadLightSendsorOnFunc", (byte)sensorIndex, null, OnCompletedReadLightSendsorOnFunc);
                
            request.UserToken = param;
            
            PackageRequestCombination combPackage = new PackageRequestCombination();
            // The list is created here when the constructor has not already done so.
            if (combPackage.PackageList == null) { combPackage.PackageList = new List<PackageBase>(); }

            combPackage.PackageList.Add(outDeviceRequest);
            combPackage.PackageList.Add(request);
            _serverProxy.SendCombinationRequest(combPackage);
        }

        /// <summary>
        /// Completion of the serial-number read; on success the chain continues with brightness
        /// from sender 0 of the same port.
        /// </summary>
        private void OnCompletedReadFirstSenderSN(object sender, CompletePackageRequestEventArgs e)
        {
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;

            // 当前通信口的本命令返回失败或是异常时，结束本步搜索工作，继续扫描下一次通信口的背光源，避免卡住无法搜索的问题
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0)
            { ReadFirstSenderSN(param); }
            else
            {
                byte[] SN;
                int bufIndex = 0;
                // If parsing fails, FirstSenderSN keeps its earlier value (empty for a full scan,
                // the table's value for a list read) and brightness is read anyway.
                if (TGProtocolParser.ParseControllerSnHigh((PackageRequestReadData)e.Request, out SN, out bufIndex))
                {
                    param.CurReadEquipment.Value.FirstSenderSN = CustomTransform.SNToHexString(SN);
                }

                ReadLightSensorOnSender(param);
            }

            return;
        }

        /// <summary>
        /// Completion of one sender brightness read; a failure skips the rest of this port's
        /// senders as well as its function cards.
        /// </summary>
        private void OnCompletedReadLightSensorOnSender(object sender, CompletePackageRequestEventArgs e)
        {            
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;
            
            // 当前通信口的本命令返回失败或是异常时，结束本步搜索工作，继续扫描下一次通信口的背光源，避免卡住无法搜索的问题
            if (e.Request.PackResult != PackageResults.ok ||  e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0) 
            { ReadFirstSenderSN(param); }
            else
            {
                bool portPresent = false;
                int portModuleId = 0;
                // The port is looked up again in the live table under the lock, so a port that has
                // left the table, or now reports an array controller card, adds no entry.
                lock (_serverProxy.EquimentObject)
                {
                    portPresent = _serverProxy.EquipmentTable.ContainsKey(e.Request.PortName);
                    if (portPresent) { portModuleId = _serverProxy.EquipmentTable[e.Request.PortName].ModuleID; }
                }
                if (portPresent)
                {
                    NSCardType curCardType = CustomTransform.ModelIdToNSCarType(portModuleId);
                    if (curCardType != NSCardType.NSArrayControllerCard)
                    {
                        ValueInfo valueInfo;
                        if (TGProtocolParser.ParseSenderBrightnessLux((PackageRequestReadData)e.Request, out valueInfo))
                        {
                            if (valueInfo.IsValid)
                            {
                                UseablePeripheral useablePeripheralInfo = new UseablePeripheral();
                                useablePeripheralInfo.SensorType = param.CurReadPeripheralType;
                                useablePeripheralInfo.SenderIndex = param.CurSenderIndex;
                                useablePeripheralInfo.SensorValue = valueInfo.Value;
                                useablePeripheralInfo.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                                useablePeripheralInfo.CommPort = e.Request.PortName;

                                param.UseablePeripheralList.Add(useablePeripheralInfo);
                            }
                        }
                    }
                }

                param.CurSenderIndex++;
                // EquipTypeCount bounds the sender index: with a count of 2, senders 0 and 1 are
                // read, then function cards (full scan) or the next port.
                if (param.CurSenderIndex < param.CurReadEquipment.Value.EqInfo.EquipTypeCount) { ReadLightSensorOnSender(param); }
                else if (param.IsReadAllFunc)
                {
                    param.CurSenderIndex = 0;
                    TestFuncCardExist(param);
                }
                else { ReadFirstSenderSN(param); }
            }
        }

        /// <summary>
        /// A failed probe means no card at this index, so the port advances; after the last port
        /// the sender advances, and after the last sender the next serial port is taken.
        /// </summary>
        private void OnCompletedTestFuncCardExist(object sender, CompletePackageRequestEventArgs e)
        {
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;

            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0)
            {
                // Example: 2 ports and EquipTypeCount 1. A failed probe at sender 0, port 0 moves
                // to port 1, card 0; a second failure resets the port and gives sender 1, which is
                // not below 1, so ReadFirstSenderSN moves on.
                int ports = CustomTransform.GetPortNumber(param.CurReadEquipment.Value.EqInfo.ModuleID);
                param.CurPortIndex++;
                if (param.CurPortIndex < ports)
                {
                    param.CurFuncIndex = 0;
                    TestFuncCardExist(param);
                }
                else
                {
                    param.CurPortIndex = 0;
                    param.CurFuncIndex = 0;
                    param.CurSenderIndex++;
                    
                    if (param.CurSenderIndex < param.CurReadEquipment.Value.EqInfo.EquipTypeCount) { TestFuncCardExist(param); }
                    else { ReadFirstSenderSN(param); }
                }
            }
            else
            {
                // A card answered, so its sensor channels are read from channel 0.
                param.CurSensorIndex = 0;
                ReadLightSendsorOnFunc(param);
            }

            return;
        }

        /// <summary>
        /// Completion of one function-card channel read; the outcome only decides whether an entry
        /// is added, and the chain moves on in every case.
        /// </summary>
        private void OnCompletedReadLightSendsorOnFunc(object sender, CompletePackageRequestEventArgs e)
        {
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;

            if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Success && e.Request.AckCode == 0)
            {
                PackageRequestReadData package = e.Request as PackageRequestReadData;
                if (package != null)
                {
                    ValueInfo valueInfo;
                    if (TGProtocolParser.FuncCard_ParseOutDeviceValue(package, out valueInfo))
                    {
                        if (valueInfo.IsValid)
                        {
                            UseablePeripheral useablePeripheralInfo = new UseablePeripheral();
                            useablePeripheralInfo.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                            useablePeripheralInfo.SensorType = param.CurReadPeripheralType;
                            useablePeripheralInfo.SenderIndex = param.CurSenderIndex;
                            useablePeripheralInfo.PortIndex = param.CurPortIndex;
                            useablePeripheralInfo.FuncCardIndex = param.CurFuncIndex;
                            useablePeripheralInfo.SensorIndex = param.CurSensorIndex;
                            useablePeripheralInfo.SensorValue = valueInfo.Value;
                            useablePeripheralInfo.CommPort = e.Request.PortName;
                            param.UseablePeripheralList.Add(useablePeripheralInfo);
                        }
                    }
                }
            }

            param.CurSensorIndex++;
            // Channels 0 to 3 are read on each card; after channel 3 the next card index on the
            // same port is probed, so cards are counted up until a probe fails.
            if (param.CurSensorIndex < 4) { ReadLightSendsorOnFunc(param); }
            else
            {
                param.CurFuncIndex++;
                TestFuncCardExist(param);
            }

            return;
        }

        /// <summary>
        /// Steps through NeedReadLightSensorList one request at a time, using CurSenderIndex as the
        /// list position; past the end, the result is reported.
        /// </summary>
        private void ReadSenderOrFuncValue(ReadPeripheralParams param)
        {
            if ((param.NeedReadLightSensorList != null) && (param.CurSenderIndex < param.NeedReadLightSensorList.Count)) { ReadSenderOrFuncSensor(param); }
            else { NotifyPeripheralsLoacteResult(param); }
        }

        /// <summary>
        /// Reads the single location at position CurSenderIndex, choosing the request by the
        /// location's SensorType.
        /// </summary>
        private void ReadSenderOrFuncSensor(ReadPeripheralParams param)
        {
            // A port known from the table supplies CurReadEquipment, and an empty stored serial
            // number is filled from the location; an unknown port gets a new entry that lives only
            // in CurReadEquipment and is not added to the dictionary.
            if (param.AllComDictionay.ContainsKey(param.NeedReadLightSensorList[param.CurSenderIndex].CommPort))
            {
                param.CurReadEquipment = new KeyValuePair<string,OneSerialPortInfo>(param.NeedReadLightSensorList[param.CurSenderIndex].CommPort,
                    param.AllComDictionay[param.NeedReadLightSensorList[param.CurSenderIndex].CommPort]);

                if (String.IsNullOrEmpty(param.CurReadEquipment.Value.FirstSenderSN))
                { param.CurReadEquipment.Value.FirstSenderSN = param.NeedReadLightSensorList[param.CurSenderIndex].FirstSenderSN; }
            }
            else
            {
                param.CurReadEquipment = new KeyValuePair<string, OneSerialPortInfo>(param.NeedReadLightSensorList[param.CurSenderIndex].CommPort,
                    new OneSerialPortInfo() {FirstSenderSN = param.NeedReadLightSensorList[param.CurSenderIndex].FirstSenderSN });
            }

            // A null serial number becomes "", so each result entry carries a non-null string.
            if (string.IsNullOrEmpty(param.CurReadEquipment.Value.FirstSenderSN)) { param.CurReadEquipment.Value.FirstSenderSN = ""; }
          
            // Brightness is read on the location's own CommPort; only the function-card branches
            // resolve the port through GetComPortForm.
            if (param.NeedReadLightSensorList[param.CurSenderIndex].SensorType == PeripheralsType.PERIPHERALS_BRIGHTNESS)
            {
                param.CurReadPeripheralType = PeripheralsType.PERIPHERALS_BRIGHTNESS;
                PackageRequestReadData request = TGProtocolParser.ReadSenderBrightnessLux(param.NeedReadLightSensorList[param.CurSenderIndex].CommPort, 
                    (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               "ReadLightSensorOnSender", null, OnCompletedReadLightSensorCallBack);
                request.UserToken = param;
                _serverProxy.SendRequestReadData(request);
            }
            else
            {
                param.CurReadPeripheralType = PeripheralsType.PERIPHERALS_FUNCCARD;
                // The location's indexes are copied into param so the completion handler can store
                // them in the result entry.
                param.CurPortIndex = param.NeedReadLightSensorList[param.CurSenderIndex].PortIndex;
                param.CurFuncIndex = param.NeedReadLightSensorList[param.CurSenderIndex].FuncCardIndex;
                param.CurSensorIndex = param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex;

                string comPort = GetComPortForm(param.AllComDictionay, param.NeedReadLightSensorList[param.CurSenderIndex]);
                PackageRequestWriteData outDeviceRequest;
                PackageRequestReadData request;

                // Direct out-devices are addressed by sender and channel only, using the
                // FuncCard_SetOutDevice and FuncCard_ReadOutDeviceValue overloads without port and
                // card indexes.
                if (param.NeedReadLightSensorList[param.CurSenderIndex].SensorType == PeripheralsType.PERIPHERALS_DIRECTOUTDEVICE)
                {
                    param.CurReadPeripheralType = PeripheralsType.PERIPHERALS_DIRECTOUTDEVICE;
                    outDeviceRequest = TGProtocolParser.FuncCard_SetOutDevice(comPort, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "", false, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex, BaudRateType.Baudrate_9600,
                        OutDeviceType.OUTDEVICE_SENSOR, null, null);

                    request = TGProtocolParser.FuncCard_ReadOutDeviceValue(comPort, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "ReadLightSendsorOnFunc", (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex, null, OnCompletedReadLightSensorCallBack);
                }
                else
                {
                    param.CurReadPeripheralType = PeripheralsType.PERIPHERALS_FUNCCARD;
                    outDeviceRequest = TGProtocolParser.FuncCard_SetOutDevice(comPort, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex,
                        (byte)param.NeedReadLightSensorList[param.CurSenderIndex].PortIndex, (ushort)param.NeedReadLightSensorList[param.CurSenderIndex].FuncCardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "", false, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex, BaudRateType.Baudrate_9600,
                        OutDeviceType.OUTDEVICE_SENSOR, null, null);

                    request = TGProtocolParser.FuncCard_ReadOutDeviceValue(comPort, (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SenderIndex,
                        (byte)param.NeedReadLightSensorList[param.CurSenderIndex].PortIndex, (ushort)param.NeedReadLightSensorList[param.CurSenderIndex].FuncCardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "ReadLightSendsorOnFunc", (byte)param.NeedReadLightSensorList[param.CurSenderIndex].SensorIndex, null, OnCompletedReadLightSensorCallBack);
                }
                
                request.UserToken = param;

                // As in ReadLightSendsorOnFunc, the mode write is sent immediately before the read
                // in one combination, and only the read continues the chain.
                PackageRequestCombination combPackage = new PackageRequestCombination();
                if (combPackage.PackageList == null) { combPackage.PackageList = new List<PackageBase>(); }

                combPackage.PackageList.Add(outDeviceRequest);
                combPackage.PackageList.Add(request);
                _serverProxy.SendCombinationRequest(combPackage);
            }
        }

        /// <summary>
        /// Finds the port name a location should use: when the location has a serial number, the
        /// port whose first sender reported the same number is chosen, so a controller is still
        /// found if it now sits on another port; otherwise, or with no match, the location's own
        /// CommPort is used.
        /// </summary>
        private string GetComPortForm(Dictionary<string, OneSerialPortInfo> allComDictionay, PeripheralsLocation peripheralsLocation)
        {
            if (String.IsNullOrEmpty(peripheralsLocation.FirstSenderSN))
            { return peripheralsLocation.CommPort; }
            else
            {
                foreach (KeyValuePair<string, OneSerialPortInfo> oneInfo in allComDictionay)
                {
                    if (peripheralsLocation.FirstSenderSN.Equals(oneInfo.Value.FirstSenderSN)) { return oneInfo.Key; }
                }

                return peripheralsLocation.CommPort;
            }
        }

        /// <summary>
        /// Single completion handler for every list read; the CurReadPeripheralType set before
        /// sending decides how the reply is parsed.
        /// </summary>
        private void OnCompletedReadLightSensorCallBack(object sender, CompletePackageRequestEventArgs e)
        {
            ReadPeripheralParams param = (ReadPeripheralParams)e.Request.UserToken;
           
            // A failed read adds nothing, but the walk still moves on to the next location below.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0) { }
            else if (param.CurReadPeripheralType == PeripheralsType.PERIPHERALS_BRIGHTNESS)
            {
                ValueInfo valueInfo;
                if (TGProtocolParser.ParseSenderBrightnessLux((PackageRequestReadData)e.Request, out valueInfo))
                {
                    if (valueInfo.IsValid)
                    {
                        UseablePeripheral useablePeripheralInfo = new UseablePeripheral();
                        useablePeripheralInfo.SensorType = param.CurReadPeripheralType;
                        // The sender index is taken from the request's destination address rather
                        // than from param, since CurSenderIndex here holds the list position.
                        useablePeripheralInfo.SenderIndex = e.Request.DesAddr;
                        useablePeripheralInfo.SensorValue = valueInfo.Value;
                        useablePeripheralInfo.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                        useablePeripheralInfo.CommPort = e.Request.PortName;

                        param.UseablePeripheralList.Add(useablePeripheralInfo);
                    }
                }
            }
            else if (param.CurReadPeripheralType == PeripheralsType.PERIPHERALS_DIRECTOUTDEVICE)
            {
                ValueInfo valueInfo;
                if (TGProtocolParser.FuncCard_ParseOutDeviceValue((PackageRequestReadData)e.Request, out valueInfo))
                {
                    if (valueInfo.IsValid)
                    {
                        UseablePeripheral useablePeripheralInfo = new UseablePeripheral();
                        useablePeripheralInfo.SensorType = param.CurReadPeripheralType;
                        useablePeripheralInfo.SenderIndex = e.Request.DesAddr;
                        useablePeripheralInfo.SensorValue = valueInfo.Value;
                        useablePeripheralInfo.SensorIndex = param.CurSensorIndex;
                        useablePeripheralInfo.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                        useablePeripheralInfo.CommPort = e.Request.PortName;
                        param.UseablePeripheralList.Add(useablePeripheralInfo);
                    }
                }
            }
            else
            {
                PackageRequestReadData package = e.Request as PackageRequestReadData;
                if (package != null)
                {
                    ValueInfo valueInfo;
                    if (TGProtocolParser.FuncCard_ParseOutDeviceValue(package, out valueInfo))
                    {
                        if (valueInfo.IsValid)
                        {
                            UseablePeripheral useablePeripheralInfo = new UseablePeripheral();
                            useablePeripheralInfo.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
                            useablePeripheralInfo.SensorType = param.CurReadPeripheralType;
                            useablePeripheralInfo.SenderIndex = e.Request.DesAddr;
                            useablePeripheralInfo.PortIndex = param.CurPortIndex;
                            useablePeripheralInfo.FuncCardIndex = param.CurFuncIndex;
                            useablePeripheralInfo.SensorIndex = param.CurSensorIndex;
                            useablePeripheralInfo.SensorValue = valueInfo.Value;
                            useablePeripheralInfo.CommPort = e.Request.PortName;

                            param.UseablePeripheralList.Add(useablePeripheralInfo);
                        }
                    }
                }
            }

            // Moves to the next list entry whatever the outcome, so one unreadable location does
            // not stop the rest.
            param.CurSenderIndex++;
            ReadSenderOrFuncValue(param);
            return;
        }

        private delegate void TryPeripheralsOnSenderDele(ReadPeripheralParams param);
        
        /// <summary>
        /// Raises the callback on a thread-pool thread after a 50 ms pause, so it never runs on the
        /// thread of the last completion; the collected list object itself is handed over, and a
        /// null callback means the result is dropped.
        /// </summary>
        private void NotifyPeripheralsLoacteResult(ReadPeripheralParams param)
        {           
            ThreadPool.QueueUserWorkItem(state =>
            {
                Thread.Sleep(50);

                if (param.Callback != null) 
                {
                    param.Callback(new PeripheralsLocateInfo() { UseablePeripheralList = param.UseablePeripheralList }, param.userToken);                    
                }
            }
            );
        }

        /// <summary>
        /// State of one search, passed from request to request through UserToken; only one request
        /// of a chain is outstanding at a time, so its fields are changed by one handler at a time.
        /// </summary>
        private class ReadPeripheralParams
        {
            /// <summary>
            /// The port being worked on; its Value is the shared object from AllComDictionay except
            /// for list locations on unknown ports.
            /// </summary>
            public KeyValuePair<string, OneSerialPortInfo> CurReadEquipment;
            public Dictionary<string, OneSerialPortInfo> AllComDictionay = new Dictionary<string, OneSerialPortInfo>();
            /// <summary>
            /// Kept here so that successive ReadFirstSenderSN calls continue the same pass over
            /// AllComDictionay.
            /// </summary>
            public IEnumerator<KeyValuePair<string, OneSerialPortInfo>> Enumr = null;
            public PeripheralsType CurReadPeripheralType = PeripheralsType.PERIPHERALS_BRIGHTNESS;
            /// <summary>
            /// Sender index during scanning, but position in NeedReadLightSensorList while the list
            /// is being read.
            /// </summary>
            public int CurSenderIndex = 0;
            public int CurPortIndex = 0;
            public int CurFuncIndex = 0;
            public int CurSensorIndex = 0;
            public List<UseablePeripheral> UseablePeripheralList = new List<UseablePeripheral>();
            public List<PeripheralsLocation> NeedReadLightSensorList = new List<PeripheralsLocation>();
            /// <summary>
            /// True for full scans: after sender brightness, function cards are probed and the end
            /// of the ports finishes the search; false makes the end of the ports start the list
            /// read instead.
            /// </summary>
            public bool IsReadAllFunc = true;
            public ReadPeripheralsCallback Callback = null;
            public object userToken = null;
            public ReadPeripheralParams() { }
        }

        /// <summary>
        /// Per-port record: copied equipment data, and the first sender's serial number as a hex
        /// string once read.
        /// </summary>
        private class OneSerialPortInfo
        {
            public EquipmentInfo EqInfo = null;
            public string FirstSenderSN = "";
            public OneSerialPortInfo() { }
        }
    }
}
