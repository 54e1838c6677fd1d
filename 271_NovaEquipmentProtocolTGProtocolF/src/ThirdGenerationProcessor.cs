/*
 * Gives callers one entry point for serial, Ethernet, "ip:port", USB and HTTP links, all served by
 * the single comm processor and unpackager created in the constructor. Each Initialize method
 * first tears down any earlier link, then opens the new one. On success it forwards received
 * requests to RecvedRequestEvent, a subscription that Terminate removes. Requests go out
 * asynchronously with caller handlers, or synchronously by polling until a reply callback fills a
 * shared field. Replies are built immediately and passed to SendReply.
 */
using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocolFramework;
using Nova.IO.Port;
using System.Threading;


namespace Nova.Equipment.Protocol.TGProtocolFramework
{
    public class ThirdGenerationProcessor
    {
        /// <summary>
        /// Holds whatever the last Initialize call received, even when that call failed.
        /// </summary>
        private string _portName;
        public string PortName
        {
            get { return _portName; }
        }
        #region Method
        public byte SelfSERIALNUM
        {
            get
            {
                return _commProcessor.SelfSERIALNUM;
            }
        }
        public int BaudRate
        {
            get
            {
                return _commProcessor.BaudRate;
            }
        }
        #endregion
        #region Event
        /// <summary>
        /// Relays requests from the comm processor with the original sender; with no subscribers
        /// they are dropped.
        /// </summary>
        protected void OnRecvedRequest(object sender, RecvedRequestEventArgs e)
        {
            if (RecvedRequestEvent != null)
            {
                RecvedRequestEvent(sender, e);
            }
        }
        #endregion
        #region Attribute
        ThirdGenerationCommProcessor _commProcessor = null;
        /// <summary>
        /// True only after a successful initialization; Terminate uses it so OnRecvedRequest is
        /// removed only when it was added.
        /// </summary>
        bool _bInit = false;
        UnPackagerThirdGeneration _unPackThird = null;
        public event RecvedRequestEventHandler RecvedRequestEvent = null;
        #endregion
        #region Constructor
        /// <summary>
        /// The unpackager is kept in a field so SetMaxPackageSize can change it after the comm
        /// processor has been built with it.
        /// </summary>
        public ThirdGenerationProcessor()
        {
            _unPackThird = new UnPackagerThirdGeneration();
            _commProcessor = new ThirdGenerationCommProcessor(_unPackThird);
        }
        /// <summary>
        /// Calling Terminate first keeps OnRecvedRequest from being subscribed twice. The handler
        /// is added only when opening succeeds, so a failed attempt leaves no subscription and
        /// _bInit false.
        /// </summary>
        public bool Initialize(string portName,int baud, System.IO.Ports.Parity parity, int databit, System.IO.Ports.StopBits stopbit)
        {
            _portName = portName;
            if(_bInit)
            {
                Terminate();
            }
            _bInit = _commProcessor.Initalize(portName, baud, parity, databit, stopbit);
            if (_bInit)
                _commProcessor.RecvedRequestEvent += OnRecvedRequest;
            return _bInit;
        }
        /// <summary>
        /// 初始化网口通讯
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        public bool InitializeEthernetCommu(string portName)
        {
            _portName = portName;
            if (_bInit)
            {
                Terminate();
            }
            _bInit = _commProcessor.Initialize(portName);
            if (_bInit)
                _commProcessor.RecvedRequestEvent += OnRecvedRequest;
            return _bInit;
        }
        public bool InitializeWanLanController(string portName)
        {
            _portName = portName;
            if (_bInit)
            {
                Terminate();
            }
            // portName must be "ip:port". With no colon the method returns false after the old
            // link is already closed, a non-numeric port makes int.Parse throw, and parts after a
            // second colon are ignored.
            string[] strArry = portName.Split(':');
            if (strArry.Length < 2)
                return false;
            string ip = strArry[0];
            int port = int.Parse(strArry[1]);
            _bInit = _commProcessor.Initialize(ip, port);
            if (_bInit)
                _commProcessor.RecvedRequestEvent += OnRecvedRequest;
            return _bInit;
        }
        public bool InitializeUSBController(string devFlag)
        {
            _portName = devFlag;
            if (_bInit)
            {
                Terminate();
            }
            _bInit = _commProcessor.InitializeUsb(devFlag);
            if (_bInit)
                _commProcessor.RecvedRequestEvent += OnRecvedRequest;
            return _bInit;
        }
        /// <summary>
        /// Same "ip:port" parsing as InitializeWanLanController; linkType is passed through
        /// unchanged.
        /// </summary>
        public bool InitializeUserverHttpController(string portName,string linkType)
        {
            _portName = portName;
            if (_bInit)
            {
                Terminate();
            }
            string[] strArry = portName.Split(':');
            if (strArry.Length < 2)
                return false;
            string ip = strArry[0];
            int port = int.Parse(strArry[1]);
            _bInit = _commProcessor.InitializeHttpForUserver(ip, port, linkType);
            if (_bInit)
                _commProcessor.RecvedRequestEvent += OnRecvedRequest;
            return _bInit;
        }
        public bool InitializeXcenterHttpController(string portName, string linkType)
        {
            _portName = portName;
            if (_bInit)
            {
                Terminate();
            }
            string[] strArry = portName.Split(':');
            if (strArry.Length < 2)
                return false;
            string ip = strArry[0];
            int port = int.Parse(strArry[1]);
            _bInit = _commProcessor.InitializeHttpForXcenter(ip, port, linkType);
            if (_bInit)
                _commProcessor.RecvedRequestEvent += OnRecvedRequest;
            return _bInit;
        }
        public List<Nova.IO.Communication.UserverHttpController.NetportSubcardCountItem> GetUserverEquipTypeCount()
        {
            return _commProcessor.GetUserverEquipTypeCount();
        }
        public void SetSubsState(bool isSubCard)
        {
            _commProcessor.SetSubsState(isSubCard);
        }
        /**
         * 清空发送信息
         * */
        public void ClearSendSubs()
        {
            _commProcessor.ClearSendSubs();
        }
        public void SetSendSubs(Nova.IO.Communication.UserverHttpController.SendSubCard subCard)
        {
            _commProcessor.SetSendSubs(subCard);
        }
        public List<Nova.IO.Communication.UserverHttpController.SubcardsItem> GetUserverEquipType()
        {
            return this._commProcessor.GetUserverEquipType();
        }
        /// <summary>
        /// The comm processor's Terminate runs even when nothing was initialized, and _bInit always
        /// ends false.
        /// </summary>
        public void Terminate()
        {
            if (_bInit)
                _commProcessor.RecvedRequestEvent -= OnRecvedRequest;
            _commProcessor.Terminate();
            _bInit = false;
        }
        /// <summary>
        /// Changes the unpackager object the comm processor was constructed with, not a copy.
        /// </summary>
        public void SetMaxPackageSize(int size)
        {
            if (_unPackThird != null)
            {
                _unPackThird.MaxPackagSize = size;
            }
        }
        /// <summary>
        /// Returns false without reaching the comm processor when no link is initialized.
        /// </summary>
        public bool ChangeBaudRate(int baudRate)
        {
            if (!_bInit)
            {
                return false;
            }
            return _commProcessor.ChangeBaudRate(baudRate);
        }
        public void CloseComm()
        {
            this._commProcessor.CloseComm();
        }
        #endregion
        #region Withing Request
        /// <summary>
        /// Returns once SendRequest accepts or refuses the request, and the outcome arrives through
        /// completeRequestEvent. The serial number is random, and tag is stored in the request's
        /// Tag.
        /// </summary>
        public bool BeginRequest(OpCodeTypes code, byte ackCode, byte deviceType, byte scrAddr, byte desAddr, byte portAddr, ushort scanBoardAddr,
            ushort highAddr, ushort lowAddr, byte reserverd2, int replyDataLength, byte[] data, int dataLength, int timeout, object tag,
            BeginRequestEventHandler beginRequestEvent, RecvedReplyEventHandler completeRequestEvent)
        {
            CommPackageRequestThirdGeneration request = new CommPackageRequestThirdGeneration(code, ackCode, deviceType, scrAddr, desAddr,
                 portAddr, scanBoardAddr, highAddr, lowAddr, reserverd2, replyDataLength, data, dataLength, timeout, beginRequestEvent, completeRequestEvent);
            request.Tag = tag;
            return _commProcessor.SendRequest(request);
        }
        /// <summary>
        /// Same as the previous overload but with the caller's serial number, which is what a reply
        /// is matched on.
        /// </summary>
        public bool BeginRequest(byte serialNum, OpCodeTypes code, byte ackCode, byte deviceType,
            byte scrAddr, byte desAddr, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserverd2,
            int replyDataLength, byte[] data, int dataLength, int timeout, object tag,
            BeginRequestEventHandler beginRequestEvent, RecvedReplyEventHandler completeRequestEvent)
        {
            CommPackageRequestThirdGeneration request = new CommPackageRequestThirdGeneration(serialNum, code, ackCode, deviceType,
                         scrAddr, desAddr,portAddr,  scanBoardAddr, highAddr,lowAddr,reserverd2,replyDataLength, 
                         data, dataLength,timeout,beginRequestEvent,completeRequestEvent);
            request.Tag = tag;
            return _commProcessor.SendRequest(request);
        }
        #endregion
        #region Withing Reply
        /// <summary>
        ///  返回
        /// </summary>
        public bool BeginReply(byte serialNum, OpCodeTypes code, byte ackCode, byte deviceType,
            byte scrAddr, byte desAddr, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserverd2,  
            byte[] data,int dataLength)
        {
            // The reply datagram is built in the constructor, and SendReply's result is returned
            // unchanged.
            CommPackageReplyThirdGeneration reply = new CommPackageReplyThirdGeneration(serialNum,code,ackCode,deviceType,scrAddr,desAddr,portAddr,
                scanBoardAddr,highAddr,lowAddr,reserverd2, data,dataLength);
            return _commProcessor.SendReply(reply);
        }
        #endregion
        #region Synchronize Request
        /// <summary>
        /// Blocks the calling thread, checking every 10 ms, until RecvedReplyCallback stores a
        /// result. The loop has no limit of its own: it ends only when the completion event fires,
        /// and timeout is merely handed to the request.
        /// </summary>
        public bool Request(OpCodeTypes code, byte ackCode, byte deviceType, byte scrAddr, byte desAddr, byte portAddr,  ushort scanBoardAddr,
            ushort highAddr, ushort lowAddr, byte reserverd2, int replyDataLength, byte[] data, int dataLength, int timeout,
            out RecvedReplyEventArgs replyArgs)
        {
            replyArgs = null;        
            CommPackageRequestThirdGeneration request = new CommPackageRequestThirdGeneration(code, ackCode,deviceType, scrAddr, desAddr,
                portAddr, scanBoardAddr, highAddr,lowAddr,  reserverd2, replyDataLength,  data, dataLength, timeout,null,RecvedReplyCallback);
            // Cleared before sending so that a result left by an earlier call is not taken for
            // this one.
            _replyArgs = null;
            if(!this._commProcessor.SendRequest(request))
            {
                // On a failed send the caller gets whatever _replyArgs holds, which is null unless
                // the callback has already run.
                replyArgs = _replyArgs;
                return false;
            }
            while(_replyArgs == null)
            {
                System.Threading.Thread.Sleep(10);
            }
            replyArgs = _replyArgs;
            return true;
        }
        /// <summary>
        /// Same polling wait as the other overload, with the caller's serial number used for
        /// matching.
        /// </summary>
        public bool Request(byte serialNum, OpCodeTypes code, byte ackCode,byte deviceType, byte scrAddr, byte desAddr,
            byte portAddr, ushort scanBoardAddr,ushort highAddr, ushort lowAddr,byte reserverd2, int replyDataLength, byte[] data, int dataLength, int timeout,
            out RecvedReplyEventArgs replyArgs)
        {
            replyArgs = null;
            CommPackageRequestThirdGeneration request = new CommPackageRequestThirdGeneration(serialNum, code, ackCode, deviceType,
                scrAddr,desAddr,portAddr, scanBoardAddr, highAddr, lowAddr, reserverd2, replyDataLength, 
                        data, dataLength, timeout, null, RecvedReplyCallback);
            _replyArgs = null;
            if (!this._commProcessor.SendRequest(request))
            {
                replyArgs = _replyArgs;
                return false;
            }
            while (_replyArgs == null)
            {
                System.Threading.Thread.Sleep(10);
            }
            replyArgs = _replyArgs;
            return true;
        }
        /// <summary>
        /// Runs as the request's completion handler and releases the waiting loop in Request.
        /// </summary>
        private void RecvedReplyCallback(object sender, RecvedReplyEventArgs e)
        {
            _replyArgs = e;
        }
        #endregion
        #region Synchronize Reply
        /// <summary>
        ///  返回
        /// </summary>
        public bool Reply(byte serialNum, OpCodeTypes code, byte ackCode, byte deviceType, 
            byte scrAddr, byte desAddr, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserverd2,
            byte[] data, int dataLength)
        {
            CommPackageReplyThirdGeneration reply = new CommPackageReplyThirdGeneration(serialNum, code, ackCode, deviceType, scrAddr, desAddr, portAddr,
                        scanBoardAddr, highAddr, lowAddr,reserverd2, data, dataLength);
            return _commProcessor.SendReply(reply);
        }
        #endregion

        /// <summary>
        /// Shared by both Request overloads, so it holds at most one pending synchronous result at
        /// a time.
        /// </summary>
        private RecvedReplyEventArgs _replyArgs = null;

        public bool GetIsSupportCustom()
        {
            return _commProcessor.GetIsSupportCustom();
        }

        public string GetCustomInfo()
        {
            return _commProcessor.GetCustomInfo();
        }
    }
}
