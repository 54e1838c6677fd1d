/*
 * Reads a sender card's function list asynchronously through the LCT server proxy and reports it
 * through a caller-supplied callback. GetSenderFunctionList stores the callback and checks that
 * the proxy has equipment. It then builds a TG protocol read request whose completion handler is
 * OnReadCompleteRequest, and sends that request. The handler checks the request status and parses
 * the returned bytes into per-function support flags. It then calls the stored callback with a
 * result code. Each object keeps one event-args instance, one parser and one callback, and every
 * call reuses them, so calls that overlap on the same object share all three.
 */
using System;
using System.Collections.Generic;
using Nova.Message.Common;
using Newtonsoft.Json;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.Common
{
    public class SenderFunction
    {
        /// <summary>
        /// The same instance is passed to every notification, so a field set by an earlier call,
        /// such as SenderFunctionDic after a success, is still present in a later failure notice.
        /// </summary>
        private GetSenderFunctionListInfoEventArgs _functionInfo = new GetSenderFunctionListInfoEventArgs();
        private SenderFunctionInfo _senderFunctionListInfo = new SenderFunctionInfo();


        public enum GetSenderFunctionInfoRes
        {
            ReadTimeOut,
            CheckFail,
            ServerLinkError,
            Succeed
        }

        public delegate void CompleteGetSenderFunctionListInfoEventHandler(bool result, GetSenderFunctionListInfoEventArgs args);

        /// <summary>
        /// Only one handler is held; each call assigns it rather than adding to it.
        /// </summary>
        private event CompleteGetSenderFunctionListInfoEventHandler _callBack;

        protected ILCTServerBaseProxy _serverProxy = null;

        public virtual ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// A null proxy is accepted here; VerifyLCTServer then fails and the read is reported as
        /// ServerLinkError.
        /// </summary>
        public SenderFunction(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// 获取发送卡功能列表
        /// </summary>
        /// <param name="com"></param>
        /// <param name="senderIndex"></param>
        /// <param name="callBack"></param>
        /// <returns></returns>
        public bool GetSenderFunctionList(string com, byte senderIndex, CompleteGetSenderFunctionListInfoEventHandler callBack)
        {
            // This replaces any earlier callback, so an earlier read that completes afterwards
            // notifies the new callback.
            _callBack = callBack;
            // GetSenderFuncInfo notifies each of its failures once, so nothing is notified here.
            return GetSenderFuncInfo(com, senderIndex);
        }

        private bool GetSenderFuncInfo(string com, byte senderIndex)
        {
            // A proxy with no equipment is rejected before any request is built.
            if (!VerifyLCTServer())
            {
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ServerLinkError;
                NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                return false;
            }
            PackageRequestReadData request = null;
            // OnReadCompleteRequest is registered as the completion handler, and the request times
            // out after SENDER_SIMPLYCOMMAND_TIMEOUT.
            request=Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSenderFunctionInfo(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSenderFunctionInfo",
                 null, new CompletePackageRequestEventHandler(OnReadCompleteRequest));
            // The result only says whether the request was sent; the data arrives later in
            // OnReadCompleteRequest. A request that is not sent is reported as ServerLinkError.
            if (!_serverProxy.SendRequestReadData(request))
            {
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ServerLinkError;
                NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                return false;
            }
            return true;
        }

        private void OnReadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // This is set before the status check, so SenderIndex is filled in even when the read
            // fails.
            _functionInfo.SenderIndex = e.Request.DesAddr;

            // A bad pack result, a bad comm result or a nonzero ack code is reported as
            // ReadTimeOut.
            if (!IsRequestOk(e))
            {
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ReadTimeOut;
                NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                return;
            }

            // The request built in GetSenderFuncInfo is a PackageRequestReadData, so this cast
            // yields its data.
            byte[] data = (e.Request as PackageRequestReadData).Data;

            if (_senderFunctionListInfo.GetSenderFunctionInfoFromBytes(data))
            {
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.Succeed;
                // The args hold the parser's own dictionary, so a later parse on this object
                // changes the flags a caller already received.
                _functionInfo.SenderFunctionDic = _senderFunctionListInfo.SenderFunctionDictionary;
                NotifyCompleteGetSenderFunctionInfo(true, _functionInfo);
            }
            else
            {
                // A parse failure, such as fewer than 64 bytes, is also reported as ReadTimeOut,
                // with result false.
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ReadTimeOut;
                NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
            }
        }

        public bool VerifyLCTServer()
        {
            // Null proxy, null equipment table or an empty table all count as not connected.
            if (_serverProxy != null && _serverProxy.EquipmentTable != null && _serverProxy.EquipmentTable.Count > 0)
            {
                return true;
            }
            return false;
        }

         protected bool IsRequestOk(CompletePackageRequestEventArgs e)
        {
            // All three conditions must hold.
            if (e.Request.PackResult == PackageResults.ok &&
                e.Request.CommResult == CommResults.Ok &&
                e.Request.AckCode == 0)
            {
                return true;
            }
            return false;
        }

        private void NotifyCompleteGetSenderFunctionInfo(bool result, GetSenderFunctionListInfoEventArgs args)
        {
            // With no callback, the outcome is dropped; the return value of GetSenderFunctionList
            // still shows failures to send.
            if (_callBack != null)
            {
                _callBack(result, args);
            }
        }

        public class GetSenderFunctionListInfoEventArgs : EventArgs
        {
            /// <summary>
            /// Until a result is set, the args report ReadTimeOut.
            /// </summary>
            private GetSenderFunctionInfoRes _getSenderFunctionInfoRes = GetSenderFunctionInfoRes.ReadTimeOut;
            private Dictionary<SenderFunctionListEnum, bool> _senderFunctionDic = new Dictionary<SenderFunctionListEnum, bool>();

            public GetSenderFunctionInfoRes GetSenderFunctionInfoRes
            {
                get { return _getSenderFunctionInfoRes; }
                set { _getSenderFunctionInfoRes = value; }
            }

            public int SenderIndex { get; set; }

            public Dictionary<SenderFunctionListEnum, bool> SenderFunctionDic
            {
                get { return _senderFunctionDic; }
                set { _senderFunctionDic = value; }
            }
        }


        /// <summary>
        /// 发送卡功能列表描述信息
        /// </summary>
        [Serializable]
        public class SenderFunctionInfo
        {
            private Dictionary<SenderFunctionListEnum, bool> _senderFunctionDictionary = new Dictionary<SenderFunctionListEnum, bool>();

            public ushort Version { get; set; }

            public Dictionary<SenderFunctionListEnum, bool> SenderFunctionDictionary
            {
                get { return _senderFunctionDictionary; }
                set { _senderFunctionDictionary = value; }
            }

            /// <summary>
            /// Every enum member starts as false, so looking up any function before a successful
            /// parse yields false.
            /// </summary>
            public SenderFunctionInfo()
            {
                IntialScannerFunctionInfoDic();
            }

            /// <summary>
            /// 将byte[]数组解析发送卡命令解析相关的描述信息
            /// </summary>
            /// <param name="data">命令详细信息</param>
            /// <returns>解析结果</returns>
            public bool GetSenderFunctionInfoFromBytes(byte[] data)
            {
                 // At least 64 bytes are required, even though only bytes 0, 1 and 4 are read
                 // below.
                 if (data == null || data.Length < 64 || !CheckIsSuceed(data))
                {
                    return false;
                }

                // Little-endian: data[0] = 0x34 and data[1] = 0x12 give Version 0x1234.
                Version = (ushort)((data[1] << 8) | (data[0] & 0x00ff));
                // The dictionary is rebuilt if it has been set to null or emptied, so the indexer
                // writes below have every key present.
                if (SenderFunctionDictionary == null || SenderFunctionDictionary.Count == 0)
                {
                    IntialScannerFunctionInfoDic();
                }
                // Bits 3 to 6 of byte 4 are mapped; for example, data[4] = 0x18 sets 冻结配置 and
                // 自动刷新率修正 to true and the other two to false, and all other members keep their
                // values.
                SenderFunctionDictionary[SenderFunctionListEnum.冻结配置] = IsSupport(data[4], 3);
                SenderFunctionDictionary[SenderFunctionListEnum.自动刷新率修正] = IsSupport(data[4], 4);
                SenderFunctionDictionary[SenderFunctionListEnum.RAM查看屏温] = IsSupport(data[4], 5);
                SenderFunctionDictionary[SenderFunctionListEnum.屏体亮度调节] = IsSupport(data[4], 6);
                return true;
            }

             private void IntialScannerFunctionInfoDic()
             {
                 // A new dictionary is built each time; Enum.GetValues lists aliased members more
                 // than once, and the ContainsKey check keeps Add from throwing on a repeated
                 // value.
                 _senderFunctionDictionary = new Dictionary<SenderFunctionListEnum, bool>();
                 foreach (SenderFunctionListEnum type in Enum.GetValues(typeof(SenderFunctionListEnum)))
                 {
                     if (_senderFunctionDictionary.ContainsKey(type))
                     {
                         _senderFunctionDictionary[type] = false;
                     }
                     else
                     {
                         _senderFunctionDictionary.Add(type, false);
                     }
                 }
             }

             private bool IsSupport(byte data, byte functionIndex)
             {
                 if (functionIndex < 0 || functionIndex > 7)
                 {
                     return false;
                 }

                 // Shifts the wanted bit to position 0 and masks it; for 0x18 and index 4, (0x18
                 // >> 4) & 1 is 1, giving true.
                 if (((data >> functionIndex) & 0x01) == 1)
                 {
                     return true;
                 }
                 return false;
             }

            private bool CheckIsSuceed(byte[] data)
            {
                return true;
            }
        }
    }
}
