/*
 * Reads ambient light from a list of sensors one at a time and reports an averaged brightness plus
 * the screen brightness mapped from it. The public entry seeds a state object that rides in each
 * request's UserToken. Each step sends one asynchronous request, and its completion handler stores
 * the value and calls the dispatcher again, which moves to the next sensor or, when none is left,
 * finishes the pass. SenderLight sensors are read from their sender. CommLight sensors and all
 * other types are read through a function card with a configure-then-read combined request, and
 * only the other types get one retry through the slave port of a redundant sender pair when their
 * read fails. Sensors that cannot be addressed are skipped and keep a default value.
 */
using System;
using System.Collections.Generic;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class LightSensorAccessor
    {
        ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Maps a sensor's FirstSenderSN to the COM port name used to address it; a missing key
        /// makes FindComFromSN return an empty string, and nothing is sent for that sensor.
        /// </summary>
        Dictionary<string, string> _snAndComMappingDict = null;
        /// <summary>
        /// Redundant sender pairs keyed by COM port name, consulted only for the function-card
        /// retry; it may be null, in which case the retry is dropped and the pass moves on.
        /// </summary>
        SerializableDictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = null;
        public LightSensorAccessor(ILCTServerBaseProxy serverProxy, Dictionary<string, string> snAndComMappingDict, SerializableDictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic)
        {
            _serverProxy = serverProxy;
            _snAndComMappingDict = snAndComMappingDict;
            _senderRedundancyDic = senderRedundancyDic;
        }

        /// <summary>
        /// Carries one read's state across asynchronous callbacks: it is attached as the UserToken
        /// of every read request and cast back in the completion handlers, so one instance covers a
        /// whole pass over the sensor list.
        /// </summary>
        [Serializable]
        class ReadEnvironmentBrightParam
        {
            public CompletedReadEnvironmentBrightCallback Callback { get; set; }
            public AutoBrightExtendData AutoExtendData { get; set; }
            public object UserToken { get; set; }
            public int CurReadSenderIndex { get { return _curReadSenderIndex; } set { _curReadSenderIndex = value; } }
            public EnvironmentBrightResult Result { get; set; }

            /// <summary>
            /// Starts at -1 so that the first increment in ReadNextSensorBright points at sensor 0.
            /// </summary>
            int _curReadSenderIndex = -1;
        }
        /// <summary>
        /// Returns once the first request is sent and the callback comes later from a completion
        /// handler. When no sensor can be sent at all, for example with an empty
        /// UseLightSensorList, the callback runs before this method returns.
        /// </summary>
        public void ReadEnvironmentBright(AutoBrightExtendData auto, CompletedReadEnvironmentBrightCallback callback, object userToken)
        {
            ReadEnvironmentBrightParam param = new ReadEnvironmentBrightParam
            {
                AutoExtendData = auto,
                Callback = callback,
                UserToken = userToken
            };

            // AllSensorData gets one entry per sensor reached, at the same index as in
            // UseLightSensorList, which the completion handlers rely on when they write into it by
            // CurReadSenderIndex.
            param.Result = new EnvironmentBrightResult();
            param.Result.AllSensorData = new List<LightSensorData>();

            ReadEnvironmentBright(param);
        }

        /// <summary>
        /// Drives the chain: it is called at the start and again from each completion handler; a
        /// false from ReadNextSensorBright means no request is in flight, so the pass is finished.
        /// </summary>
        private void ReadEnvironmentBright(ReadEnvironmentBrightParam param)
        {
            if (!ReadNextSensorBright(param))
            {
                CompletedReadSensorsBright(param);
            }
        }
        /// <summary>
        /// Returns true when a request for the current or a later sensor is in flight, false when
        /// the list is exhausted. Sensors that cannot be sent are skipped by recursing, so in a
        /// list of three where the first has no known COM port, index 0 keeps a default slot and
        /// index 1 is sent in the same call.
        /// </summary>
        private bool ReadNextSensorBright(ReadEnvironmentBrightParam param)
        {
            try
            {
                param.CurReadSenderIndex++;
                if (param.CurReadSenderIndex < param.AutoExtendData.UseLightSensorList.Count)
                {
                    // The slot is added before sending so its index matches CurReadSenderIndex
                    // even when the send is skipped or throws.
                    param.Result.AllSensorData.Add(new LightSensorData { SensorLocation = param.AutoExtendData.UseLightSensorList[param.CurReadSenderIndex], SensorValue = new ValueInfo() });
                    PeripheralsLocation sensor = param.AutoExtendData.UseLightSensorList[param.CurReadSenderIndex];
                    bool isSent;
                    // Any type other than SenderLight and CommLight is treated as a function-card
                    // sensor addressed by serial number.
                    if (sensor.SensorType == PeripheralsType.SenderLight)
                    {
                        isSent = ReadLightSensorOnSender(param);
                    }
                    else if (sensor.SensorType == PeripheralsType.CommLight)
                    {
                        isSent = ReadLightSendsorComm(param);
                    }
                    else
                    {
                        isSent = ReadLightSendsorOnFunc(param, false);
                    }
                    if (!isSent)
                    {
                        return ReadNextSensorBright(param);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // An exception skips the current sensor, which keeps its invalid value, and the next
                // one is tried; if no slot was added for it, the caller completes with what was read.
                ex.ToString();
                if (param.CurReadSenderIndex < param.Result.AllSensorData.Count)
                {
                    return ReadNextSensorBright(param);
                }
                return false;
            }
        }
        /// <summary>
        /// Looks up the COM port from the sensor's FirstSenderSN and sends one brightness read to
        /// its SenderIndex; false means nothing was sent and the caller moves on.
        /// </summary>
        private bool ReadLightSensorOnSender(ReadEnvironmentBrightParam param)
        {
            int curIndex = param.CurReadSenderIndex;
            PeripheralsLocation sensor = param.AutoExtendData.UseLightSensorList[curIndex];
            string com = FindComFromSN(_snAndComMappingDict, sensor.FirstSenderSN);
            if (com == "")
            {
                return false;
            }
            PackageRequestReadData req =
            TGProtocolParser.ReadSenderBrightnessLux(com, (byte)sensor.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
              "ReadLightSensorOnSender", null, OnCompletedReadLightSensorOnSender);
            // The state travels with the request so OnCompletedReadLightSensorOnSender can recover
            // which pass and which sensor the reply belongs to.
            req.UserToken = param;
            _serverProxy.SendRequestReadData(req);

            return true;
        }

        /// <summary>
        /// Reads a function-card sensor through the sensor's own CommPort instead of a
        /// serial-number lookup, using the overloads that take no port or card index. Its tag
        /// differs from ReadLightSendsorOnFunc's, so a failed reply here gets no redundancy retry
        /// in the completion handler.
        /// </summary>
        private bool ReadLightSendsorComm(ReadEnvironmentBrightParam param)
        {
            int sensorIndex = param.CurReadSenderIndex;
            PeripheralsLocation sensor = param.AutoExtendData.UseLightSensorList[sensorIndex];
            string com = sensor.CommPort;
            if (com == "")
            {
                return false;
            }

            int senderIndex = sensor.SenderIndex;
            int portIndex = sensor.PortIndex;
            int funcCardIndex = sensor.FuncCardIndex;
            int funcSensorIndex = sensor.SensorIndex;

            // The first package configures the card's sensor slot for a TSL2591 light sensor at
            // 9600 baud and has no callback; the second reads the value, and only it carries the
            // callback and the state.
            PackageRequestWriteData reqSetOutDevice =
            TGProtocolParser.FuncCard_SetOutDevice(com,
                (byte)senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                false, (byte)funcSensorIndex, BaudRateType.Baud_9600, OutDeviceType.TSL2591_LightSensor,
                null, null);


            PackageRequestReadData reqOut =
            TGProtocolParser.FuncCard_ReadOutDeviceValue(com, (byte)senderIndex,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSendsorComm", (byte)funcSensorIndex,
            null, OnCompletedReadLightSendsorOnFunc);
            reqOut.UserToken = param;

            // Both packages go into one combination so the configure step is sent ahead of the
            // read.
            PackageRequestCombination reqCom = new PackageRequestCombination();
            if (reqCom.PackageList == null)
            {
                reqCom.PackageList = new List<PackageBase>();
            }
            reqCom.PackageList.Add(reqSetOutDevice);
            reqCom.PackageList.Add(reqOut);
            _serverProxy.SendCombinationRequest(reqCom);

            return true;
        }

        /// <summary>
        /// Builds and sends the configure-and-read pair for a function-card sensor. With
        /// isRedundancy false it addresses the sensor's own sender and port. With true it swaps in
        /// the slave sender and port of the matching redundant pair and tags the read with a _Redu
        /// suffix, so a failed retry is not retried again.
        /// </summary>
        private bool ReadLightSendsorOnFunc(ReadEnvironmentBrightParam param, bool isRedundancy)
        {
            int sensorIndex = param.CurReadSenderIndex;
            PeripheralsLocation sensor = param.AutoExtendData.UseLightSensorList[sensorIndex];
            string com = FindComFromSN(_snAndComMappingDict, sensor.FirstSenderSN);
            if (com == "")
            {
                return false;
            }
            byte senderIndex = (byte)sensor.SenderIndex;
            byte portIndex = (byte)sensor.PortIndex;
            string tag = "ReadLightSendsorOnFunc";
            if (isRedundancy)
            {
                tag += "_Redu";
                // When no pair list exists for the COM port, or no pair matches, the retry is
                // dropped and the pass moves on to the next sensor from here; the only caller
                // passing true is the completion handler, which ignores the returned value.
                if (_senderRedundancyDic != null && _senderRedundancyDic.ContainsKey(com))
                {
                    ScreenPortAddrInfo slave = FindSlavePort(_senderRedundancyDic[com], senderIndex, portIndex);
                    if (slave != null)
                    {
                        senderIndex = slave.SenderIndex;
                        portIndex = slave.PortIndex;
                    }
                    else
                    {
                        ReadEnvironmentBright(param);
                        return false;
                    }
                }
                else
                {
                    ReadEnvironmentBright(param);
                    return true;
                }
            }
            int funcCardIndex = sensor.FuncCardIndex;
            int funcSensorIndex = sensor.SensorIndex;

            PackageRequestWriteData reqSetOutDevice =
            TGProtocolParser.FuncCard_SetOutDevice(com,
                senderIndex, portIndex, (ushort)funcCardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                false, (byte)funcSensorIndex, BaudRateType.Baud_9600, OutDeviceType.TSL2591_LightSensor,
                null, null);


            PackageRequestReadData reqOut =
            TGProtocolParser.FuncCard_ReadOutDeviceValue(com, senderIndex, portIndex,
            (ushort)funcCardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, (byte)funcSensorIndex,
            null, OnCompletedReadLightSendsorOnFunc);
            reqOut.UserToken = param;

            PackageRequestCombination reqCom = new PackageRequestCombination();
            if (reqCom.PackageList == null)
            {
                reqCom.PackageList = new List<PackageBase>();
            }
            reqCom.PackageList.Add(reqSetOutDevice);
            reqCom.PackageList.Add(reqOut);
            _serverProxy.SendCombinationRequest(reqCom);

            return true;
        }

        /// <summary>
        /// Returns the slave address of the first pair whose master sender and port match, or null
        /// for a null or empty list or no match. Example: for a pair with master sender 0, port 1
        /// and slave sender 1, port 1, input (0, 1) yields sender 1, port 1.
        /// </summary>
        private ScreenPortAddrInfo FindSlavePort(List<SenderRedundancyInfo> reduList, byte senderIndex, byte portIndex)
        {
            if (reduList == null || reduList.Count == 0)
            {
                return null;
            }

            SenderRedundancyInfo info = reduList.Find(reduInfo =>
                {
                    if (reduInfo.MasterPortIndex == portIndex && reduInfo.MasterSenderIndex == senderIndex)
                    {
                        return true;
                    }
                    return false;
                });
            if (info == null)
            {
                return null;
            }
            return new ScreenPortAddrInfo { SenderIndex = info.SlaveSenderIndex, PortIndex = info.SlavePortIndex };
        }

        #region 从Sender上读LightSensor

        /// <summary>
        /// Stores the reply of a sender-side read into the current slot and resumes the chain. A
        /// packet, communication or ack result other than OK leaves the slot with a new default
        /// ValueInfo; otherwise the lux value is parsed from the reply.
        /// </summary>
        private void OnCompletedReadLightSensorOnSender(object sender, CompletePackageRequestEventArgs e)
        {
            ReadEnvironmentBrightParam param = (ReadEnvironmentBrightParam)((RecvedPackageRequestEventArgs)e).Request.UserToken;
            int sensorIndex = param.CurReadSenderIndex;
            param.Result.AllSensorData[sensorIndex].SensorLocation = param.AutoExtendData.UseLightSensorList[sensorIndex];

            ValueInfo senderValue = new ValueInfo();
            if (((RecvedPackageRequestEventArgs)e).Request.PackResult != PackageResults.OK
                    || ((RecvedPackageRequestEventArgs)e).Request.CommResult != CommResults.OK
                    || ((RecvedPackageRequestEventArgs)e).Request.AckCode != (byte)AckResults.OK)
            {
            }
            else
            {
                TGProtocolParser.ParseSenderBrightnessLux((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out senderValue);
            }
            param.Result.AllSensorData[sensorIndex].SensorValue = senderValue;

            // Resuming here is what advances to the next sensor; a reply that skipped this call
            // would leave the pass with no callback.
            ReadEnvironmentBright(param);
        }
        #endregion

        #region 从功能卡上读LightSensor

        /// <summary>
        /// Handles replies of both function-card paths and of the redundancy retry. A failed reply
        /// tagged exactly ReadLightSendsorOnFunc triggers one retry through the slave port and
        /// returns, leaving the retry's own reply to resume the chain. Failures tagged
        /// ReadLightSendsorComm or with the _Redu suffix fall through and store a default value.
        /// </summary>
        private void OnCompletedReadLightSendsorOnFunc(object sender, CompletePackageRequestEventArgs e)
        {
            ReadEnvironmentBrightParam param = (ReadEnvironmentBrightParam)((RecvedPackageRequestEventArgs)e).Request.UserToken;
            int sensorIndex = param.CurReadSenderIndex;
            param.Result.AllSensorData[sensorIndex].SensorLocation = param.AutoExtendData.UseLightSensorList[sensorIndex];

            ValueInfo senderValue = new ValueInfo();

            if (((RecvedPackageRequestEventArgs)e).Request.PackResult != PackageResults.OK
                || ((RecvedPackageRequestEventArgs)e).Request.CommResult != CommResults.OK
                || ((RecvedPackageRequestEventArgs)e).Request.AckCode != (byte)AckResults.OK)
            {
                if (((RecvedPackageRequestEventArgs)e).Request.Tag == "ReadLightSendsorOnFunc")
                {
                    param.Result.AllSensorData[sensorIndex].SensorValue = senderValue;
                    ReadLightSendsorOnFunc(param, true);
                    return;
                }
            }
            else
            {
                // Only the read package is registered with this handler, and the type check guards
                // the cast before parsing.
                if (((RecvedPackageRequestEventArgs)e).Request is PackageRequestReadData)
                {
                    PackageRequestReadData req = (PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request;
                    TGProtocolParser.FuncCard_ParseOutDeviceValue(req, out senderValue);
                }
            }
            param.Result.AllSensorData[sensorIndex].SensorValue = senderValue;
            ReadEnvironmentBright(param);
        }


        #endregion

        /// <summary>
        /// Finishes a pass. IsHaveOneOK is true when at least one slot holds a valid value; then
        /// the averaged brightness is mapped through AutoBrightMappingList to a screen brightness,
        /// and the callback fires. Callback and token are cleared afterwards so a second call on
        /// the same state does not report again.
        /// </summary>
        private void CompletedReadSensorsBright(ReadEnvironmentBrightParam param)
        {
            if (param.Callback != null)
            {
                param.Result.IsHaveOneOK = false;
                for (int i = 0; i < param.Result.AllSensorData.Count; i++)
                {
                    if (param.Result.AllSensorData[i].SensorValue.IsValid)
                    {
                        param.Result.IsHaveOneOK = true;
                        break;
                    }
                }

                param.Result.EnvironmentBright = CalcEnvironmentBright(param);
                param.Result.ScreenBrighAdjustTo = 
                    CustomTransform.GetScreenBrightFromEnvironmentMapping(param.AutoExtendData.AutoBrightMappingList, param.Result.EnvironmentBright);
                param.Callback(param.Result, param.UserToken);
            }
            param.Callback = null;
            param.UserToken = null;
        }

        #region 计算环境亮度
        /// <summary>
        /// Averages only valid readings after sorting them ascending. With RemoveMaxAnMin and
        /// values 10, 100, 20, 40, the sorted list 10, 20, 40, 100 loses both ends and gives (20 +
        /// 40) / 2 = 30; without removal it gives 170 / 4 = 42.5, truncated to 42. With one or two
        /// valid values the ends are kept, and with none the result is 0.
        /// </summary>
        private int CalcEnvironmentBright(ReadEnvironmentBrightParam param)
        {
            List<LightSensorData> newAllSensorData = new List<LightSensorData>();
            for (int i = 0; i < param.Result.AllSensorData.Count; i++)
            {
                ValueInfo value = param.Result.AllSensorData[i].SensorValue;
                if (!value.IsValid)
                {
                    continue;
                }
                LightSensorData sensorData = new LightSensorData { SensorLocation = param.Result.AllSensorData[i].SensorLocation, SensorValue = value };
                newAllSensorData.Add(sensorData);
            }

            // Ascending order puts the minimum at index 0 and the maximum at the end, which the
            // removal below depends on.
            newAllSensorData.Sort(new Comparison<LightSensorData>((first, second) => {
                if (first.SensorValue.Value < second.SensorValue.Value)
                {
                    return -1;
                }
                else if (first.SensorValue.Value == second.SensorValue.Value)
                {
                    return 0;
                }
                return 1;
            } ));

            float sum = 0;
            int count = newAllSensorData.Count;
            if (param.AutoExtendData.CalcType == AutoBrightCalcType.RemoveMaxAnMin && count >= 3)
            {
                //只有在采集点数不少于3个的情况下采用去掉最大值和最小值的计算方式
                newAllSensorData.RemoveAt(newAllSensorData.Count - 1);
                newAllSensorData.RemoveAt(0);
                count -= 2;
            }
            
            if (count == 0)
            {
                return 0;
            }

            for (int i = 0; i < count; i++)
            {
                ValueInfo valueInfo = newAllSensorData[i].SensorValue;
                sum += valueInfo.Value;
            }
            return (int)(sum / count);  // 此时环境亮度就已经平均后的环境亮度
        }
        #endregion

        #region private methods

        /// <summary>
        /// Returns an empty string when the serial number is unknown; both callers check for it and
        /// then send nothing.
        /// </summary>
        private string FindComFromSN(Dictionary<string, string> snAndComMappingDict, string firstSenderSN)
        {
            if (snAndComMappingDict.ContainsKey(firstSenderSN))
            {
                return snAndComMappingDict[firstSenderSN];
            }
            return "";
        }
        #endregion
    }
}
