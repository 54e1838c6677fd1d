/*
 * Forwards start and exit messages from the global Messenger to the device behind a selected port,
 * and hands each device reply to a caller-registered callback. The constructor or ChangeSelectPort
 * looks up the port's first sender serial number and turns sending on. ListenMessageResult stores
 * a callback per message type, and ReciveMsg starts a task that calls AsyncCorrectionHelper with
 * that serial. The serial, the on/off flag and the callback table are shared between the caller's
 * thread and those tasks. UnRegisterMessage stops message delivery and empties the table, so later
 * replies reach no callback.
 */
using System;
using System.Collections;

using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using System.Diagnostics;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

using Novc.Platform.DAL.Player.Access.SyveTra.Correction;


namespace SyveTra.GigabitSystem.Monitor.Message.Correction
{
    /// <summary>
    /// Public message kinds that ToMessageType maps onto internal MessageType values; UNKNOWN maps
    /// to nothing that can be listened for.
    /// </summary>
    public enum CorrectionMessageType
    {
        TOPOLOGY_SHOW = 0,
        TOPOLOGY_CLOSE,

        UNKNOWN
    }

    public class AsyncCorrectionManager
    {
        #region Fileds
        LCTServerMessageProxyAsyncDevice _serverProxy = null;

        /// <summary>
        /// First sender serial number of the selected port's equipment, passed to every device
        /// command.
        /// </summary>
        string _sn = string.Empty;
        string _portName = string.Empty;

        /// <summary>
        /// Maps a MessageType to its Action&lt;MsgResultBase&gt; callback; only keys seeded in the
        /// constructor are ever accepted.
        /// </summary>
        Hashtable _msgTable = null;

        /// <summary>
        /// Gates ReciveMsg; true only after a port was found in the proxy's EquipmentTable.
        /// </summary>
        bool _isSend = false;
        #endregion

        #region Constructor
        public AsyncCorrectionManager(string portName, LCTServerMessageProxyAsyncDevice proxy)
        {
            _serverProxy = proxy;
            _msgTable = new Hashtable();

            _portName = portName;

            // Registration happens before the port check, so an instance with a bad port still
            // receives messages, but ReciveMsg drops them because _isSend stays false.
            Messenger.Default.Register<SyveTra.GigabitSystem.Common.MessageElement<object>>(this, ReciveMsg);

            // Seeds the two listenable keys with null callbacks; ListenMessageResult refuses any
            // type not added here.
            _msgTable.Add(MessageType.ASYNC_START_CMD, null);
            _msgTable.Add(MessageType.ASYNC_EXIT_CMD, null);

            if (string.IsNullOrEmpty(portName) || _serverProxy == null)
            {
                return;
            }

            var tEquipmentTable = _serverProxy.EquipmentTable;
            if (tEquipmentTable == null || !tEquipmentTable.ContainsKey(portName))
            {
                return;
            }

            _sn = tEquipmentTable[portName].FirstSenderSN;

            _isSend = true;
        }

        /// <summary>
        /// Returns true only if the port exists in the proxy's EquipmentTable; on failure the
        /// previous serial is kept but sending is disabled.
        /// </summary>
        public bool ChangeSelectPort(string port)
        {
            // Cleared first so a failed lookup leaves the manager silent rather than sending to
            // the old port.
            _isSend = false;
            if (string.IsNullOrEmpty(port) || _serverProxy == null)
            {
                return _isSend;
            }
            var tEquipmentTable = _serverProxy.EquipmentTable;
            if (tEquipmentTable == null || !tEquipmentTable.ContainsKey(port))
            {
                return false;
            }

            _sn = tEquipmentTable[port].FirstSenderSN;

            _isSend = true;
            return _isSend;
        }

        /// <summary>
        /// 注册校正消息回调函数
        /// </summary>
        public bool ListenMessageResult(CorrectionMessageType type, Action<MsgResultBase> resultCallBack)
        {
            // For example, TOPOLOGY_SHOW becomes ASYNC_START_CMD, which is in the table, so the
            // callback is stored; UNKNOWN becomes MessageType.UNKNOWN, is absent, and false is
            // returned.
            MessageType msgType = ToMessageType(type);
            if (!_msgTable.ContainsKey(msgType))
            {
                return false;
            }

            // Replaces any earlier callback for this type; passing null clears it.
            _msgTable[msgType] = resultCallBack;

            return true;
        }

