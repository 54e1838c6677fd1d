/*
 * Wraps an LCTServerMessageProxy in a process-wide singleton. It launches the MarsServerProvider
 * executable, registers with it, and sends addressed reads and writes as request packages whose
 * completion callbacks wake a waiting AutoResetEvent. Equipment added to Equipments becomes online
 * either in Add, when a two-byte model id read from its port matches, or in
 * Proxy_CompleteConnectAllController, which binds offline entries to discovered controllers by
 * ModelId. The onlins list records bound equipment so the same ModelId and SN pair is not bound
 * twice. Reads and writes dereference Proxy, so Add or ResetProxy must run first.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.SampleFrameWork.Utilities;
using BRARARIO.MarsProxy.Commom;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BRARARIO.MarsProxy.Mode;

namespace BRARARIO.MarsProxy.Mars
{
    public class MARSProxy : ILCTProxy
    {
        /// <summary>
        /// Backing field for Equipments; the constructor fills it with an empty list.
        /// </summary>
        List<Equipment> getEquipments;
        /// <summary>
        /// Equipment already marked online. The connect-all handler checks it so the same ModelId
        /// and SN pair is not bound twice, and Remove takes entries out of it.
        /// </summary>
        List<Equipment> onlins = new List<Equipment>();
        /// <summary>
        /// Thread per equipment. It is read only by Remove, which aborts the thread of the removed
        /// equipment if one is present.
        /// </summary>
        Dictionary<Equipment, Thread> threadHearts = new Dictionary<Equipment, Thread>();
        /// <summary>
        /// Single shared instance; the private constructor prevents creating others.
        /// </summary>
        public static MARSProxy Inistance = new MARSProxy();
  
        private MARSProxy()
        {
            Equipments = new List<Equipment>();
        }
       
        public LCTServerMessageProxy Proxy { get; set; }
        public Action<bool, Equipment> EquipmentAct { get; set; }
        /// <summary>
        /// Null when no proxy has been created, otherwise the proxy's registration flag.
        /// </summary>
        public bool? IsOnline => Proxy?.IsRegisted;

        #region Add
        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="equipment">设备</param>
        /// <returns>成功与否</returns>
        public bool Add(Equipment equipment)
        {
            // The equipment is listed before any connection attempt, so the connect-all handler
            // can still bind it later if it is not confirmed here.
            Equipments.Add(equipment);
    
            // When there is no proxy or it is unregistered, this starts the service and returns
            // the start result. The equipment stays offline until a connect-all event binds it.
            if (Proxy == null || !Proxy.IsRegisted)
            {
                return StartServiceAndRegist();
            }
            else
            {
                if (!string.IsNullOrEmpty(equipment.PortName))
                {
                    byte[] data;
                    // Reads 2 bytes at address 2. ReadMoudleId splits this into high word 0 and
                    // low word 2. Only the data output is used here, not the return value; data
                    // stays null on any failure.
                    ReadMoudleId(2, 2, out data, equipment);
                    if (data != null)
                    {
                        // Compares little-endian: ModelId 0x1234 matches only when data[0] is 0x34
                        // and data[1] is 0x12.
                        if ((byte)equipment.ModelId == data[0] &&
                              (byte)(equipment.ModelId >> 8) == data[1])
                        {
                            equipment.IsOnline = true;
                            onlins.Add(equipment);
                            return true;
                        }
                    }
                }
                // Reached when there is no port name, no reply, or a model mismatch. Auto-connect
                // is switched on so the connect-all handler can bind the equipment later, and the
                // method still returns true.
                Proxy.SetAutoConnectSwitch(true);
                return true;
            }
        }


        public List<Equipment> Equipments
        {
            get
            {
                return getEquipments;
            }
            set
            {
                try
                {
                    getEquipments = value;
                }
                catch (Exception e)
                {
                    throw new Exception("清空服务异常" + e.Message);
                }
            }
        }

        /// <summary>
        /// Replaced with the proxy's own table each time the connect-all event is handled.
        /// </summary>
        public Dictionary<string, EquipmentInfo> EquipmentTable { get; set; }
        #endregion

        #region 读写
        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="data">读取到的数据</param>
        /// <param name="address">地址</param>
        /// <param name="readLength">长度</param>
        /// <param name="equipment">设备</param>
        public bool ReadData(out byte[] data, uint address, int readLength, Equipment equipment, byte portNum = 0, ushort cardIndex = 0, int timeout = 300, string tag = "", byte senderIndex = 0)
        {
            const byte packageIndex = 254;
            const byte headIndex = 1;

            AutoResetEvent locker = null;
            try
            {
                bool res = false;
                byte[] tempData = null;
                locker = new AutoResetEvent(false);
                // The 32-bit address is split into two 16-bit words: 0x00020010 becomes high
                // 0x0002 and low 0x0010. The callback stores the result and data, then wakes the
                // wait below.
                PackageRequestReadData readData = new PackageRequestReadData(equipment.PortName, packageIndex, senderIndex,
                    headIndex, portNum, cardIndex, (ushort)(address >> 16), (ushort)(address), 0, timeout, tag, readLength,
                  null, (sender, readResult) =>
                  {
                      var req = readResult.Request as PackageRequestReadData;

                      res = IsCompleteOK(readResult.Request);
                      tempData = req.Data;
                      // The finally block may dispose the event before a late callback runs, so an
                      // ObjectDisposedException from Set is ignored.
                      try { locker.Set(); } catch (ObjectDisposedException) { }
                  });
                // An out parameter must be assigned on every path. This sets it to null before
                // sending, and it stays null on every false return.
                data = tempData;
                if (Proxy.SendRequestReadData(readData))
                {
                    // Waits half again the package timeout. With the default 300, that is 450 ms.
                    bool islocker = locker.WaitOne((int)(timeout * 1.5));

                    // Both flags must hold: the wait was signalled before it ran out, and the
                    // callback saw PackResult ok and an ok ack code.
                    if (islocker & res)
                    {
                        data = tempData;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null Proxy, is wrapped in a new Exception
                // whose message prefixes the original message.
                throw new Exception("读取数据异常：" + ex.Message);
            }
            finally
            {
                locker?.Dispose();
            }
        }

        /// <summary>
        /// 重启服务代理
        /// </summary>
        /// <returns>true->成功</returns>
        public bool ResetProxy()
        {
            return StartServiceAndRegist();
        }

        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="address">地址</param>
        /// <param name="equipment">设备</param>
        /// <param name="portNum">端口</param>
        /// <param name="cardIndex">索引</param>
        /// <param name="timeout"> 超时</param>
        /// <param name="tag">标签</param>
        /// <returns>true-成功</returns>
        public bool WriteData(byte[] data, uint address, Equipment equipment, byte portNum = 0, ushort cardIndex = 0, int timeout = 300, string tag = "")
        {
            const byte pacakgeIndex = 254;
            const byte senderIndex = 0;
            const byte headIndex = 1;

            AutoResetEvent locker = null;
            try
            {
                bool res = false;
                locker = new AutoResetEvent(false);
                // Same address split and package index as ReadData, but with sender index 0 and
                // the full data length.
                PackageRequestWriteData writeData = new PackageRequestWriteData(equipment.PortName, pacakgeIndex, senderIndex,
                    headIndex, portNum, cardIndex, (ushort)(address >> 16), (ushort)(address), 0, timeout, tag, false, data, data.Length, null, (sender, writeResult) =>
                    {
                        res = IsCompleteOK(writeResult.Request);
                        try { locker.Set(); } catch (ObjectDisposedException) { }
                    });

                Proxy.SendRequestWriteData(writeData);
                // Waits up to twice the timeout (600 ms by default) and returns res whether or not
                // the callback arrived; res stays false if it did not.
                locker.WaitOne(timeout * 2);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception("写入数据异常异常:" + ex.Message);
            }
            finally
            {
                locker?.Dispose();
            }
        }
        #endregion
        #region 私用方法
        /// <summary>
        /// 检查是否成功
        /// </summary>
        private bool IsCompleteOK(PackageBase pack)
        {
            // Success needs both the package-level result and the device ack to be ok. Any other
            // value of either counts as failure.
            if (pack.PackResult != PackageResults.ok || pack.AckCode != (byte)Mode.AckResults.ok)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 启动服务
        /// </summary>
        /// <returns>true-成功</returns>
        private bool StartServiceAndRegist()
        {
            // Any exception during start-up or registration is turned into a false result.
            try
            {
                InitalizeServerProxy();

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        private void InitalizeServerProxy()
        {
            // The old proxy is unregistered and its handlers are detached before it is replaced,
            // so events from it no longer reach this instance.
            if (Proxy != null)
            {
                Proxy.UnRegister();
                Proxy.CompleteConnectEquipment -= Proxy_CompleteConnectEquipment;
                Proxy.NotifyRegisterErrEvent -= RegisterErr;
                Proxy.CompleteConnectAllController -= Proxy_CompleteConnectAllController;

            }
            // Builds the same path as MarsConstValue.SERVER_PATH, using string concatenation.
            string pathDir = Environment.CurrentDirectory + "\\Resource\\Mars\\MarsServerProvider.exe";
            // Only when the executable exists: the first running process named MarsServerProvider
            // is killed, a new one is started, and the thread sleeps one second before the new
            // proxy is created.
            if (File.Exists(pathDir))
            {
                var myprocess = System.Diagnostics.Process.GetProcesses();
                foreach (var item in myprocess)
                {
                    if (item.ProcessName == MarsConstValue.SERVICENAME)
                    {
                        item.Kill();
                        break;
                    }
                }
                System.Diagnostics.Process.Start(pathDir);
                Thread.Sleep(1000);
            }
            // Handlers are attached after Initalize and before Register. Auto-connect is then
            // switched on; the connect-all handler switches it off again once every listed
            // equipment is online.
            Proxy = new LCTServerMessageProxy();
            Proxy.Initalize();
            Proxy.HandshakeServerProviderInterval = 20000;
            Proxy.CompleteConnectAllController += (s, e) =>
            {
            };


            Proxy.CompleteConnectEquipment += Proxy_CompleteConnectEquipment;

            Proxy.NotifyRegisterErrEvent += RegisterErr;
             
            Proxy.CompleteConnectAllController += Proxy_CompleteConnectAllController;
            string rsg;
            bool isSuccees = Proxy.Register(MarsConstValue.SERVICEGUID, out rsg);
            Proxy.SetAutoConnectSwitch(true);
        }

        /// <summary>
        /// Example: the table holds "COM3" with one info entry of ModuleID 0x1234, and Equipments
        /// holds two offline entries with ModelId 0x1234. The first entry gets SN, PortName "COM3"
        /// and Index 0 and goes online. The second stays offline, so auto-connect stays on.
        /// </summary>
        private void Proxy_CompleteConnectAllController(object sender, EventArgs e)
        {
            var pro = sender as LCTServerMessageProxy;
            if (pro != null)
            {
                EquipmentTable = pro.EquipmentTable;
                foreach (var equipment in pro.EquipmentTable)
                {
                    for (int i = 0; i < equipment.Value.EquipmentInfoList.Count; i++)
                    {
                        var tempEqu = equipment.Value.EquipmentInfoList[i];
                        // Skips controllers whose ModelId and SN already belong to an online
                        // equipment, so repeated events do not rebind them.
                        if (onlins.FirstOrDefault(x => x.ModelId == tempEqu.ModuleID && x.SN == tempEqu.FirstSenderSN) == null)
                        {
                            // Matches only by ModelId among offline entries and takes the first
                            // one in list order.
                            var tempList = Equipments.Where(x => x.ModelId == tempEqu.ModuleID && x.IsOnline == false);
                            if (tempList.Count() > 0)
                            {
                                var tempData = tempList.FirstOrDefault();
                                tempData.SN = tempEqu.FirstSenderSN;
                                tempData.PortName = equipment.Key;
                                tempData.Index = i;
                                tempData.IsOnline = true;
                                tempData.MaxCommPackageSize = tempEqu.MaxCommuPackageSize;
                                onlins.Add(tempData);
                            }
                        }
                    }
                }
                // Auto-connect is switched off only when no entry in Equipments is left offline.
                var tempNotOnlins = Equipments.Where(x => x.IsOnline == false);
                if (tempNotOnlins != null && tempNotOnlins.Count() == 0)
                {
                    Proxy.SetAutoConnectSwitch(false);
                }
            }
        }

        private void Proxy_CompleteConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
        }
        private void RegisterErr(object sender, NotifyRegisterErrorEventArgs e)
        {
            // Throws inside the event handler, so the error surfaces in whatever code raises
            // NotifyRegisterErrEvent.
            throw new Exception("服务注册错误:" + e.ErrInfo);
        }

        /// <summary>
        ///  读取终端型号
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="readLen">长度</param>
        /// <param name="data">数据</param>
        /// <param name="timeout">超时</param>
        private bool ReadMoudleId(uint address, int readLen, out byte[] data, Equipment equipment, int timeout = 1000)
        {
            // Set before anything else so that every return and the catch path leave data null
            // unless a reply arrived.
            data = null;
            try
            {
                if (Proxy == null)
                {
                    return false;
                }
                ushort highAddr = (ushort)(address >> 16);
                ushort lowAddr = (ushort)address;
                byte[] controllerData = null;
                bool res = false;
                AutoResetEvent locker = new AutoResetEvent(false);
                // Uses the equipment's Index as sender index, while head, port and card are all 0.
                // The timeout goes into the package, but the wait below is fixed.
                var rd = new PackageRequestReadData(equipment.PortName, 254, (byte)equipment.Index, 0, 0, 0, highAddr, lowAddr, 0, timeout, "", readLen, null, (s, readResult) =>
                    {
                        controllerData = ((PackageRequestReadData)readResult.Request).Data;
                        locker.Set();
                    });
                if (!Proxy.SendRequestReadData(rd))
                {
                    return res;
                }
                // Waits a fixed 4000 ms regardless of the timeout argument. If no reply arrives in
                // time, data stays null.
                locker.WaitOne(4000);
                data = controllerData;
                return res;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        public bool Remove(Equipment equipment)
        {
            try
            {
                // FirstOrDefault on the dictionary yields a pair with a null Value when no thread
                // is stored, and the null-conditional call then skips Abort.
                threadHearts.FirstOrDefault(x => x.Key == equipment).Value?.Abort();
                equipment.IsOnline = false;
                Equipments.Remove(equipment);
                onlins.Remove(equipment);
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception; otherwise the method always returns true.
                throw ex;
            }
            return true;
        }

        public void AutoDetectEnable(bool enable)
        {
            // Does nothing when no proxy exists yet.
            Proxy?.SetAutoConnectSwitch(enable);
        }
        public bool OpenRefresh(bool isOpen)
        {
            // Blocks the caller, polling every 100 ms, until InitalizeServerProxy assigns Proxy.
            while (Proxy == null)
            {
                Thread.Sleep(100);
            }
            return Proxy.SetAutoConnectSwitch(isOpen);
        }
        public bool ConnectController(string port)
        {
            // Returns false instead of throwing when no proxy exists.
            if (Proxy == null) return false;
            return Proxy.ConnectController(port);
        }
    }
}
