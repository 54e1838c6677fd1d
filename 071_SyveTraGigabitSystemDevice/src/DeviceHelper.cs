/*
 * Reads device tables and 4K slave type codes from the devices behind a port, turning the proxy's
 * callback-based read requests into blocking calls. Each private reader builds a request with
 * TGProtocolParser, sends it through the server proxy, and waits on an AutoResetEvent that the
 * completion callback sets after storing its result. A device table is read in two steps: a
 * HEADER_LEN-byte read gives entry count and entry size, then header plus entries are read and
 * parsed into SubCarInfo records grouped by model id. Public entry points first check the port
 * against the proxy's EquipmentTable. The callback-based ones queue their work on the thread pool
 * and return true once it is queued. GetCurruntPortSupportDeviceTableInfo runs on the caller's
 * thread and reads only the indexes whose support flag is set.
 */
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Device.Property;
using System.Threading;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Device
{
    public class DeviceHelper
    {
        /// <summary>
        /// Supplies EquipmentTable, keyed by port name, and SendRequestReadData; each public method
        /// checks it for null before any private reader uses it.
        /// </summary>
        private ILCTServerBaseProxy _server = null;

        /// <summary>
        /// Timeout handed to every request builder; the waits below have no timeout of their own
        /// and end only when a request's callback runs.
        /// </summary>
        private readonly int SENDER_READ_TIMEOUT = 3000;

        /// <summary>
        /// Size of the table header: the read size for the length query, the length added to the
        /// entry bytes for the full read, and the offset where entries begin in ParseDeviceTable.
        /// </summary>
        private readonly int HEADER_LEN = 16;

        /// <summary>
        /// 头部偏移
        /// </summary>
        ///<remarks>用于获取从机数量</remarks>
        private readonly int CAR_NUMBER_POSTION = 0;

        /// <summary>
        /// 从机数量长度
        /// </summary>
        private readonly int CAR_NUM_LEN = 2;

        /// <summary>
        /// A support response counts as supporting a device table only when its first byte equals
        /// this value; any other first byte means no support.
        /// </summary>
        private readonly int ISSUPPORTDEVICETABLE_TAG = 0xa8;

        /// <summary>
        /// 设备表相关协议逻辑类
        /// </summary>
        /// <param name="server"></param>
        public DeviceHelper(ILCTServerBaseProxy server)
        {
            _server = server;
        }

        /// <summary>
        /// 获取当前端口4K从机类型
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="callBack">回调方法</param>
        /// <returns>创建线程是否成功</returns>
        public bool GetCurruntPort4KTypes(string portName,Device4KTypesCallback callBack)
        {
            // A false return means no work was queued and callBack will never be called.
            if (_server == null
               || string.IsNullOrEmpty(portName)
               || !_server.EquipmentTable.ContainsKey(portName))
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> The port does not exist"));
                return false;
            }

            // The count is read on the calling thread, so the worker uses the value as it was at
            // call time.
            var count = _server.EquipmentTable[portName].EquipTypeCount;

            // Runs on a thread-pool thread, so callBack is invoked from that thread; every path
            // below ends by passing res to CallBack.
            ThreadPool.QueueUserWorkItem(delegate
            {
                TypeResult res = new TypeResult();

                List<int> tional = new List<int>();

                // Indexes are read in order, one blocking round trip each; the first failed read
                // reports result false and drops the types already collected.
                for (byte index = 0; index < count; index++)
                {
                    var tamp = Get4KType(portName, index);
                    if (!tamp.Result)
                    {
                        res.result = false;
                        CallBack(res, callBack); 
                        return;
                    }
                    tional.Add(tamp.Type);
                }

                // TypeC together with TypeE reduces to TypeAll, and TypeC without TypeE to TypeC;
                // for example types [3, 5] give 0xFF and [3, 0] give 3.
                if (tional.Exists(item1 => item1 == (int)ExistType.TypeC))
                {
                    if (tional.Exists(item2 => item2 == (int)ExistType.TypeE))
                    {
                        res.ExistType = (int)ExistType.TypeAll;
                        res.result = true;
                        CallBack(res, callBack);
                    }
                    else
                    {
                        res.ExistType = (int)ExistType.TypeC;
                        res.result = true;
                        CallBack(res, callBack);
                    }
                }
                else if (tional.Exists(item1 => item1 == (int)ExistType.Common) 
                    || tional.Exists(item1 => item1 == (int)ExistType.TypeAll))
                {
                    res.ExistType = (int)ExistType.TypeC;
                    res.result = true;
                    CallBack(res, callBack);
                }
                else
                {
                    // TypeE is only the value for an empty list; otherwise the first collected
                    // code is reported as is, so [5, 5] gives 5 and [9] gives 9, both with result
                    // true.
                    res.ExistType = (int)ExistType.TypeE;
                    if (tional.Count > 0)
                    {
                        res.ExistType = tional[0];
                    }
                    res.result = true;
                    CallBack(res, callBack);
                }
            });

            // True only means the work item was queued; the outcome arrives through callBack.
            return true;
        }

        /// <summary>
        /// 获取当前设备表信息
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <returns>设备表信息</returns>
        public DeviceResult GetCurruntPortSupportDeviceTableInfo(string portName)
        {

            // Blocks the calling thread through one support read per index and then two table
            // reads for each supporting index.
            DeviceResult result = new DeviceResult();

            if (_server == null
                || string.IsNullOrEmpty(portName)
                || !_server.EquipmentTable.ContainsKey(portName))
            {
                result.Result = false;
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetCurruntPortSupportDeviceTableInfo >> The port does not exist"));
                return result;
            }

            // Step 1: one support flag per index from 0 to EquipTypeCount - 1.
            var tamp = GetCurruntPortSupportDeviceTableTag(portName);
            if (!tamp.Result)
            {
                result.Result = false;
                return result;
            }

            var dic = tamp.SupportDeviceTable;

            List<byte> indexList = null;
            // Step 2: keep the indexes whose flag is true; when none is true, nothing is read and
            // the result is a failure.
            if (!GetSupportList(dic, out indexList) 
                || (indexList == null || indexList.Count <= 0))
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetCurruntPortSupportDeviceTableInfo >> indexList == null || indexList.Count <= 0"));
                result.Result = false;
                return result;
            }

             // Step 3: the out argument replaces result with a new DeviceResult, whose Result is
             // true only if at least one supporting index's table was read.
             if (!GetCurruntPortDeviceTable(portName, indexList, out result))
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetCurruntPortSupportDeviceTableInfo >> !GetCurruntPortDeviceTable"));
                result.Result = false;
                return result;
            }

            return result;
        }

        /// <summary>
        /// 获取当前端口设备表是否支持配置的标志
        /// </summary>
        /// <param name="portName">端口</param>
        /// <returns>设备表是否支持配置的标志与数量</returns>
        public SupportDeviceTableResult GetCurruntPortSupportDeviceTableTag(string portName)
        {
            SupportDeviceTableResult res = new SupportDeviceTableResult();

            if (_server == null
                || string.IsNullOrEmpty(portName)
                || !_server.EquipmentTable.ContainsKey(portName))
            {
                res.Result = false;
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetCurruntPortDeviceSupportTableTag >> The port does not exist"));
                return res;
            }

            // Keys run from 0 to count - 1; ReadSupportDevice returns false on any failure, so a
            // failed read is stored the same as "not supported".
            Dictionary<byte, bool> tamp = new Dictionary<byte, bool>();

            var count = _server.EquipmentTable[portName].EquipTypeCount;
            for (byte i = 0; i < count; i++)
            {
                var value = ReadSupportDevice(portName, i);
                tamp.Add(i, value);
            }

            res.Result = tamp.Count >= 0;
            res.SupportDeviceTable = tamp;

            return res;
        }

        /// <summary>
        /// 解析支持的设备表
        /// </summary>
        /// <param name="tamp">数据</param>
        /// <returns>索引</returns>
        private bool GetSupportList(Dictionary<byte, bool> tamp, out List<byte> indexList)
        {
            // indexList is never null on return; a null dictionary gives false, while a dictionary
            // with no true value gives true and an empty list, leaving the emptiness check to the
            // caller.
            indexList = new List<byte>();


            if (tamp == null || tamp.Count < 0)
            {
                return false;
            }

            foreach (var item in tamp)
            {
                if (item.Value)
                {
                    indexList.Add(item.Key);
                }
            }
            return true;
        }

        /// <summary>
        /// 获取当前端口的设备表(支持设备表的情况下)
        /// </summary>
        /// <param name="portName">端口</param>
        /// <param name="indexList">索引列表</param>
        /// <param name="dRes">结果类</param>
        /// <returns>是否获取结果</returns>
        private bool GetCurruntPortDeviceTable(string portName, List<byte> indexList, out DeviceResult dRes)
        {
            // Unlike the count-based overload, only the given indexes are read; an index whose
            // header or table read fails is logged and skipped rather than ending the loop.
            dRes = new DeviceResult();

            dRes.CurSubCarTable = new Dictionary<int, List<SubCarInfo>>();

            foreach (var index in indexList)
            {
                #region 1.读取命令头部获取表长
                var lRes = GetDeviceTableLen(portName, index);
                if (!lRes.Result)
                {
                    SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetCurruntPortDeviceTable >> Fail to get table length of the header! >> Device index:{0}", index));
                    continue;
                }
                #endregion

                #region 2.获取表长度加上头部的长度;读取设备表

                // The header read gives the entry bytes only, so the header is added back: 4
                // entries of 8 bytes give Length 32 and readLen 48.
                var readLen = lRes.Length + (uint)HEADER_LEN;
                var tRes = ReadDeviceTable(portName, readLen, index);

                if (!tRes.Result)
                {
                    SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetCurruntPortDeviceTable >> Fail to get table ! >> Device index:{0}", index));
                    continue;
                }
                #endregion

                // The indexes come from dictionary keys, so Add never meets a duplicate key.
                dRes.CurSubCarTable.Add(index, tRes.SubCarInfos);

            }

            // Result is stored on dRes and returned: true when at least one table was read.
            return (dRes.Result = dRes.CurSubCarTable.Count == 0 ? false : true);
        }

        /// <summary>
        /// 获取当前端口的设备表
        /// </summary>
        /// <param name="portName">端口</param>
        /// <returns>设备表</returns>
        public bool GetCurruntPortDeviceTable(string portName, DeviceResultCallback callBack)
        {
            // Same port check as the other entry points; a false return means callBack will never
            // be called.
            if (_server == null
                || string.IsNullOrEmpty(portName)
                ||!_server.EquipmentTable.ContainsKey(portName))
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetCurruntPortDeviceTable >> The port does not exist"));
                return false;
            }

            var tamp = _server.EquipmentTable[portName];

            // Every index up to the count is read, without first asking whether it supports a
            // device table.
            var count = tamp.EquipTypeCount;

            ThreadPool.QueueUserWorkItem(delegate
            {
                DeviceResult dRes = new DeviceResult();

                // dRes is replaced by the out argument; callBack receives it whether or not any
                // table was read, with Result false when none was.
                if (!GetCurruntPortDeviceTable(portName, count, out dRes))
                {
                    dRes.Result = false;
                }

                if (callBack != null)
                {
                    callBack(this, dRes);
                }
            });
            // True only means the work item was queued.
            return true;
        }

        /// <summary>
        /// 获取当前端口的设备表
        /// </summary>
        /// <param name="portName">端口</param>
        /// <param name="count">子控数量</param>
        /// <param name="dRes">设备表信息</param>
        /// <returns>是否读取结果</returns>
        private bool GetCurruntPortDeviceTable(string portName, int count, out DeviceResult dRes)
        {

            dRes = new DeviceResult();

            dRes.CurSubCarTable = new Dictionary<int, List<SubCarInfo>>();

            // A count of 0 makes the bound -1, so no read happens and Result ends false.
            for (byte i = 0; i <= count - 1; i++)
            {
                #region 1.读取命令头部获取表长
                var lRes = GetDeviceTableLen(portName, i);
                if (!lRes.Result)
                {
                    SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetCurruntPortDeviceTable >> Fail to get table length of the header! >> Device index:{0}", i));
                    continue;
                }
                #endregion

                #region 2.获取表长度加上头部的长度;读取设备表

                var readLen = lRes.Length + (uint)HEADER_LEN;
                var tRes = ReadDeviceTable(portName, readLen, i);

                if (!tRes.Result)
                {
                    SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetCurruntPortDeviceTable >> Fail to get table ! >> Device index:{0}", i));
                    continue;
                }
                #endregion

                // Keyed by index, so the table read for each device index can be looked up
                // directly.
                dRes.CurSubCarTable.Add(i, tRes.SubCarInfos);
            }

            return (dRes.Result = dRes.CurSubCarTable.Count == 0 ? false : true);
        }

        /// <summary>
        /// 读取设备支持设备表的配置
        /// </summary>
        /// <param name="portName">端口的名称</param>
        /// <param name="index">设备表索引</param>
        /// <returns>表配置读取结果</returns>
        private bool ReadSupportDevice(string portName,byte index)
        {
            // The callback writes res and then sets the event; res is read only after WaitOne, so
            // it holds the callback's value.
            AutoResetEvent locker = new AutoResetEvent(false);
            bool res = false;

            PackageRequestReadData req = TGProtocolParser.ReadSupportDeviceTableTag(portName
                ,index
                , SENDER_READ_TIMEOUT
                , ""
                , null
                , delegate(object s, CompletePackageRequestEventArgs r)
                {
                    SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> ReadSupportDevice >> Enter the read request callback!"));
                    PackageRequestReadData data = r.Request as PackageRequestReadData;
                    // True only when the response passed IsCompleteOK and its first byte equals
                    // ISSUPPORTDEVICETABLE_TAG.
                    res = (IsCompleteOK(data) && ParseSupportDeviceTableTag(data.Data)) ? true : false;
                    locker.Set();
                }
                );
            // When the send fails, res is still false and is returned without waiting.
            if (!_server.SendRequestReadData(req))
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> ReadSupportDevice >> Enter the read request callback!"));               
                return res;
            }
            locker.WaitOne();
            locker.Close();

            return res;
        }

        /// <summary>
        /// 获取4K从机类型
        /// </summary>
        /// <param name="portName">端口的名称</param>
        /// <param name="index">设备表索引</param>
        /// <returns>4K从机类型</returns>
        private ReadTypeResult Get4KType(string portName, byte index)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            // Result reflects only the response status; Type is the first response byte as an int,
            // or 0 when the data is empty.
            ReadTypeResult res = new ReadTypeResult();
            PackageRequestReadData req = TGProtocolParser.ReadDeviceExtendType(portName
                , index
                , SENDER_READ_TIMEOUT
                , ""
                , null
                , delegate(object s, CompletePackageRequestEventArgs r)
                {
                    SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> Get4KType >> Enter the read request callback!"));
                    PackageRequestReadData data = r.Request as PackageRequestReadData;
                    res.Result = IsCompleteOK(data);
                    res.Type = (data.Data != null && data.Data.Length > 0) ? Convert.ToInt32(data.Data[0]) : 0;
                    
                    locker.Set();
                }
                );
            // On send failure the method returns Result false at once instead of waiting on the
            // event.
            if (!_server.SendRequestReadData(req))
            {
                res.Result = false;
                return res;
            }
            locker.WaitOne();
            locker.Close();

            return res;
        }

        /// <summary>
        /// Maps the first byte: TypeC and TypeAll become TypeC, TypeE stays TypeE and any other
        /// value is Unknown; a null or empty array throws inside the try and gives Unknown with
        /// false.
        /// </summary>
        private bool ParseDeviceType(byte[] data, out ExistType type)
        {
            type = ExistType.Common;
            try
            {
                switch (data[0])
                {
                    case (int)ExistType.TypeC:
                    case (int)ExistType.TypeAll:
                        type = ExistType.TypeC;
                        break;
                    case (int)ExistType.TypeE:
                        type = ExistType.TypeE;
                        break;
                    default:
                        type = ExistType.Unknown;
                        break;
                }
            }
            catch (Exception ex)
            {
                type = ExistType.Unknown;
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> ParseDeviceType >> Exception:{0}", ex.Message));
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// 读设备表
        /// </summary>
        /// <param name="portName">端口的名称</param>
        /// <param name="readLen">读取长度</param>
        /// <param name="index">设备表索引</param>
        /// <returns>设备表信息</returns>
        private ReadTableResult  ReadDeviceTable(string portName,uint readLen,byte index)
        {
            // Reads header and entries in one request of readLen bytes; on send failure the event
            // is set here, so the same WaitOne path returns with Result false.
            AutoResetEvent locker = new AutoResetEvent(false);
            ReadTableResult res = new ReadTableResult();
            PackageRequestReadData req = TGProtocolParser.ReadDeviceTable(portName
                , index
                , SENDER_READ_TIMEOUT
                , (int)readLen
                , ""
                , null
                , delegate(object s, CompletePackageRequestEventArgs r)
                {
                    SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetDeviceTableLen >> Enter the read request callback!"));
                    PackageRequestReadData data = r.Request as PackageRequestReadData;
                    List<SubCarInfo> subCarInfos = null;
                    // SubCarInfos is null when the response fails IsCompleteOK and may be partly
                    // filled when parsing fails; in both cases Result is false and the callers
                    // skip that index.
                    res.Result = (IsCompleteOK(data) &&  ParseDeviceTable(data.Data,readLen, out subCarInfos)) ? true : false;
                    // Length echoes the requested size whether or not the read succeeded.
                    res.Length = readLen;
                    res.SubCarInfos = subCarInfos;
                    locker.Set();
                }
                );
            if (!_server.SendRequestReadData(req))
            {
                res.Result = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Close();

            return res;
        }

        /// <summary>
        /// 获取设备表的长度
        /// </summary>
        /// <param name="portName">端口的名称</param>
        /// <param name="index">设备表索引</param>
        /// <returns>是否读取成功以及设备表的长度</returns>
        private ReadTableResult  GetDeviceTableLen(string portName,byte index)
        {
            // Uses the same table request as ReadDeviceTable but asks only for HEADER_LEN bytes;
            // Length is the entry byte count, header excluded.
            AutoResetEvent locker = new AutoResetEvent(false);
            ReadTableResult res = new ReadTableResult();
            PackageRequestReadData req = TGProtocolParser.ReadDeviceTable(portName
                ,index
                , SENDER_READ_TIMEOUT
                , HEADER_LEN
                , ""
                , null
                , delegate(object s, CompletePackageRequestEventArgs r)
                {
                    SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> GetDeviceTableLen >> Enter the read request callback!"));
                    PackageRequestReadData data = r.Request as PackageRequestReadData;
                    uint tamp = 0;
                    res.Result = (IsCompleteOK(data) && ParseDeviceTableLen(data.Data, out tamp)) ? true : false;
                    res.Length = tamp;
                    locker.Set();
                }
                );
            if (!_server.SendRequestReadData(req))
            {
                res.Result = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Close();

            return res;
        }

        /// <summary>
        /// 解析是否支持设备表的标志位
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>是否支持设备表</returns>
        private bool ParseSupportDeviceTableTag(byte[] data)
        {
            // Only the first byte is compared; a null array counts as not supported.
            if (data == null)
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> ParseSupportDeviceTableTag >> Data is null!"));
                return false;
            }

            return (data[0] == ISSUPPORTDEVICETABLE_TAG);
        }

        /// <summary>
        /// 解析设备表
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="readLen">读取长度</param>
        /// <param name="tamp">设备表</param>
        /// <returns>解析结果</returns>
        private bool ParseDeviceTable(byte[] data, uint readLen,out List<SubCarInfo> tamp)
        {
            // Header bytes 0-1 hold the entry count (UInt16 via BitConverter, so in host byte
            // order) and byte 2 the size of one entry; entries start at HEADER_LEN, each holding a
            // 2-byte model id then a 2-byte position. Data must be exactly readLen bytes.
            tamp = new List<SubCarInfo>();

            if (data == null || data.Length != readLen)
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> ParseDeviceTable >> Data is null or data length does not match!"));
                return false;
            }

            try
            {
                UInt32 len = 0;
                
                byte[] deCarNumSeg= new byte[CAR_NUM_LEN];
                Array.Copy(data,CAR_NUMBER_POSTION,deCarNumSeg,0, CAR_NUM_LEN);
                UInt16 carNum = BitConverter.ToUInt16(deCarNumSeg, 0);
                len = data[CAR_NUMBER_POSTION + CAR_NUM_LEN];
                 
                // index advances by the entry size from the header, so the next entry is found at
                // HEADER_LEN + i * len; reading past the array end throws, and the catch turns
                // that into false.
                for (int index = HEADER_LEN, i = 0; i < carNum; i++)
                {
                    byte[] subModIdSeg = new byte[2];
                    Array.Copy(data, index, subModIdSeg, 0, 2);
                    UInt16 id = BitConverter.ToUInt16(subModIdSeg, 0);

                    byte[] data1Seg = new byte[2];
                    Array.Copy(data, index + 2, data1Seg, 0, 2);
                    UInt16 subPos = BitConverter.ToUInt16(data1Seg, 0);

                    index += (int)len;

                    // Entries sharing a model id merge into one SubCarInfo, with positions kept in
                    // table order: entries (7, 1) and (7, 2) give ModelId 7 with Postions [1, 2].
                    if (tamp.Exists(s => s.ModelId == id))
                    {
                        // The cast keeps only the low byte of the 16-bit position, so 0x0102 is
                        // stored as 0x02.
                        tamp.Find(item => item.ModelId == id).Postions.Add((byte)subPos);
                    }
                    else
                    {
                        var temp = new SubCarInfo();
                        temp.ModelId = id;
                        temp.Postions = new List<byte>();
                        temp.Postions.Add((byte)subPos);

                        tamp.Add(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> ParseDeviceTable >> Exception:{0}", ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 解析设备表的长度
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="len">表长度</param>
        /// <returns>解析结果</returns>
        private bool ParseDeviceTableLen(byte[] data, out uint len)
        {
            // Returns the byte size of all entries, count times entry size: 3 entries of 6 bytes
            // give 18. At most 65535 × 255, so the uint product cannot overflow.
            len = 0;
            if (data == null || data.Length != HEADER_LEN )
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> ParseDeviceTableLen >> Data is null or data length does not match!"));
                return false;
            }

            try
            {
                UInt32 singleLen = 0;

                byte[] deCarNumSeg = new byte[CAR_NUM_LEN];
                Array.Copy(data, CAR_NUMBER_POSTION, deCarNumSeg, 0, CAR_NUM_LEN);
                UInt16 carNum = BitConverter.ToUInt16(deCarNumSeg, 0);
                singleLen = data[CAR_NUMBER_POSTION + CAR_NUM_LEN];
                len = singleLen * carNum;
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Info(string.Format("jdoe >>>> DeviceHelper >> ParseDeviceTableLen >> Exception:{0}", ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 正确性判断
        /// </summary>
        /// <param name="pack">应答包</param>
        /// <returns>正确性判断</returns>
        protected bool IsCompleteOK(PackageBase pack)
        {
            // Every check is logged; the response counts as good only when packaging succeeded,
            // communication succeeded and the ack code is 0.
            SystemLogCtrl.Info(string.Format("jdoe >>>> IsCompleteOK >> PackResult = {0}, CommResult = {1}, AckCode = {2}"
                , pack.PackResult
                , pack.CommResult
                , pack.AckCode));

            return pack.PackResult == PackageResults.ok && pack.CommResult == CommResults.Success && pack.AckCode == 0 ? true : false;
        }

        /// <summary>
        /// Shared by the header read, where Length is the entry byte count, and the full read,
        /// where Length is the requested size and SubCarInfos holds the parsed table.
        /// </summary>
        private class ReadTableResult
        {
            public bool Result { get; set; }

            public UInt32 Length { get; set; }

            public List<SubCarInfo> SubCarInfos { get; set; }
        }

        /// <summary>
        /// Result of one 4K type read: status plus the type code taken from the first response
        /// byte.
        /// </summary>
        private class ReadTypeResult
        {
            public bool Result { get; set; }
            public int Type { get; set; }
        }

        /// <summary>
        /// 结果回调
        /// </summary>
        /// <param name="res">结果封装类</param>
        private void CallBack(TypeResult res,Device4KTypesCallback callBack)
        {
            if (callBack != null)
            {
                callBack(this, res);
            }
        }

    }

    /// <summary>
    /// Receives the reduced 4K type for a port, with the DeviceHelper as sender.
    /// </summary>
    public delegate void Device4KTypesCallback(object sneder,TypeResult result);

    /// <summary>
    /// Receives the table result of a callback-based table read, with the DeviceHelper as sender.
    /// </summary>
    public delegate void DeviceResultCallback(object sneder,DeviceResult result);
}
