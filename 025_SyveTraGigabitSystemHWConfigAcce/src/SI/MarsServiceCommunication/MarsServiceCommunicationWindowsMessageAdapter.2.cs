/*
 * Maps each SoftwareSystemType to a server proxy in one dictionary, shared by everyone who uses
 * the static Instance. Proxies must be registered through SetServerProxyDic or the ServerProxyDic
 * setter first. Until then, lookups for a system type give null, false or a result of -1. Receive
 * and Send wrap the proxy's callback-based requests in blocking calls: each builds a request
 * package whose completion delegate stores the outcome and signals an AutoResetEvent, then waits
 * on that event. Scanner polling goes through a PollingScannerRegisterAccessor, and the
 * multi-frame start and end packets go straight to the proxy.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication;
using Nova.Message.Common;
using RSG;
using System.IO;

namespace SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication
{
    public class MarsServiceCommunicationWindowsMessageAdapter : IMarsServiceCommunicationAdapter
    {
        /// <summary>
        /// Created once when the type is initialised and handed out by Instance(), so every caller
        /// of Instance sees the same registrations.
        /// </summary>
        private static MarsServiceCommunicationWindowsMessageAdapter s_marsServiceCommunicationWindowsMessageAdapter =
            new MarsServiceCommunicationWindowsMessageAdapter();
        /// <summary>
        /// Holds one proxy per system type; a later registration for the same type replaces the
        /// earlier one.
        /// </summary>
        private Dictionary<SoftwareSystemType, ILCTServerBaseProxy> _serverProxyDic = new Dictionary<SoftwareSystemType, ILCTServerBaseProxy>();

        //初始化时_serverProxyDic 为空，使用异步通讯器时要使用SetServerProxyDic() 方法注册异步通讯器
        

        #region IMarsServiceCommunicationAdapter 成员
        public static MarsServiceCommunicationWindowsMessageAdapter Instance()
        {
            return s_marsServiceCommunicationWindowsMessageAdapter;
        }

        public Dictionary<SoftwareSystemType, ILCTServerBaseProxy> ServerProxyDic
        {
            get { return _serverProxyDic; }
            // Assigning a new dictionary drops every earlier registration at once.
            set { _serverProxyDic = value; }
        }
        
        /// <summary>
        /// Adds or overwrites, so registering the same system type twice replaces the proxy instead
        /// of throwing as a second Dictionary.Add would.
        /// </summary>
        public void SetServerProxyDic(SoftwareSystemType systemType, ILCTServerBaseProxy proxy)
        {
            if (!this._serverProxyDic.ContainsKey(systemType))
            {
                this._serverProxyDic.Add(systemType, proxy);
            }
            else
            {
                this._serverProxyDic[systemType] = proxy;
            }
        }

        public bool VerifyServer(SoftwareSystemType systemType)
        {
            ILCTServerBaseProxy proxy;
            // TryGetValue leaves proxy null when the key is absent, so an unregistered system type
            // reads as an unusable server.
            this._serverProxyDic.TryGetValue(systemType, out proxy);
          
            // A server counts only when its equipment table exists and holds at least one entry; a
            // registered proxy with an empty table gives false.
            return proxy != null && proxy.EquipmentTable != null && proxy.EquipmentTable.Count > 0;
        }
        public Promise<CheckResult> PollingScanner(SoftwareSystemType systemType, string portName, byte desAddr, byte portAddr, ushort scanBoardAddr, int interval, int excutCount)
        {
           
            // An unregistered system type falls through to return null, so callers must check for
            // null before chaining on the promise.
            if (_serverProxyDic.ContainsKey(systemType))
            {
                var serverProxy = _serverProxyDic[systemType];
                PollingScannerRegisterAccessor pollingScannerAccessor = new PollingScannerRegisterAccessor(serverProxy);

                // A byte.MaxValue (255) in either address switches to checking the whole port by
                // name, ignoring the addresses; for example, desAddr 255 with portAddr 3 still
                // takes this path.
                if (desAddr == byte.MaxValue || portAddr == byte.MaxValue)
                {
                    return pollingScannerAccessor.CheckOneComScannerState(portName, interval, excutCount);
                }
                // Otherwise the check targets one sender, port and scan board, packed into a
                // PackInfo.
                return pollingScannerAccessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo() { Com = portName, Sender = desAddr, Port = portAddr, Scanner = scanBoardAddr }, interval, excutCount);
            }
            return null;
        }
        /// <summary>
        /// Accepts the reply only when the file at the request's path exists and its size equals
        /// the expected reply length. Otherwise fileName stays empty and false is returned; an
        /// expected 512 bytes against a 500-byte file is rejected.
        /// </summary>
        private bool ParseFileData(PackageRequestReadFile pack, int replyDataLength, out string fileName)
        {
            fileName = string.Empty;

            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo fileInfo = new FileInfo(pack.FileNameWithPath);
            if (fileInfo.Length != replyDataLength)
            {
                return false;
            }

            fileName = pack.FileNameWithPath;
            return true;
        }
        /// <summary>
        /// Blocks the calling thread until the completion callback fires or the proxy refuses the
        /// send. Returns null for an unknown system type, a refused send, or a read that produced
        /// no data.
        /// </summary>
        public byte[] Receive(SoftwareSystemType systemType, DataType dataType, string portName, byte scrAddr, byte desAddr,
                            byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2,
                            int timeout, string tag, int replyDataLength, string fileNameWithPath)
        {
            ILCTServerBaseProxy serverProxy = null;
            if (_serverProxyDic.ContainsKey(systemType))
            {
                serverProxy = _serverProxyDic[systemType];
            }
            else
            {
                return null;
            }

            // Starts unsignalled; whichever of the callback or the refused-send branch sets it
            // releases the WaitOne below.
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = null;

            if (dataType == DataType.Data)
            {
                PackageRequestReadData readPack = new PackageRequestReadData(portName, scrAddr, desAddr, deviceType,
                    portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, replyDataLength, null,
                    delegate (object sender, CompletePackageRequestEventArgs readResult)
                    {
                        // Runs in the proxy's callback and writes the captured local, which the
                        // waiting thread reads after WaitOne returns.
                        data = (readResult.Request as PackageRequestReadData).Data;
                        locker.Set();
                    }
                    );

                // A refused request gets no callback here, so the event is set at once to avoid
                // waiting forever; data stays null.
                if (!serverProxy.SendRequestReadData(readPack))
                {
                    locker.Set();
                }
            }
            else if (dataType == DataType.File)
            {
                PackageRequestReadFile readPack = new PackageRequestReadFile(portName, scrAddr, desAddr, deviceType,
                   portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, replyDataLength, fileNameWithPath, null,
                   delegate (object sender, CompletePackageRequestEventArgs readResult)
                   {
                       string fileName;
                       // The return value is ignored: on a mismatch fileName is empty, File.Exists
                       // is false, and data stays null.
                       this.ParseFileData(readResult.Request as PackageRequestReadFile, replyDataLength, out fileName);
                       if (File.Exists(fileName))
                       {
                           try
                           {
                               // FileShare.ReadWrite lets the file open even while another handle
                               // holds it for reading or writing.
                               using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                               {
                                   data = new byte[fs.Length];
                                   fs.Read(data, 0, (int)fs.Length);
                               }
                           }
                           catch
                           {   
                               // Any I/O error yields null rather than a partly filled buffer.
                               data = null;
                           }
                       }

                       // Set on every callback path, whether the read worked or not, so the
                       // waiting thread always resumes.
                       locker.Set();
                   }
                   );


                if (!serverProxy.SendRequestReadFile(readPack))
                {
                    locker.Set();
                }
            }
            else if (dataType == DataType.Memory)
            {
                // The event is closed before throwing so its handle is released.
                locker.Close();
                throw new NotSupportedException();
            }

            locker.WaitOne();
            // Closed only after the wait has returned.
            locker.Close();
            return data;
        }

        /// <summary>
        /// Uses the same blocking pattern as Receive. The result is true only when
        /// Global.IsCompleteOK judges the completed request OK; a refused send or an unknown system
        /// type gives false.
        /// </summary>
        public bool Send(SoftwareSystemType systemType, DataType dataType, string portName, byte scrAddr, byte desAddr,
                         byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2,
                         int timeout, string tag, bool bBroadcast, byte[] data, string fileNameWithPath, int offset)
        {
            ILCTServerBaseProxy serverProxy = null;
            if (_serverProxyDic.ContainsKey(systemType))
            {
                serverProxy = _serverProxyDic[systemType];
            }
            else
            {
                return false;
            }


            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWrite writePack = null;
            if (dataType == DataType.Data)
            {
                // A null data array is sent with length 0.
                writePack = new PackageRequestWriteData(portName, scrAddr, desAddr, deviceType,
                    portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, bBroadcast, data, data == null ? 0 : data.Length,
                    null, delegate (object sender, CompletePackageRequestEventArgs writeResult)
                        {
                            PackageRequestWriteData req = writeResult.Request as PackageRequestWriteData;
                            // Written in the callback and read by the waiting thread after
                            // WaitOne.
                            bRes = Global.IsCompleteOK(writeResult.Request);
                            locker.Set();
                        }
                    );
            }
            else if (dataType == DataType.File)
            {
                writePack = new PackageRequestWriteFile(portName, scrAddr, desAddr, deviceType,
                    portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, bBroadcast, fileNameWithPath, offset,
                    null, delegate (object sender, CompletePackageRequestEventArgs writeResult)
                        {
                            PackageRequestWriteFile req = writeResult.Request as PackageRequestWriteFile;
                            bRes = Global.IsCompleteOK(writeResult.Request);
                            locker.Set();
                        }
                    );
            }
            else if (dataType == DataType.Memory)
            {
                locker.Close();
                throw new NotSupportedException();
            }

            // SendRequestWrite also returns false for a null package, which is the case when
            // dataType matched no branch above; the event is then set so the wait ends at once.
            if (!this.SendRequestWrite(serverProxy, writePack))
            {
                bRes = false;
                locker.Set();
            }

            locker.WaitOne();
            locker.Close();

            return bRes;
        }
        /// <summary>
        /// Picks the proxy send method from the package's runtime type; any package that is neither
        /// data nor file goes to the memory-data send.
        /// </summary>
        private bool SendRequestWrite(ILCTServerBaseProxy serverProxy, PackageRequestWrite writePack)
        {
            if (serverProxy == null || writePack == null) return false;
            if (writePack is PackageRequestWriteData) return serverProxy.SendRequestWriteData(writePack as PackageRequestWriteData);
            if (writePack is PackageRequestWriteFile) return serverProxy.SendRequestWriteFile(writePack as PackageRequestWriteFile);
            return serverProxy.SendRequestWriteMemData(writePack as PackageRequestWriteMemData);
        }

        /// <summary>
        /// 拼完整版控制卡参数设置以后,下发多帧包头
        /// </summary>
        public bool SendStartRequestSpecialPacke(SoftwareSystemType systemType, byte id,ushort timeOut, out int result)
        {
            ILCTServerBaseProxy serverProxy;
            if (_serverProxyDic.ContainsKey(systemType))
            {
                serverProxy = _serverProxyDic[systemType];
            }
            else
            {
                // -1 in result marks an unregistered system type, before the proxy is ever called.
                result = -1;
                return false;
            }

            // The request carries only the id and the timeout; which packet is sent depends on
            // whether the start or the end proxy method is called.
            SpecialPackageRequest spRequest = new SpecialPackageRequest(id, timeOut);
            return serverProxy.SendStartRequestSpecialPacke(spRequest,out result);
        }
        /// <summary>
        /// 拼完整版控制卡参数设置以后,下发多帧包尾
        /// </summary>
        public bool SendEndRequestSpecialPacke(SoftwareSystemType systemType, byte id, ushort timeOut, out int result)
        {
            ILCTServerBaseProxy serverProxy;
            if (_serverProxyDic.ContainsKey(systemType))
            {
                serverProxy = _serverProxyDic[systemType];
            }
            else
            {
                result = -1;
                return false;
            }

            // Built the same way as the start request; only the proxy method differs.
            SpecialPackageRequest spRequest = new SpecialPackageRequest(id, timeOut);
            return serverProxy.SendEndRequestSpecialPacke(spRequest, out result);
        }
        public ILCTServerBaseProxy GetProxy(SoftwareSystemType systemType)
        {
            // Returns null for an unregistered system type, matching the other lookups here.
            if (_serverProxyDic.ContainsKey(systemType))
            {
                return _serverProxyDic[systemType];
            }
            return null;
        }
        #endregion
    }
}
