/*
 * Finds the function cards reachable through the system-controller serial ports known to the
 * server proxy, and hands their locations to a callback the caller supplies. Each public entry
 * method copies the matching ports into a new parameter object and starts an asynchronous chain.
 * For each port the chain reads the first sender's serial number, then probes card positions by
 * sender, port and card index. Each reply handler sends the next request, so a search has one
 * request in flight at a time. The parameter object travels as each request's user token and
 * carries the enumerator, the current indexes and the results. When the ports run out, the results
 * are delivered on a thread-pool thread.
 */
using System.Threading;
using System.Collections;
using System.Collections.Generic;

using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;
using SyveTra.Message;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.Protocols;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 查找本地所有功能板
    /// </summary>
    public class FunctionCardFinderAccessor
    {
        /// <summary>
        /// Supplies the equipment table, the lock object and the channel for every read request.
        /// Each send reads _serverProxy again, so replacing it during a search changes where the
        /// later requests go.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy 
        { 
            get { return _serverProxy; } 
            set { _serverProxy = value; } 
        }
        private ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy"></param>
        public FunctionCardFinderAccessor(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// 查找所有的串口上的功能板
        /// </summary>
        /// <param name="callback">查找结束后的回调函数</param>
        /// <param name="userToken">回调函数参数</param>
        public void ReadAllFunctionCardOnPort(ReadFunctionCardCallback callback, object userToken)
        {
            // Each call builds its own parameter object, so searches running at the same time
            // share no indexes or result lists.
            ReadFunctionCardParams readFuncParams = new ReadFunctionCardParams();
            readFuncParams.Callback = callback;
            readFuncParams.userToken = userToken;
            // The qualifying ports are copied while the proxy's equipment lock is held. The search
            // then walks this private dictionary instead of the live table.
            lock (_serverProxy.EquimentObject)
            {
                foreach (KeyValuePair<string, SyveTra.Message.Client.EquipmentInfo> var in _serverProxy.EquipmentTable)
                {
                    // Only the module ID and sender count are copied. EquipTypeCount later bounds
                    // the sender index, and ModuleID gives the port count.
                    if (CustomTransform.IsSystemController((int)var.Value.ModuleID))   //仅获取发送卡的串口
                    {
                        EquipmentInfo equipec = new EquipmentInfo();
                        equipec.ModuleID = var.Value.ModuleID;
                        equipec.EquipTypeCount = var.Value.EquipTypeCount;
                        // FirstSenderSN starts empty. It stays empty when the serial number reply
                        // cannot be parsed.
                        readFuncParams.AllComDictionay.Add(var.Key, new OneSerialPortInfo { EqInfo = equipec, FirstSenderSN = "" });
                    }
                }
            }//lock
            // This returns as soon as the first request is sent, and results arrive later through
            // the callback. With no matching port, the callback still runs with an empty list.
            ReadFirstSenderSN(readFuncParams);
        }

        /// <summary>
        /// 查找指定的某个串口上的功能板
        /// </summary>
        /// <param name="comName">要查找的名字</param>
        /// <param name="callback"></param>
        /// <param name="userToken"></param>
        public void ReadSpecComFunctionCardOnPort(string comName, ReadFunctionCardCallback callback, object userToken)
        {
            ReadFunctionCardParams readFuncParams = new ReadFunctionCardParams();
            readFuncParams.Callback = callback;
            readFuncParams.userToken = userToken;
            lock (_serverProxy.EquimentObject)
            {
                foreach (KeyValuePair<string, SyveTra.Message.Client.EquipmentInfo> var in _serverProxy.EquipmentTable)
                {
                    // A name that is unknown or is not a system controller leaves the dictionary
                    // empty. The callback then receives an empty list.
                    if (var.Key == comName && CustomTransform.IsSystemController((int)var.Value.ModuleID))   //仅获取发送卡的串口
                    {
                        EquipmentInfo equipec = new EquipmentInfo();
                        equipec.ModuleID = var.Value.ModuleID;
                        equipec.EquipTypeCount = var.Value.EquipTypeCount;
                        readFuncParams.AllComDictionay.Add(var.Key, new OneSerialPortInfo { EqInfo = equipec, FirstSenderSN = "" });
                    }
                }
            }//lock
            ReadFirstSenderSN(readFuncParams);
        }

        /// <summary>
        /// 读发送卡SN
        /// </summary>
        /// <param name="param"></param>
        private void ReadFirstSenderSN(ReadFunctionCardParams param)
        {
            // This method both starts the search and moves it to the next serial port, so every
            // port's probing begins at sender 0, port 0, card 0.
            param.CurSenderIndex = 0;
            param.CurPortIndex = 0;
            param.CurFuncIndex = 0;
            // The enumerator is created only on the first call. Later calls continue from the port
            // after the last one instead of starting over.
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
                // All ports are done, so the results are reported and the request chain ends here.
                NotifyPeripheralsLoacteResult(param);
                return;
            }
            PackageRequestReadData readControllerSnHighPack = TGProtocolParser.ReadControllerSnHigh(
                param.CurReadEquipment.Key, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLightSensorOnSender",
                null, new CompletePackageRequestEventHandler(OnCompletedReadFirstSenderSN));
            // The completion handler gets the search state back only through UserToken, so it must
            // be set before the request is sent.
            readControllerSnHighPack.UserToken = param;
            _serverProxy.SendRequestReadData(readControllerSnHighPack);
        }

        /// <summary>
        /// Probes one position by reading a function card model at the current sender, port and
        /// card index. Success or failure decides the next step in OnCompletedTestFuncCardExist.
        /// The indexes are narrowed to byte, byte and ushort for the request.
        /// </summary>
        private void TestFuncCardExist(ReadFunctionCardParams param)
        {
            PackageRequestReadData readFuncCardModle = TGProtocolParser.FuncCard_ReadFuncCardModle(
                param.CurReadEquipment.Key, (byte)param.CurSenderIndex, (byte)param.CurPortIndex, (ushort)param.CurFuncIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "TestFuncCardExist", null, new CompletePackageRequestEventHandler(OnCompletedTestFuncCardExist));
            readFuncCardModle.UserToken = param;
            _serverProxy.SendRequestReadData(readFuncCardModle);
        }

        /// <summary>
        /// Any failed read skips the whole port without probing a card. A good reply stores the
        /// serial number if it parses, then starts probing whether or not it parsed.
        /// </summary>
        private void OnCompletedReadFirstSenderSN(object sender, CompletePackageRequestEventArgs e)
        {
            ReadFunctionCardParams param = e.Request.UserToken as ReadFunctionCardParams;

            if (!(e.Request.PackResult == PackageResults.Success && 
                e.Request.CommResult == CommResults.Success && 
                e.Request.AckCode == 0))
            {
                //读不到SN继续读下一个串口
                ReadFirstSenderSN(param);
                return;
            }

            byte[] snBuffer;
            int nPropD;
            if (TGProtocolParser.ParseControllerSnHigh(e.Request as PackageRequestReadData, out snBuffer, out nPropD))
            {
                param.CurReadEquipment.Value.FirstSenderSN = CustomTransform.SNToHexString(snBuffer);
            }
            TestFuncCardExist(param);
        }
        /// <summary>
        /// A hit records the location and tries the next card index on the same port. A miss moves
        /// on to the next port, then the next sender, then the next serial port. Example: with 4
        /// ports and an EquipTypeCount of 2, a miss at sender 0, port 3 goes to sender 1, port 0. A
        /// miss at sender 1, port 3 goes to the next serial port. Cards are only found from index 0
        /// up to the first gap.
        /// </summary>
        private void OnCompletedTestFuncCardExist(object sender, CompletePackageRequestEventArgs e)
        {
            ReadFunctionCardParams param = e.Request.UserToken as ReadFunctionCardParams;

            if (!(e.Request.PackResult == PackageResults.Success &&
                e.Request.CommResult == CommResults.Success && 
                e.Request.AckCode == 0))
            {

                // The port count comes from the module ID on every miss, not once per serial port.
                int maxPortIndex = CustomTransform.GetPortNumber((int)param.CurReadEquipment.Value.EqInfo.ModuleID);
                param.CurPortIndex++;
                if (param.CurPortIndex < maxPortIndex)
                {
                    param.CurFuncIndex = 0;
                    TestFuncCardExist(param);
                    return;
                }
                else
                {
                    param.CurPortIndex = 0;
                    param.CurFuncIndex = 0;
                    param.CurSenderIndex++;
                    // Once every sender is done, ReadFirstSenderSN resets the indexes and advances
                    // the enumerator.
                    if (param.CurSenderIndex < param.CurReadEquipment.Value.EqInfo.EquipTypeCount)
                    {
                        TestFuncCardExist(param);
                        return;
                    }
                    else
                    {
                        ReadFirstSenderSN(param);
                        return;
                    }
                }
            }

            FunctionCardLocation funcInfo = new FunctionCardLocation();
            funcInfo.SenderIndex = param.CurSenderIndex;
            funcInfo.FirstSenderSN = param.CurReadEquipment.Value.FirstSenderSN;
            funcInfo.SenderIndex = param.CurSenderIndex;
            funcInfo.PortIndex = param.CurPortIndex;
            funcInfo.FuncCardIndex = param.CurFuncIndex;
            // IsConnectCommPort false makes FunctionCardRoadInfo.ToString use its five-part label
            // with sender and port.
            funcInfo.IsConnectCommPort = false;
            funcInfo.CommPort = e.Request.PortName;
            param.UseableFunctionCardList.Add(funcInfo);
            // After a hit the chain only ends through a later miss, so probing continues until the
            // first empty card index.
            param.CurFuncIndex++;
            TestFuncCardExist(param);

        }

        /// <summary>
        /// 通知搜索结果
        /// </summary>
        /// <param name="param"></param>
        private void NotifyPeripheralsLoacteResult(ReadFunctionCardParams param)
        {
            // The callback runs on a thread-pool thread after a 50 ms sleep, not on the thread
            // that delivered the last reply. With no callback set, the results are dropped.
            ThreadPool.QueueUserWorkItem((state) =>
            {
                Thread.Sleep(50);
                if (param.Callback != null)
                {
                    // The result object holds the same list instance that the search filled.
                    param.Callback.Invoke(new FunctionCardLocateInfo() { UseableFunctionCardList = param.UseableFunctionCardList }, param.userToken);
                }
            });
        }

        // 查找功能板参数
        private class ReadFunctionCardParams
        {
            /// <summary>
            /// OneSerialPortInfo is a class, so setting Value.FirstSenderSN here also updates the
            /// entry held in AllComDictionay.
            /// </summary>
            public KeyValuePair<string, OneSerialPortInfo> CurReadEquipment;                               // 要读的设备
            public Dictionary<string, OneSerialPortInfo> AllComDictionay = new Dictionary<string, OneSerialPortInfo>();    // 所有设备
            /// <summary>
            /// It stays null until the first ReadFirstSenderSN call, which creates it once over
            /// AllComDictionay.
            /// </summary>
            public IEnumerator<KeyValuePair<string, OneSerialPortInfo>> Enumr = null;                      // 设备枚举器
            /// <summary>
            /// The sender, port and card indexes of the position being probed. ReadFirstSenderSN
            /// resets all three for each serial port.
            /// </summary>
            public int CurSenderIndex = 0;
            public int CurPortIndex = 0;
            public int CurFuncIndex = 0;
            public List<FunctionCardLocation> UseableFunctionCardList = new List<FunctionCardLocation>();
            public ReadFunctionCardCallback Callback = null;
            public object userToken = null;
        }
        // 一个组串口信息
        private class OneSerialPortInfo
        {
            public EquipmentInfo EqInfo = null;
            /// <summary>
            /// It is filled only when the serial number reply parses. Every location found on that
            /// port copies it.
            /// </summary>
            public string FirstSenderSN = "";
        }
        // 尝试读功能板信息
        private delegate void TryPeripheralsOnSenderDele(ReadFunctionCardParams param);
    } // end of class
}
