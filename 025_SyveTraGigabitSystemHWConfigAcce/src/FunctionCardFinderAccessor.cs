/*
 * Finds function cards reachable through system-controller equipment by walking a chain of
 * asynchronous read requests. A public entry method copies the matching entries from the server
 * proxy's equipment table into a ReadFunctionCardParams object. That object travels as each
 * request's UserToken and carries all progress state. For each entry the chain first reads a
 * controller SN, then probes sender, port and card positions one request at a time, and each
 * completion handler issues the next request. When the entries run out, the collected locations go
 * to the caller's callback on a thread-pool thread.
 */
using System.Collections.Generic;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.IO.Port;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System.Threading;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 由于从机功能卡使用设置串口接口界面比较特殊，决定单独写一个查找功能卡的接口类
    /// </summary>
    public class FunctionCardFinderAccessor
    {
        /// <summary>
        /// Every request goes through this proxy, and its EquimentObject is locked while the
        /// equipment table is scanned.
        /// </summary>
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy; public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy { get { return _serverProxy; } set { _serverProxy = value; } }

        public FunctionCardFinderAccessor(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// 查找本选定端口通信上的所有功能卡
        /// </summary>
        /// <param name="callback">回调函数，表示定位完毕</param>
        /// <param name="userToken">对应该次查找的唯一标志</param>
        public void ReadAllFunctionCardOnPort(ReadFunctionCardCallback callback, object userToken)
        {
            ReadFunctionCardParams param = new ReadFunctionCardParams();
            param.Callback = callback;
            param.userToken = userToken;

            // The lock covers only the scan of the shared table. The requests that follow run
            // outside it and use only the copied ModuleID and EquipTypeCount.
            lock (_serverProxy.EquimentObject)
            {
                foreach (KeyValuePair<string, EquipmentInfo> equipmentInfo in _serverProxy.EquipmentTable)
                {
                    if (CustomTransform.IsSystemController(equipmentInfo.Value.ModuleID))
                    {
                        // A new EquipmentInfo holds only the two fields the probing needs, so
                        // later steps do not read the shared table entry.
                        EquipmentInfo newTemp = new EquipmentInfo()
                        {
                            ModuleID = equipmentInfo.Value.ModuleID,
                            EquipTypeCount = equipmentInfo.Value.EquipTypeCount
                        };

                        param.AllComDictionay.Add(equipmentInfo.Key, new OneSerialPortInfo() { EqInfo = newTemp, FirstSenderSN = "" });
                    }
                }
            }

            // Starts the chain and returns before any request completes. Results arrive only
            // through the callback.
            ReadFirstSenderSN(param);
        }

        /// <summary>
        /// 查找本选定端口通信上的所有功能卡
        /// </summary>
        public void ReadSpecComFunctionCardOnPort(string comName, ReadFunctionCardCallback callback, object userToken)
        {
            ReadFunctionCardParams param = new ReadFunctionCardParams();
            param.Callback = callback;
            param.userToken = userToken;

            lock (_serverProxy.EquimentObject)
            {
                foreach (KeyValuePair<string, EquipmentInfo> equipmentInfo in _serverProxy.EquipmentTable)
                {
                    // Keeps only the entry whose key equals comName. If none matches, the
                    // dictionary stays empty and the callback fires with an empty list.
                    if (equipmentInfo.Key == comName && CustomTransform.IsSystemController(equipmentInfo.Value.ModuleID))
                    {
                        EquipmentInfo newTemp = new EquipmentInfo()
                        {
                            ModuleID = equipmentInfo.Value.ModuleID,
                            EquipTypeCount = equipmentInfo.Value.EquipTypeCount
                        };

                        param.AllComDictionay.Add(equipmentInfo.Key, new OneSerialPortInfo() { EqInfo = newTemp, FirstSenderSN = "" });
                    }
                }
            }

            ReadFirstSenderSN(param);
        }

        private delegate void TryPeripheralsOnSenderDele(ReadFunctionCardParams param);

        /// <summary>
        /// Holds the state for one search and is shared by every step of the chain. Each public
        /// call creates its own instance, so separate searches do not share counters.
        /// </summary>
        private class ReadFunctionCardParams
        {
            public Dictionary<string, OneSerialPortInfo> AllComDictionay = new Dictionary<string, OneSerialPortInfo>();
            /// <summary>
            /// Created on the first ReadFirstSenderSN call and advanced on every later one, so the
            /// chain visits each entry once.
            /// </summary>
            public IEnumerator<KeyValuePair<string, OneSerialPortInfo>> Enumr;
            public KeyValuePair<string, OneSerialPortInfo> CurReadEquipment;
            /// <summary>
            /// The sender, port and card indices of the next probe, all zero-based.
            /// </summary>
            public int CurSenderIndex;
            public int CurPortIndex;
            public int CurFuncIndex;
            public ReadFunctionCardCallback Callback;
            public object userToken;
            public List<FunctionCardLocation> UseableFunctionCardList = new List<FunctionCardLocation>();
        }

        /// <summary>
        /// OneSerialPortInfo is a class. Setting FirstSenderSN through CurReadEquipment, which is a
        /// KeyValuePair copy, therefore still updates the object stored in AllComDictionay.
        /// </summary>
        private class OneSerialPortInfo
        {
            public EquipmentInfo EqInfo;
            public string FirstSenderSN = "";
        }
        //开始读下一个发送卡SN
        private void ReadFirstSenderSN(ReadFunctionCardParams param)
        {
            // Every entry starts probing at sender 0, port 0, card 0.
            param.CurSenderIndex = 0;
            param.CurPortIndex = 0;
            param.CurFuncIndex = 0;

            if (param.Enumr == null)
            {
                param.Enumr = param.AllComDictionay.GetEnumerator();
            }

            // Moves to the next entry. Once the enumerator is exhausted, the search ends and the
            // callback is notified.
            if (param.Enumr.MoveNext())
            {
                param.CurReadEquipment = param.Enumr.Current;
            }
            else //本端口通信接口读取功能卡SN已经完成，通知界面
            {
                NotifyPeripheralsLoacteResult(param);
                return;
            }

            // Requests the controller SN for the current entry's key. OnCompletedReadFirstSenderSN
            // continues the chain and gets this params object back from UserToken.
            PackageRequestReadData package = TGProtocolParser.ReadControllerSnHigh(param.CurReadEquipment.Key, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSensorOnSender", null,
                this.OnCompletedReadFirstSenderSN);

            package.UserToken = param;
           _serverProxy.SendRequestReadData(package);
        }

        private void TestFuncCardExist(ReadFunctionCardParams param)
        {
            // Asks whether a card answers at the current sender, port and card position on this
            // entry. OnCompletedTestFuncCardExist chooses the next position from the result.
            PackageRequestReadData package = TGProtocolParser.FuncCard_ReadFuncCardModle(param.CurReadEquipment.Key, (byte)param.CurSenderIndex, (byte)param.CurPortIndex, (ushort)param.CurFuncIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "TestFuncCardExist", null,
                this.OnCompletedTestFuncCardExist);

            package.UserToken = param;
            _serverProxy.SendRequestReadData(package);
        }

        private void OnCompletedReadFirstSenderSN(object sender, CompletePackageRequestEventArgs e)
        {
            ReadFunctionCardParams param = (ReadFunctionCardParams)e.Request.UserToken;

            // A failed SN read, or one with a non-zero ack, skips the whole entry.
            // ReadFirstSenderSN advances the enumerator, so no cards are probed for that entry.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Success ||
                e.Request.AckCode != 0)
            {
                //失败继续读取
                ReadFirstSenderSN(param);
                return;
            }

            byte[] sn;
            int positon = 0;

            //解析读到的数据
            if (TGProtocolParser.ParseControllerSnHigh((PackageRequestReadData)e.Request, out sn, out positon))
            {
                param.CurReadEquipment.Value.FirstSenderSN = CustomTransform.SNToHexString(sn);
            }

            TestFuncCardExist(param);
        }

        private void OnCompletedTestFuncCardExist(object sender, CompletePackageRequestEventArgs e)
        {
            ReadFunctionCardParams param = (ReadFunctionCardParams)e.Request.UserToken;

            // A failed probe means no card at this position, so the search moves to the next port,
            // then the next sender, then the next entry. Example: GetPortNumber gives 2 and
            // EquipTypeCount is 1. The probes go (0,0,0) found, (0,0,1) missing, (0,1,0) missing;
            // then port 2 and sender 1 are out of range, and the next entry's SN is read.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Success ||
                e.Request.AckCode != 0)
            {
                //判断一个端口设定完毕没有
                int portNumber = CustomTransform.GetPortNumber(param.CurReadEquipment.Value.EqInfo.ModuleID);
                param.CurPortIndex += 1;

                if (param.CurPortIndex < portNumber)
                {
                    //一次只定位1个功能卡
                    param.CurFuncIndex = 0;
                    TestFuncCardExist(param);
                    return;
                }

                param.CurPortIndex = 0;
                param.CurFuncIndex = 0;

                //判断一个设备完成没有
                param.CurSenderIndex += 1;
                if (param.CurSenderIndex < param.CurReadEquipment.Value.EqInfo.EquipTypeCount)
                {
                    TestFuncCardExist(param);
                    return;
                }

                //继续读取下个设备的SN
                ReadFirstSenderSN(param);
                return;
            }

            //成功，加入列表
            FunctionCardLocation location = new FunctionCardLocation();
            location.SenderIndex = param.CurSenderIndex;
            location.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
            location.SenderIndex = param.CurSenderIndex;
            location.PortIndex = param.CurPortIndex;
            location.FuncCardIndex = param.CurFuncIndex;
            location.IsConnectCommPort = false;
            location.CommPort = e.Request.PortName;
            param.UseableFunctionCardList.Add(location);

            //一次只定位1个功能卡
            param.CurFuncIndex += 1;
            TestFuncCardExist(param);
        }

        private void NotifyPeripheralsLoacteResult(ReadFunctionCardParams param)
        {
            // The callback runs on a thread-pool thread after a 50 ms pause, not on the thread
            // that completed the last request. It receives the same list instance that was filled
            // during the search.
            ThreadPool.QueueUserWorkItem(state =>
            {
                Thread.Sleep(50);
                if (param.Callback != null)
                {
                    param.Callback(new FunctionCardLocateInfo() { UseableFunctionCardList = param.UseableFunctionCardList }, param.userToken);
                }
            });
        }
    }
}