        /// <summary>
        /// 注销消息管理
        /// </summary>
        public void UnRegisterMessage()
        {
            // After Clear, ListenMessageResult returns false for every type and in-flight replies
            // find no key, so no callback runs.
            Messenger.Default.Unregister(this);
            _msgTable.Clear();
        }

        #endregion

        #region Methods

        #region recv msg
        
        private void ReciveMsg(MessageElement<object> msgElement)
        {
            if (!_isSend)
            {
                return;
            }

            switch (msgElement.Tag)
            {
                case MessageType.ASYNC_START_CMD:
                    {
                        // The message is passed as task state; the task reads _sn when it runs,
                        // not when the message arrived.
                        Task.Factory.StartNew(act => SendShowDisplayCmdToAsyncDevice(act), msgElement);
                        break;
                    }
                case MessageType.ASYNC_EXIT_CMD:
                    {
                        Task.Factory.StartNew(act => SendCloseDisplayCmdToAsyncDevice(act), msgElement);
                        break;
                    }
                case MessageType.UNKNOWN:
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        private void SendCloseDisplayCmdToAsyncDevice(object msg)
        {
            TraceDebugInfo("SendCloseDisplayCmdToAsyncDevice", "Run");

            MessageElement<object> item = msg as MessageElement<object>;
            if (item == null)
            {
                TraceDebugInfo("SendCloseDisplayCmdToAsyncDevice", "item == null");
                return;
            }

            // The reply reaches the caller only if a callback is still registered for this tag;
            // the result keeps only the success flag, and ErrorCode is only logged.
            AsyncCorrectionHelper.CloseDisplay(_sn, res => { if (_msgTable.ContainsKey(item.Tag)) {
                var callBack = _msgTable[item.Tag] as Action<MsgResultBase>;
                if (callBack != null)
                {
                    callBack(new MsgResultBase(res.IsSucess));

                    TraceDebugInfo("CloseDisplay Res", string.Format("Code:{0}; Res: {1}", res.ErrorCode, res.IsSucess.ToString()));
                }
            } });
        }

        private void SendShowDisplayCmdToAsyncDevice(object msg)
        {
            TraceDebugInfo("SendShowDisplayCmdToAsyncDevice", "Run");

            MessageElement<object> item = msg as MessageElement<object>;
            // A start message whose Msg is not a DisplayInfo is logged and dropped without calling
            // any callback.
            if (item == null || item.Msg == null || !(item.Msg is DisplayInfo))
            {
                TraceDebugInfo("SendShowDisplayCmdToAsyncDevice", "item == null || item.Msg == null");
                return;
            }

            DisplayInfo dInfo = item.Msg as DisplayInfo;
            AsyncCorrectionHelper.ShowDisplay(_sn, dInfo, res => { if (_msgTable.ContainsKey(item.Tag)) {
                var callBack = _msgTable[item.Tag] as Action<MsgResultBase>;
                if (callBack != null)
                {
                    callBack(new MsgResultBase(res.IsSucess));

                    TraceDebugInfo("ShowDisplay Res", string.Format("Code:{0}; Res: {1}", res.ErrorCode, res.IsSucess.ToString()));
                }
            } });
        }

        #endregion

        /// <summary>
        /// Trace debug Info
        /// </summary>
        /// <param name="method">Method that Exec</param>
        /// <param name="info">debug info</param>
        private void TraceDebugInfo(string method, string info)
        {
            // Produces a line such as "#LD >> AppName >> Namespace.AsyncCorrectionManager >>
            // ShowDisplay Res:Code:0; Res: True".
            var debugInfo = string.Format("#LD >> {0} >> {1} >> {2}:{3}", AppDomain.CurrentDomain.FriendlyName, this.GetType(), method, info);
            SystemLogCtrl.Debug(debugInfo);
        }

        /// <summary>
        /// 转换消息类型
        /// </summary>
        private MessageType ToMessageType(CorrectionMessageType msgType)
        {
            MessageType resType = MessageType.UNKNOWN;

            switch (msgType)
            {
                case CorrectionMessageType.TOPOLOGY_CLOSE:
                    {
                        resType = MessageType.ASYNC_EXIT_CMD;
                        break;
                    }
                case CorrectionMessageType.TOPOLOGY_SHOW:
                    {
                        resType = MessageType.ASYNC_START_CMD;
                        break;
                    }
                default:
                    {
                        resType = MessageType.UNKNOWN;
                        break;
                    }
            }

            return resType;
        }
        #endregion
    }
}
