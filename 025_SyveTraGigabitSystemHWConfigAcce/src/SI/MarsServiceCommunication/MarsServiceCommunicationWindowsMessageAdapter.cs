/*
 * Routes register reads and writes, file transfers, scanner polling and special-packet start/end
 * requests to a server proxy chosen by SoftwareSystemType. The proxies live in one dictionary that
 * every caller shares through the single instance. A proxy must first be registered through
 * SetServerProxyDic or the ServerProxyDic setter; for an unregistered type, every method except
 * VerifyServer answers null, false or -1. Receive and Send turn the proxy's callback-based
 * requests into blocking calls: each builds a request whose completion callback stores the result
 * in a captured local and signals an AutoResetEvent, and the caller waits on that event for
 * timeout times 60 milliseconds. PollingScanner instead returns a promise from a new
 * PollingScannerRegisterAccessor.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication
{
    #region 引用

    using Nova.Message.Common;
    using SyveTra.Message.Client;
    using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
    using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication;
    using RSG;
    using System;
    using System.Collections.Generic;
    using Nova.Lct.Framework.Common;
    using System.Threading;
    using Nova.Lct.Framework.Global;
    using System.IO;


    #endregion

    /// <summary>
    /// Mars服务 Net Remoting
    /// </summary>
    public class MarsServiceCommunicationWindowsMessageAdapter : IMarsServiceCommunicationAdapter
    {

        #region 构造函数-静态单件方法

        /// <summary>
        /// The single instance is built when the type is initialized, and Instance hands out this
        /// same object, so all its callers share one proxy dictionary.
        /// </summary>
        private static MarsServiceCommunicationWindowsMessageAdapter s_marsServiceCommunicationWindowsMessageAdapter =
            new MarsServiceCommunicationWindowsMessageAdapter();

        #endregion

        #region 属性

        /// <summary>
        /// 服务
        /// </summary>
        private Dictionary<SoftwareSystemType, ILCTServerBaseProxy> _serverProxyDic =
            new Dictionary<SoftwareSystemType, ILCTServerBaseProxy>();
        /// <summary>
        /// 单件方法
        /// </summary>
        /// <returns>Mars消息对象</returns>
        public static MarsServiceCommunicationWindowsMessageAdapter Instance()
        {
            return s_marsServiceCommunicationWindowsMessageAdapter;
        }

        #endregion

        #region IMarsServiceCommunicationAdapter Members

        /// <summary>
        /// 获取/设置 服务对象
        /// </summary>
        public Dictionary<SoftwareSystemType, ILCTServerBaseProxy> ServerProxyDic
        {
            set
            {
                // Replaces the whole dictionary, so proxies registered earlier through
                // SetServerProxyDic are dropped; every later method calls ContainsKey or the
                // indexer on this value, so it must not be null.
                _serverProxyDic = value;
            }
            get
            {
                // Returns the live dictionary, so a caller that changes it changes what Receive,
                // Send and the other methods look up.
                return _serverProxyDic;
            }
        }

        /// <summary>
        /// 设置服务对象
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="proxy">代理对象</param>
        public void SetServerProxyDic(SoftwareSystemType systemType, ILCTServerBaseProxy proxy)
        {
            // Adds the proxy the first time a type is seen and overwrites it afterwards, so a
            // second call for the same type replaces the first proxy; a null proxy is accepted and
            // stored.
            if (!_serverProxyDic.ContainsKey(systemType))
            {
                _serverProxyDic.Add(systemType, proxy);
            }
            else
            {
                _serverProxyDic[systemType] = proxy;
            }
        }

        /// <summary>
        /// 最大超时时间倍数系数
        /// </summary>
        readonly int _timeoutMultiple = 60;


        /// <summary>
        /// 验证服务是否可用
        /// </summary>
        /// <returns>验证成功或失败</returns>
        public bool VerifyServer(SoftwareSystemType systemType)
        {
            // Uses the indexer without a ContainsKey check, so an unregistered type throws
            // KeyNotFoundException instead of returning false.
            var proxy = _serverProxyDic[systemType];
            // The server counts as usable only when the stored proxy is non-null and its
            // EquipmentTable is non-null with at least one entry; an empty table gives false.
            return proxy == null ? false : proxy.EquipmentTable != null && proxy.EquipmentTable.Count > 0;
        }

        /// <summary>
        /// Protocol校验-用户发送了一个轮询接收卡时间的包
        /// 如果把 desAddr 或 portAddr配置为 255 则认为查询当前配置串口下的所有扫描板
        /// </summary>
        /// <param name="systemType">软件系统类型控制器类型</param>
        /// <param name="portName">端口名称</param>
        /// <param name="desAddr">目的节点地址</param>
        /// <param name="portAddr">扫描板连接的具体的网口地址0x0-0x7</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="interval">每次执行间隔的时间间隔</param>
        /// <param name="excutCount">每个包的重试次数</param>
        public RSG.Promise<CheckResult> PollingScanner(SoftwareSystemType systemType, string portName, byte desAddr, byte portAddr, ushort scanBoardAddr, int interval,
                                                             int excutCount)
        {
            // An unregistered type yields a null promise, not a rejected one, so callers must test
            // the result before chaining.
            if (!_serverProxyDic.ContainsKey(systemType))
            {
                return null;
            }
            else
            {
                var p = _serverProxyDic[systemType];
                // A new accessor is built around the proxy on every call; nothing is kept between
                // polls.
                PollingScannerRegisterAccessor packageProxy = new PollingScannerRegisterAccessor(p);

                //目的地址为0xff 或 端口地址为0xff时扫描当前串口下的所有扫描板
                if ((desAddr == 0xff) || (portAddr == 0xff))
                {
                    // 0xff in either address selects the whole-port check, which takes only the
                    // port name, interval and retry count, so scanBoardAddr is ignored; for
                    // example desAddr 0x01 with portAddr 0xff still checks every scanner on
                    // portName.
                    return packageProxy.CheckOneComScannerState(portName, interval, excutCount);
                }
                else
                {
                    // Otherwise a single scanner is addressed by port name, sender, port and
                    // scanner address, and the proxy is passed again alongside the accessor that
                    // already wraps it.
                    return packageProxy.ExcuteCheck(p, new PollingScannerRegisterAccessor.PackInfo()
                                                           {
                                                               Com = portName,
                                                               Sender = desAddr,
                                                               Port = portAddr,
                                                               Scanner = scanBoardAddr
                                                           }, interval, excutCount);
                }
            }
        }

        /// <summary>
        /// 验证文件数据
        /// </summary>
        /// <param name="pack">读文件包</param>
        /// <param name="replyDataLength">文件长度</param>
        /// <param name="fileName">返回的文件名(含路径)</param>
        /// <returns>文件是否存在或者数据是否正确</returns>
        private bool ParseFileData(PackageRequestReadFile pack, int replyDataLength, out string fileName)
        {
            // fileName starts empty so both failure paths hand back an empty name.
            fileName = string.Empty;

            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            var info = new FileInfo(pack.FileNameWithPath);
            // The file must match the expected reply length exactly; with replyDataLength 1024, a
            // 1000-byte file and a 2048-byte file both fail and fileName stays empty.
            if (info.Length != replyDataLength)
            {
                return false;
            }

            // Set only after both checks pass, so a non-empty fileName means the file existed with
            // the expected length at check time.
            fileName = pack.FileNameWithPath;

            return true;
        }

        /// <summary>
        /// 接收
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="portName">端口名称</param>
        /// <param name="scrAddr">源节点地址</param>
        /// <param name="desAddr">目的节点地址</param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="highAddr">起始地址</param>
        /// <param name="lowAddr">结束地址</param>
        /// <param name="reserved2">寄存器帧类型</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="replyDataLength">回应数据长度</param>
        /// <param name="fileNameWithPath">写文件的文件名(含路径)</param>
        /// <returns>数据包</returns>
        public byte[] Receive(SoftwareSystemType systemType, DataType dataType, string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr,
                              ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, int replyDataLength, string fileNameWithPath)
        {
            // An unregistered type returns null before any event is created or request is sent.
            ILCTServerBaseProxy serverProxy = null;
            if (_serverProxyDic.ContainsKey(systemType))
            {
                serverProxy = _serverProxyDic[systemType];
            }
            else
            {
                return null;
            }

            // The event starts unsignalled; it is set by the completion callback, or at once when
            // the proxy refuses the request, and that is what releases the wait below.
            AutoResetEvent locker = new AutoResetEvent(false);
            // Captured by both callbacks; it stays null unless a callback fills it before the wait
            // ends, so null covers refusal, timeout and a failed file read alike.
            byte[] data = null;

            // 读数据包
            if (dataType == DataType.NovaData)
            {
                PackageRequestReadData readPack = new PackageRequestReadData(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr,
                                                                             reserved2, timeout, tag, replyDataLength,
                                                                             null,
                    //回调 设置数据类型
                                                                             (sender, readResult) =>
                                                                             {
                                                                                 // The reply's Request is cast back to the read-data
                                                                                 // package built here, and its Data becomes the
                                                                                 // return value.
                                                                                 var r = readResult.Request as PackageRequestReadData;
                                                                                 data = r.Data;

                                                                                 // Signals only after data is assigned, so the
                                                                                 // released caller sees the stored bytes.
                                                                                 locker.Set();
                                                                             }
                    );

                // When the proxy returns false, the event is set at once and Receive returns the
                // still-null data without waiting out the timeout.
                if (!serverProxy.SendRequestReadData(readPack))
                {
                    locker.Set();
                }
            }
                // 读文件（二进制）
            else if (dataType == DataType.BinaryFile)
            {
                PackageRequestReadFile readPack = new PackageRequestReadFile(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2
                                                                             , timeout, tag, replyDataLength, fileNameWithPath,
                                                                             null,
                //回调 设置数据类型
                                                                             (sender, readResult) =>
                                                                             {
                                                                                 string name;
                                                                                 var r = readResult.Request as PackageRequestReadFile;
                                                                                 // The bool result is not used; the callback relies
                                                                                 // on name, which stays empty when the file is
                                                                                 // missing or its length differs from
                                                                                 // replyDataLength, and File.Exists on an empty
                                                                                 // string is false, so data stays null in those
                                                                                 // cases.
                                                                                 ParseFileData(r, replyDataLength, out name);

                                                                                 // 读一下文件
                                                                                 if (File.Exists(name))
                                                                                 {
                                                                                     try
                                                                                     {
                                                                                         // FileShare.ReadWrite lets the file open even while
                                                                                         // another handle has it open for writing.
                                                                                         using (var sr = new FileStream(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                                                                         {
                                                                                             var buffer = new byte[sr.Length];
                                                                                             int total = 0, n;
                                                                                             // Stream.Read may return fewer bytes than asked, so
                                                                                             // the loop reads at the advancing offset until the
                                                                                             // buffer is full or Read returns 0; for a 4096-byte
                                                                                             // file, reads of 3000 then 1096 give total 4096.
                                                                                             while (total < buffer.Length && (n = sr.Read(buffer, total, buffer.Length - total)) > 0)
                                                                                             {
                                                                                                 total += n;
                                                                                             }
                                                                                             // A short read, such as a file that shrank after its
                                                                                             // length was taken, leaves data null instead of
                                                                                             // returning a partly filled buffer.
                                                                                             if (total == buffer.Length)
                                                                                             {
                                                                                                 data = buffer;
                                                                                             }
                                                                                         }
                                                                                     }
                                                                                     catch { }
                                                                                 }

                                                                                 // Set runs outside the try, so an I/O exception
                                                                                 // swallowed above still releases the waiting caller,
                                                                                 // with data left null.
                                                                                 locker.Set();
                                                                             }

                    );

                // As with data reads, a refused file request signals the event at once.
                if (!serverProxy.SendRequestReadFile(readPack))
                {
                    locker.Set();
                }
            }
            else if (dataType == DataType.MemoryBinaryFile)
            {
                // Closes the event before throwing, since no wait follows for this type.
                locker.Close();
                throw new NotImplementedException();
            }

            // timeout must be at least 0. Multiplied by 60, a negative timeout makes WaitOne throw
            // ArgumentOutOfRangeException. If the wait times out, null is returned and a later
            // callback no longer affects the result; the event is closed only once it was set.
            if (locker.WaitOne(timeout * _timeoutMultiple, false))
            {
                locker.Close();
            }

            // With a DataType other than the three checked, no request is sent and nothing sets
            // the event, so the call waits the full timeout times 60 ms and returns null.
            return data;
        }

        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="portName">端口名称</param>
        /// <param name="scrAddr">源节点地址</param>
        /// <param name="desAddr">目的节点地址</param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="highAddr">起始地址</param>
        /// <param name="lowAddr">结束地址</param>
        /// <param name="reserved2">寄存器帧类型</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">广播标志</param>
        /// <param name="data">数据包</param>
        /// <param name="fileNameWithPath">需要写的文件名 含绝对路径</param>
        /// <param name="offset">偏移地址</param>
        /// <returns>发送及接收操作成功或失败</returns>
        public bool Send(SoftwareSystemType systemType, DataType dataType, string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr,
                         ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, bool bBroadcast, byte[] data, string fileNameWithPath
                         , int offset)
        {
            // Same lookup as Receive; an unregistered type returns false without sending anything.
            ILCTServerBaseProxy serverProxy = null;
            if (_serverProxyDic.ContainsKey(systemType))
            {
                serverProxy = _serverProxyDic[systemType];
            }
            else
            {
                return false;
            }

            // bRes stays false unless a write callback reports completion, so refusal and timeout
            // both give false.
            bool bRes = false;

            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWrite writePack = null;
            // 写数据包
            if (dataType == DataType.NovaData)
            {
                // A null data array is passed with length 0 rather than rejected here.
                writePack = new PackageRequestWriteData(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, bBroadcast,
                                                        data, data == null ? 0 : data.Length, null,
                //回调 设置数据类型
                                                        (sender, writeResult) =>
                                                        {
                                                            // Success is judged by Global.IsCompleteOK on the
                                                            // completed request, stored before the event is set
                                                            // so the waiting caller reads the final value.
                                                            bRes = Global.IsCompleteOK(writeResult.Request);

                                                            locker.Set();
                                                        });
            }
                // 写文件（二进制）
            else if (dataType == DataType.BinaryFile)
            {
                // The file write carries the path and offset instead of a byte array; the file is
                // not read here.
                writePack = new PackageRequestWriteFile(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, bBroadcast,
                                                        fileNameWithPath, offset, null,
                //回调 设置数据类型
                                                        (sender, writeResult) =>
                                                        {
                                                            bRes = Global.IsCompleteOK(writeResult.Request);

                                                            locker.Set();
                                                        }
                    );
            }
            else if (dataType == DataType.MemoryBinaryFile)
            {
                locker.Close();
                throw new NotImplementedException();
            }

            // For a DataType outside the handled values writePack is still null, so
            // SendRequestWrite returns false and Send answers false at once, unlike Receive, which
            // waits out the timeout.
            if (!SendRequestWrite(serverProxy, writePack))
            {
                // Forces false and signals the event so the following WaitOne returns immediately.
                bRes = false;
                locker.Set();

            }
            // The wait is timeout times _timeoutMultiple (60) in milliseconds, so timeout 500
            // gives 30,000 ms; a timeout above 35,791,394 overflows the int product.
            if (locker.WaitOne(timeout * _timeoutMultiple, false))
            {
                locker.Close();
            }
            // Returns the value held when the wait ended; a callback arriving after a timeout
            // cannot change what this call already returned.
            return bRes;
        }

        /// <summary>
        /// 写 服务器中是否保留发送记录
        /// </summary>
        /// <param name="serverProxy">服务器端实例代理</param>
        /// <param name="writePack">写向量</param>
        /// <returns>操作成功或失败</returns>
        private bool SendRequestWrite(ILCTServerBaseProxy serverProxy, PackageRequestWrite writePack)
        {
            // A null proxy or null package returns false before any dispatch; this is how Send
            // handles an unhandled DataType.
            if (serverProxy == null || writePack == null)
            {
                return false;
            }
            else if (writePack is PackageRequestWriteData)
            {
                // Dispatch goes by the package's runtime type, testing data writes first, then
                // file writes.
                return serverProxy.SendRequestWriteData(writePack as PackageRequestWriteData);
            }
            else if (writePack is PackageRequestWriteFile)
            {
                return serverProxy.SendRequestWriteFile(writePack as PackageRequestWriteFile);
            }
            else
            {
                // Any other subtype goes to the memory-data call, and the as-cast passes null
                // there when the package is not a PackageRequestWriteMemData.
                return serverProxy.SendRequestWriteMemData(writePack as PackageRequestWriteMemData);
            }
        }

        /// <summary>
        /// 启动预留包发送
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="id">预留包ID</param>
        /// <param name="timeOut">超过响应时间</param>
        /// <param name="result">返回值</param>
        /// <returns>成功OR失败</returns>
        public bool SendStartRequestSpecialPacke(SoftwareSystemType systemType, byte id, ushort timeOut, out int result)
        {
            ILCTServerBaseProxy serverProxy = null;
            if (_serverProxyDic.ContainsKey(systemType))
            {
                serverProxy = _serverProxyDic[systemType];
            }
            else
            {
                // The out parameter is assigned -1 so it is set on this path too, and false is
                // returned without building a request.
                result = -1;
                return false;
            }

            // The request carries only the ID and timeout; both result and the return value come
            // from the proxy.
            SpecialPackageRequest request = new SpecialPackageRequest(id, timeOut);
            return serverProxy.SendStartRequestSpecialPacke(request, out result);
        }

        /// <summary>
        /// 结束预留包发送
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="id">预留包ID</param>
        /// <param name="timeOut">超过响应时间</param>
        /// <param name="result">返回值</param>
        /// <returns>成功OR失败</returns>
        public bool SendEndRequestSpecialPacke(SoftwareSystemType systemType, byte id, ushort timeOut, out int result)
        {
            ILCTServerBaseProxy serverProxy = null;
            if (_serverProxyDic.ContainsKey(systemType))
            {
                serverProxy = _serverProxyDic[systemType];
            }
            else
            {
                // Same convention as the start call: -1 and false for an unregistered type.
                result = -1;
                return false;
            }

            // Builds the same request shape as the start call but sends it through the proxy's end
            // method.
            SpecialPackageRequest request = new SpecialPackageRequest(id, timeOut);
            return serverProxy.SendEndRequestSpecialPacke(request, out result);
        }


        /// <summary>
        /// 获取serverProxy
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <returns>serverProxy</returns>
        public ILCTServerBaseProxy GetProxy(SoftwareSystemType systemType)
        {
            // Returns null for an unregistered type; since SetServerProxyDic accepts null proxies,
            // a null result can also mean a type registered with null.
            if (_serverProxyDic.ContainsKey(systemType))
            {
                return _serverProxyDic[systemType];
            }

            return null;
        }

        #endregion
    }
}
