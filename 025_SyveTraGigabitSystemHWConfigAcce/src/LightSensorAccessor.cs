/*
 * Reads each configured ambient light sensor one at a time through the server proxy, then turns
 * the readings into one environment brightness and a target screen brightness. Each read is
 * asynchronous: the request carries a per-run parameter object as its user token, and the
 * completion handler stores the value and starts the next sensor. Sensors are sent either to a
 * sender-card lux read or to a function-card set-then-read pair, and a failed function-card read
 * is retried once through a redundant slave port. When the list runs out, valid readings are
 * averaged, mapped through a brightness table, and passed to the caller's callback.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Holds only the proxy and two lookup tables given at construction. Each ReadEnvironmentBright
    /// call builds its own parameter object, so the state of a run lives there and not in these
    /// fields.
    /// </summary>
    public class LightSensorAccessor
    {
        /// <summary>
        /// Per-run state passed along as the UserToken of every read request, so a completion
        /// handler knows which sensor it answers and where to store the value.
        /// </summary>
        [System.Serializable]
        private class ReadEnvironmentBrightParam
        {
            public CompletedReadEnvironmentBrightCallback Callback { get; set; }
            public AutoBrightExtendData AutoExtendData { get; set; }
            public object UserToken { get; set; }
            /// <summary>
            /// Starts at -1 so that the first increment in ReadNextSensorBright selects list entry
            /// 0. It only ever moves forward.
            /// </summary>
            private int _curReadSenderIndex = -1;
            public int CurReadSenderIndex { get { return _curReadSenderIndex; } set { _curReadSenderIndex = value; } }
            /// <summary>
            /// Gets one LightSensorData per sensor in list order, so the index of each slot matches
            /// CurReadSenderIndex at the time that sensor is read.
            /// </summary>
            public EnvironmentBrightResult Result { get; set; }
        }

        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Maps a first-sender serial number to its com port name. FindComFromSN returns an empty
        /// string for a serial that is not in the map.
        /// </summary>
        private Dictionary<string, string> _snAndComMappingDict;
        /// <summary>
        /// Keyed by com port. Each list holds master/slave sender and port pairs, which are used
        /// only for the redundancy retry of function-card reads.
        /// </summary>
        private SerializableDictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic;

        public LightSensorAccessor(ILCTServerBaseProxy serverProxy, Dictionary<string, string> snAndComMappingDict, SerializableDictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic)
        {
            this._serverProxy = serverProxy;
            this._snAndComMappingDict = snAndComMappingDict;
            this._senderRedundancyDic = senderRedundancyDic;
        }

        #region 获取环境亮度

        /// <summary>
        /// Returns as soon as the first request is sent, and the result arrives later through the
        /// callback. With an empty sensor list, the callback runs before this returns, with no
        /// data, IsHaveOneOK false and environment brightness 0.
        /// </summary>
        public void ReadEnvironmentBright(AutoBrightExtendData auto, CompletedReadEnvironmentBrightCallback callback, object userToken)
        {
            ReadEnvironmentBrightParam param = new ReadEnvironmentBrightParam();
            param.AutoExtendData = auto;
            param.Callback = callback;
            param.UserToken = userToken;

            param.Result = new EnvironmentBrightResult();
            param.Result.AllSensorData = new List<LightSensorData>();

            this.ReadEnvironmentBright(param);
        }

        /// <summary>
        /// The single step used to start a run, after every completion, and after any sensor that
        /// cannot be sent. It either starts the next read or finishes the run.
        /// </summary>
        private void ReadEnvironmentBright(ReadEnvironmentBrightParam param)
        {
            bool ret = this.ReadNextSensorBright(param);
            if (!ret)
            {
                this.CompletedReadSensorsBright(param);
            }
        }

        /// <summary>
        /// Moves to the next sensor, adds its result slot and sends the request by sensor type. It
        /// returns true when a request is in flight or the chain went on inside the call.
        /// </summary>
        private bool ReadNextSensorBright(ReadEnvironmentBrightParam param)
        {
            try
            {
                // The index is raised before the bounds check. Once it passes the end, every
                // further call returns false.
                param.CurReadSenderIndex++;
                if (param.CurReadSenderIndex < param.AutoExtendData.UseLightSensorList.Count)
                {
                    PeripheralsLocation locateInfo = param.AutoExtendData.UseLightSensorList[param.CurReadSenderIndex];

                    LightSensorData readSensorData = new LightSensorData()
                    {
                        SensorLocation = locateInfo,
                        SensorValue = new ValueInfo(),
                    };
                    // The slot is added before the request is sent because both completion
                    // handlers write through AllSensorData[curIndex]. This keeps Count equal to
                    // CurReadSenderIndex + 1.
                    param.Result.AllSensorData.Add(readSensorData);

                    SystemLogCtrl.Info("ReadNextSensorBright-" +
                    string.Format("SensorType:{0}, ", locateInfo.SensorType) +
                    string.Format("SenderIndex:{0},", locateInfo.SenderIndex) +
                    string.Format("PortIndex:{0}", locateInfo.PortIndex) +
                    string.Format("FuncCardIndex:{0}", locateInfo.FuncCardIndex) +
                    string.Format("SensorIndex:{0}", locateInfo.SensorIndex));

                    // Any type other than the two named here is read as a function-card B-type
                    // sensor.
                    if (locateInfo.SensorType == PeripheralsType.SenderLightSensorPeripheral)
                    {
                        this.ReadLightSensorOnSender(param);
                    }
                    else if (locateInfo.SensorType == PeripheralsType.BSensorOnCommPeripheral)
                    {
                        this.ReadLightSendsorComm(param);
                    }
                    else
                    {
                        //本卡上的B型光感应器
                        this.ReadLightSendsorOnFunc(param, false);
                    }
                    // Also returned when the handler skipped the sensor and the rest of the chain,
                    // possibly including completion, already ran in a nested call. The caller
                    // therefore does not complete a second time.
                    return true;
                }

            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("ReadNextSensorBright Exception:" + e.ToString());
                // A sensor whose dispatch throws keeps its empty value, and the next one is read.
                if (param.CurReadSenderIndex < param.Result.AllSensorData.Count)
                {
                    return this.ReadNextSensorBright(param);
                }
            }
            // Returning false ends the chain. This happens when the list is exhausted or the
            // sensor's slot could not be added.
            return false;
        }

        /// <summary>
        /// Reads lux from a light sensor on a sender card. The card is found by the com port mapped
        /// from FirstSenderSN plus the sender index.
        /// </summary>
        private bool ReadLightSensorOnSender(ReadEnvironmentBrightParam param)
        {
            int curIndex = param.CurReadSenderIndex;
            PeripheralsLocation locateInfo = param.AutoExtendData.UseLightSensorList[curIndex];

            SystemLogCtrl.Info("ReadLightSensorOnSender-locateInfo:CommPort:" + locateInfo.CommPort
                + ", FirstSenderSN:" + locateInfo.FirstSenderSN + ", " +
                string.Format("SensorType:{0}, ", locateInfo.SensorType) +
                string.Format("SenderIndex:{0},", locateInfo.SenderIndex) +
                string.Format("PortIndex:{0}", locateInfo.PortIndex) +
                string.Format("FuncCardIndex:{0}", locateInfo.FuncCardIndex) +
                string.Format("SensorIndex:{0}", locateInfo.SensorIndex));

            string com = FindComFromSN(this._snAndComMappingDict, locateInfo.FirstSenderSN);
            // With no mapping, the slot keeps its freshly built ValueInfo and the chain moves on
            // at once through ReadEnvironmentBright. No caller checks the false return.
            if (com == "")
            {
                SystemLogCtrl.Error("ReadLightSensorOnSender FindComFromSN is null.");
                this.ReadEnvironmentBright(param);
                return false;
            }

            PackageRequestReadData package =
                TGProtocolParser.ReadSenderBrightnessLux(
                com, (byte)locateInfo.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSensorOnSender", null,
                this.OnCompletedReadLightSensorOnSender);

            package.UserToken = param;
            // UserToken, set just above, is the only link from the completion back to this run.
            // The handler casts it back to ReadEnvironmentBrightParam.
            this._serverProxy.SendRequestReadData(package);
            return true;
        }

        //回读光感应器，通讯盒指定C口+B型光感应器
        private bool ReadLightSendsorComm(ReadEnvironmentBrightParam param)
        {
            int curIndex = param.CurReadSenderIndex;
            PeripheralsLocation locateInfo = param.AutoExtendData.UseLightSensorList[curIndex];

            SystemLogCtrl.Info("ReadLightSendsorComm-locateInfo:CommPort:" + locateInfo.CommPort
                + ", FirstSenderSN:" + locateInfo.FirstSenderSN + ", " +
                string.Format("SensorType:{0}, ", locateInfo.SensorType) +
                string.Format("SenderIndex:{0},", locateInfo.SenderIndex) +
                string.Format("PortIndex:{0}", locateInfo.PortIndex) +
                string.Format("FuncCardIndex:{0}", locateInfo.FuncCardIndex) +
                string.Format("SensorIndex:{0}", locateInfo.SensorIndex));

            // The port is taken directly from the location instead of from the serial-number
            // lookup.
            string com = locateInfo.CommPort;
            if (com == "")
            {
                SystemLogCtrl.Error("ReadLightSendsorComm FindComFromSN is null.");
                this.ReadEnvironmentBright(param);
                return false;
            }

            int senderIndex = locateInfo.SenderIndex;
            int portIndex = locateInfo.PortIndex;
            int funcIndex = locateInfo.FuncCardIndex;
            int sensorIndex = locateInfo.SensorIndex;

            // The first package sets the sensor index up as a B-type out device at 9600 baud, and
            // the second reads its value. They are added to one combination in that order. Only
            // the read has a completion handler and the UserToken.
            PackageRequestWriteData package1 = TGProtocolParser.FuncCard_SetOutDevice(
              com, (byte)senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
              false, (byte)sensorIndex, BaudRateType.BR_9600, OutDeviceType.BSensor, null, null);

            // The tag ReadLightSendsorComm does not match the tag on which the handler retries. A
            // failed comm-box read therefore keeps its empty value with no redundancy attempt.
            PackageRequestReadData package2 =
                TGProtocolParser.FuncCard_ReadOutDeviceValue(
                com, (byte)senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSendsorComm", (byte)sensorIndex, null,
                this.OnCompletedReadLightSendsorOnFunc);

            package2.UserToken = param;

            PackageRequestCombination combination = new PackageRequestCombination();
            // Creates the list in case the combination's constructor did not.
            if (combination.PackageList == null)
            {
                combination.PackageList = new List<PackageBase>();
            }
            combination.PackageList.Add(package1);
            combination.PackageList.Add(package2);

            this._serverProxy.SendCombinationRequest(combination);

            return true;
        }

        /// <summary>
        /// Sends the same set-then-read pair, addressed by sender, port and function-card index.
        /// With isRedundancy true, the sender and port are swapped for the slave paired with them
        /// in the redundancy table.
        /// </summary>
        private bool ReadLightSendsorOnFunc(ReadEnvironmentBrightParam param, bool isRedundancy)
        {
            int curIndex = param.CurReadSenderIndex;
            PeripheralsLocation locateInfo = param.AutoExtendData.UseLightSensorList[curIndex];

            SystemLogCtrl.Info("ReadLightSendsorComm-locateInfo:CommPort:" + locateInfo.CommPort
                + ", FirstSenderSN:" + locateInfo.FirstSenderSN + ", " +
                string.Format("SensorType:{0}, ", locateInfo.SensorType) +
                string.Format("SenderIndex:{0},", locateInfo.SenderIndex) +
                string.Format("PortIndex:{0}", locateInfo.PortIndex) +
                string.Format("FuncCardIndex:{0}", locateInfo.FuncCardIndex) +
                string.Format("SensorIndex:{0}", locateInfo.SensorIndex));

            string com = FindComFromSN(this._snAndComMappingDict, locateInfo.FirstSenderSN);
            if (com == "")
            {
                SystemLogCtrl.Error("ReadLightSendsorOnFunc FindComFromSN is null.");
                this.ReadEnvironmentBright(param);
                return false;
            }

            byte senderIndex = (byte)locateInfo.SenderIndex;
            byte portIndex = (byte)locateInfo.PortIndex;
            // The tag tells a first attempt from a retry. The handler retries only on the exact
            // unsuffixed tag, so a failed _Redu attempt is not retried again.
            string redu = "ReadLightSendsorOnFunc";
            if (isRedundancy)
            {
                redu += "_Redu";
                // With no redundancy data for this port, the sensor keeps the empty value the
                // handler already stored, and the chain moves on.
                if (this._senderRedundancyDic == null || !this._senderRedundancyDic.ContainsKey(com))
                {
                    this.ReadEnvironmentBright(param);
                    return true;
                }
                // The lookup uses the master sender and port from the location, and the slave's
                // address replaces both.
                ScreenPortAddrInfo scr = FindSlavePort(this._senderRedundancyDic[com], senderIndex, portIndex);
                if (scr == null)
                {
                    this.ReadEnvironmentBright(param);
                    return false;
                }
                // Only the sender and port indexes change. The function-card and sensor indexes
                // stay as given in the location.
                senderIndex = scr.SenderIndex;
                portIndex = scr.PortIndex;
            }

            int funcIndex = locateInfo.FuncCardIndex;
            int sensorIndex = locateInfo.SensorIndex;

            PackageRequestWriteData package1 = TGProtocolParser.FuncCard_SetOutDevice(
              com, senderIndex, portIndex, (ushort)funcIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
              false, (byte)sensorIndex, BaudRateType.BR_9600, OutDeviceType.BSensor, null, null);

            PackageRequestReadData package2 =
                TGProtocolParser.FuncCard_ReadOutDeviceValue(
                com, senderIndex, portIndex, (ushort)funcIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, redu, (byte)sensorIndex, null,
                this.OnCompletedReadLightSendsorOnFunc);

            package2.UserToken = param;

            PackageRequestCombination combination = new PackageRequestCombination();
            if (combination.PackageList == null)
            {
                combination.PackageList = new List<PackageBase>();
            }
            combination.PackageList.Add(package1);
            combination.PackageList.Add(package2);

            this._serverProxy.SendCombinationRequest(combination);

            return true;
        }

        /// <summary>
        /// Returns the slave address of the first entry whose master sender and port both match. It
        /// returns null for a null or empty list or when nothing matches.
        /// </summary>
        private ScreenPortAddrInfo FindSlavePort(List<SenderRedundancyInfo> reduList, byte senderIndex, byte portIndex)
        {
            if (reduList == null || reduList.Count == 0)
            {
                SystemLogCtrl.Error("FindSlavePort reduList is null.");
                return null;
            }
            SenderRedundancyInfo findRedu = reduList.Find(
                delegate (SenderRedundancyInfo reduInfo)
                {
                    if (reduInfo.MasterPortIndex == portIndex && reduInfo.MasterSenderIndex == senderIndex)
                        return true;
                    else
                        return false;
                });
            if (findRedu == null)
            {
                SystemLogCtrl.Info("SenderRedundancyInfo findRedu is null.");
                return null;
            }
            SystemLogCtrl.Info("FindSlavePort info:" +
                    string.Format("SlaveSenderIndex:{0}", findRedu.SlaveSenderIndex) +
                    string.Format("SlavePortIndex:{0}", findRedu.SlavePortIndex));
            ScreenPortAddrInfo slavePort = new ScreenPortAddrInfo()
            {
                SenderIndex = findRedu.SlaveSenderIndex,
                PortIndex = findRedu.SlavePortIndex,
            };
            return slavePort;
        }

        /// <summary>
        /// Completion handler for sender-card lux reads. The current index still points at the
        /// sensor that was sent, because nothing advances until this handler calls
        /// ReadEnvironmentBright.
        /// </summary>
        private void OnCompletedReadLightSensorOnSender(object sender, CompletePackageRequestEventArgs e)
        {
            ReadEnvironmentBrightParam param = (ReadEnvironmentBrightParam)e.Request.UserToken;

            int curIndex = param.CurReadSenderIndex;
            // Writes the location again. It equals what ReadNextSensorBright stored in the slot.
            param.Result.AllSensorData[curIndex].SensorLocation = param.AutoExtendData.UseLightSensorList[curIndex];

            // Begins as a fresh ValueInfo, so a packaging failure, a communication failure or a
            // non-ok ack stores this in place of a parsed reading.
            ValueInfo curValue = new ValueInfo();
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult !=
                Nova.IO.Port.CommResults.Success || e.Request.AckCode != (byte)AckResults.ok)
            {
                SystemLogCtrl.Error("ReadLightSensorOnSender fail." +
                    string.Format("PackResult:{0}", e.Request.PackResult) +
                    string.Format("CommResult：{0}", e.Request.CommResult) +
                    string.Format("AckCode:{0}", e.Request.AckCode));
            }
            else
            {
                PackageRequestReadData reqRead = (PackageRequestReadData)e.Request;
                TGProtocolParser.ParseSenderBrightnessLux(reqRead, out curValue);
            }

            param.Result.AllSensorData[curIndex].SensorValue = curValue;

            // Moves to the next sensor whether or not this read succeeded.
            this.ReadEnvironmentBright(param);
        }

        /// <summary>
        /// Shared completion handler for comm-box reads, first-attempt function-card reads and
        /// their redundancy retries. The request Tag tells them apart.
        /// </summary>
        private void OnCompletedReadLightSendsorOnFunc(object sender, CompletePackageRequestEventArgs e)
        {
            ReadEnvironmentBrightParam param = (ReadEnvironmentBrightParam)e.Request.UserToken;

            int curIndex = param.CurReadSenderIndex;
            param.Result.AllSensorData[curIndex].SensorLocation = param.AutoExtendData.UseLightSensorList[curIndex];

            ValueInfo curValue = new ValueInfo();
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult !=
                Nova.IO.Port.CommResults.Success || e.Request.AckCode != (byte)AckResults.ok)
            {
                SystemLogCtrl.Error("ReadLightSensorOnSender fail." +
                    string.Format("PackResult:{0}", e.Request.PackResult) +
                    string.Format("CommResult：{0}", e.Request.CommResult) +
                    string.Format("AckCode:{0}", e.Request.AckCode));

                //收发卡上找不到时，尝试从冗余备口找
                if (e.Request.Tag == "ReadLightSendsorOnFunc")
                {
                    // The empty value is stored before the retry, so the slot already has a result
                    // if the retry cannot be sent. The return stops this handler from advancing,
                    // because the retry's own completion or skip advances the chain.
                    param.Result.AllSensorData[curIndex].SensorValue = curValue;
                    this.ReadLightSendsorOnFunc(param, true);
                    return;
                }

            }
            else
            {
                // Parses only when the completed request is a read package, and otherwise the
                // fresh ValueInfo is kept.
                if (e.Request is PackageRequestReadData)
                {
                    PackageRequestReadData reqRead = (PackageRequestReadData)e.Request;
                    TGProtocolParser.FuncCard_ParseOutDeviceValue((PackageRequestReadData)e.Request, out curValue);
                }
            }

            SystemLogCtrl.Info("OnCompletedReadLightSendsorOnFunc SensorValue：" +
                    string.Format("IsValid：{0}", curValue.IsValid) +
                    string.Format("Value：{0}", curValue.Value));

            // Reached on success, or on a failure that is not a first-attempt function-card read.
            // A failed comm-box read or _Redu retry stores the empty value here.
            param.Result.AllSensorData[curIndex].SensorValue = curValue;

            this.ReadEnvironmentBright(param);
        }

        /// <summary>
        /// Final step of a run. It fills the summary fields of the result and calls the caller's
        /// callback with the result and the user token.
        /// </summary>
        private void CompletedReadSensorsBright(ReadEnvironmentBrightParam param)
        {
            // With no callback, nothing is computed, and the fields below are still cleared.
            if (param.Callback != null)
            {
                // True when at least one slot holds a valid reading. A run where every read failed
                // reports false.
                param.Result.IsHaveOneOK = false;
                for (int i = 0; i < param.Result.AllSensorData.Count; i++)
                {
                    if (param.Result.AllSensorData[i].SensorValue.IsValid)
                    {
                        param.Result.IsHaveOneOK = true;
                        break;
                    }
                }

                // The averaged reading is worked out first. The brightness table is then looked up
                // with that reading.
                int environmentBright = CalcEnvironmentBright(param);

                int adjustBrightness = GetEnvironmentMap(param.AutoExtendData.AutoBrightMappingList, environmentBright);
                SystemLogCtrl.Info(String.Format("CompletedReadSensorsBright adjustBrightness: {0}", adjustBrightness));

                param.Result.EnvironmentBright = environmentBright;
                param.Result.ScreenBrighAdjustTo = adjustBrightness;
                param.Callback(param.Result, param.UserToken);
            }

            // With Callback cleared, a later call into this method on the same param computes
            // nothing and calls no one.
            param.Callback = null;
            param.UserToken = null;
        }

        /// <summary>
        /// Piecewise-linear lookup from environment brightness to display brightness. Readings
        /// outside the table are clamped to its first or last display value, and 0 is returned when
        /// the table is null or empty.
        /// </summary>
        private int GetEnvironmentMap(List<DisplayAutoBrightMapping> mapping, int environmentBright)
        {
            int resBright = 0;
            if (mapping == null || mapping.Count == 0)
            {
                SystemLogCtrl.Error("GetEnvironmentMap mapping is null.");
                return resBright;
            }

            // Sorts the caller's mapping list in place by EnvironmentBright in ascending order.
            // The search below relies on that order.
            mapping.Sort(
                    delegate (DisplayAutoBrightMapping first, DisplayAutoBrightMapping second)
                    {
                        if (first.EnvironmentBright < second.EnvironmentBright)
                            return -1;
                        else if (first.EnvironmentBright == second.EnvironmentBright)
                            return 0;
                        else return 1;
                    });

            // Finds the first table point whose environment value is at or above the reading.
            int findIndex = -1;
            for (int i = 0; i < mapping.Count; i++)
            {
                if (environmentBright <= mapping[i].EnvironmentBright)
                {
                    findIndex = i;
                    SystemLogCtrl.Info(string.Format("获取到亮度策略：findIndex:{0}，", findIndex) +
                        string.Format("环境光：{0},", mapping[i].EnvironmentBright) +
                        string.Format("调节亮度值：{0}", mapping[i].DisplayBright));
                    break;
                }
            }

            SystemLogCtrl.Info(string.Format("GetEnvironmentMap findIndex:{0}", findIndex));

            //小于亮度值，最小亮度
            if (findIndex == 0)
            {
                // A reading at or below the smallest environment point takes the first entry's
                // display brightness without interpolation.
                resBright = mapping[0].DisplayBright;
                SystemLogCtrl.Info(string.Format("环境光小于映射表里最小的，用最小的亮度。 resBright:{0}", resBright));
                return resBright;
            }

            //大于值，用亮度最大的值
            if (findIndex == -1)
            {
                SystemLogCtrl.Info(string.Format("环境光大于映射表里最小的，用最大的亮度。 resBright:{0}", resBright));
                // When the reading is above every environment point, the last entry's display
                // brightness is used.
                resBright = mapping[mapping.Count - 1].DisplayBright;
                return resBright;
            }

            // At this point mapping[findIndex - 1].EnvironmentBright < environmentBright <=
            // mapping[findIndex].EnvironmentBright, so envRange is always positive.
            int maxTri1Env = mapping[findIndex].EnvironmentBright;
            int maxTri1Display = mapping[findIndex].DisplayBright;

            int minTri1Env = mapping[findIndex - 1].EnvironmentBright;
            int minTri1Display = mapping[findIndex - 1].DisplayBright;

            int envRange = maxTri1Env - minTri1Env;
            int calcOffEnv = environmentBright - minTri1Env;

            int displayRange = maxTri1Display - minTri1Display;
            // Example with table (0,10), (100,50), (1000,100) and a reading of 550. findIndex is
            // 2, envRange is 900, calcOffEnv is 450 and displayRange is 50. 450/900*50 = 25, plus
            // 50 gives 75. The cast truncates toward zero.
            resBright = (int)(1.0f * calcOffEnv / envRange * displayRange) + minTri1Display;

            SystemLogCtrl.Info(string.Format("GetEnvironmentMap resBright:{0}", resBright));

            return resBright;
        }

        //取有效值的平均值
        private int CalcEnvironmentBright(ReadEnvironmentBrightParam param)
        {
            // Copies only the valid readings, with their locations, into a new list, so sorting
            // and trimming leave the result slots untouched.
            List<LightSensorData> sensorDataList = new List<LightSensorData>();
            List<LightSensorData> allSensorDataList = param.Result.AllSensorData;
            for (int i = 0; i < allSensorDataList.Count; i++)
            {
                ValueInfo valInfo = allSensorDataList[i].SensorValue;
                if (valInfo.IsValid)
                {
                    //参与计算的数据。加入到一个构造的list中
                    LightSensorData addData = new LightSensorData()
                    {
                        SensorLocation = allSensorDataList[i].SensorLocation,
                        SensorValue = valInfo,
                    };
                    sensorDataList.Add(addData);
                }
            }

            // Sorting by value puts the lowest reading at index 0 and the highest at the end, so
            // trimming removes the extremes.
            sensorDataList.Sort(
                delegate (LightSensorData first, LightSensorData second)
                {
                    if (first.SensorValue.Value < second.SensorValue.Value)
                        return -1;
                    else if (first.SensorValue.Value == second.SensorValue.Value)
                        return 0;
                    else return 1;
                });

            SystemLogCtrl.Info(string.Format("CalcEnvironmentBright sensorDataList:{0}", sensorDataList.Count));

            int totalRankCount = sensorDataList.Count;
            // Trimming needs at least three readings so that one is left. With one or two valid
            // readings, the plain mean is used even under RemoveMaxAndMin.
            if (param.AutoExtendData.CalcType == AutoBrightCalcType.RemoveMaxAndMin && totalRankCount >= 3)
            {
                sensorDataList.RemoveAt(sensorDataList.Count - 1);
                sensorDataList.RemoveAt(0);
                totalRankCount = totalRankCount - 2;
            }
            // With no valid reading, the environment brightness is 0, and that value is then
            // mapped like any other reading.
            if (totalRankCount == 0)
            {
                return 0;
            }

            float totalValue = 0;
            for (int i = 0; i < totalRankCount; i++)
            {
                ValueInfo curInfo = sensorDataList[i].SensorValue;
                totalValue += curInfo.Value;
            }

            // The float sum is divided by the count and truncated toward zero. For example, 100,
            // 200 and 900 give 200 with RemoveMaxAndMin and 400 without it.
            int avgValue = (int)(totalValue / totalRankCount);

            SystemLogCtrl.Info(string.Format("CalcEnvironmentBright avgValue:{0}", avgValue));
            return avgValue;
        }

        /// <summary>
        /// Returns an empty string rather than null for a serial with no mapping. Both callers
        /// compare against an empty string to skip the sensor.
        /// </summary>
        private string FindComFromSN(Dictionary<string, string> snAndComMappingDict, string firstSenderSN)
        {
            if (snAndComMappingDict.ContainsKey(firstSenderSN))
            {
                return snAndComMappingDict[firstSenderSN];
            }
            return "";
        }

        #endregion 获取环境亮度
    }
}
