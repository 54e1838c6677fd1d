/*
 * Reads which optional features a sending card supports, through an asynchronous request sent via
 * the server proxy. GetSenderFunctionList stores the caller's callback and sends the read. The
 * proxy later calls OnReadCompleteRequest, which checks the reply, decodes its bytes through
 * SenderFunctionInfo and passes a result code and a feature-to-bool dictionary to that callback.
 * One event-args object and one SenderFunctionInfo are kept per instance and reused by every call,
 * so a second call replaces the callback and overwrites the result fields reported to the first.
 */
using SyveTra.Message.Client;
using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.Common
{
    public class SenderFunction
    {
		protected ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Replaced, not added to, on each GetSenderFunctionList call, so only the latest caller is
        /// notified.
        /// </summary>
        private event CompleteGetSenderFunctionListInfoEventHandler _callBack;
        public virtual ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// Reused for every notification, with its result code, sender index and dictionary
        /// overwritten each time.
        /// </summary>
        GetSenderFunctionListInfoEventArgs _functionInfo = new GetSenderFunctionListInfoEventArgs();
        SenderFunctionInfo _senderFunctionListInfo = new SenderFunctionInfo();

        public SenderFunction(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// Returns false when the server check or the send fails, and in that case the callback has
        /// already been called with ServerLinkError. True only means the read was sent.
        /// </summary>
        public bool GetSenderFunctionList(string com, byte senderIndex, CompleteGetSenderFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            return GetSenderFuncInfo(com, senderIndex);
        }

        private bool GetSenderFuncInfo(string com, byte senderIndex)
        {
            // Fails before any request is built when there is no proxy or the proxy lists no
            // equipment.
            if (!VerifyLCTServer())
            {
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ServerLinkError;
                this.NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                return false;
            }


            PackageRequestReadData request = null;

            // The reply arrives later in OnReadCompleteRequest. This method only reports whether
            // the request was handed to the proxy, and notifies ServerLinkError when it was not.
            request = TGProtocolParser.ReadSenderFunctionInfo(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSenderFunctionInfo", null, OnReadCompleteRequest);

            if (!_serverProxy.SendRequestReadData(request))
            {
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ServerLinkError;
                this.NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                return false;
            }
            return true;
        }

        private void OnReadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Set before the success check so that even a failed reply tells the callback which
            // sender it came from.
            _functionInfo.SenderIndex = e.Request.DesAddr;

            // A transport or acknowledgement failure is reported as ReadTimeOut, whatever its
            // actual cause.
            if (!this.IsRequestOk(e))
            {
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ReadTimeOut;
                this.NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                return;
            }

            byte[] data = (e.Request as PackageRequestReadData).Data;

            // A reply that cannot be decoded, such as one shorter than 64 bytes, is also reported
            // as ReadTimeOut.
            if (_senderFunctionListInfo.GetSenderFunctionInfoFromBytes(data))
            {
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.Succeed;

                // The args receive the decoder's own dictionary instance, so a later reply on this
                // object updates the same dictionary that an earlier callback was given.
                _functionInfo.SenderFunctionDic = _senderFunctionListInfo.SenderFunctionDictionary;

                this.NotifyCompleteGetSenderFunctionInfo(true, _functionInfo);
            }
            else
            {
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ReadTimeOut;
                this.NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
            }
        }

        public bool VerifyLCTServer()
        {
            // True only when there is a proxy whose EquipmentTable exists and holds at least one
            // entry.
            if (_serverProxy != null &&
                _serverProxy.EquipmentTable != null &&
                _serverProxy.EquipmentTable.Count > 0)
            {
                return true;
            }

            return false;
        }

        protected bool IsRequestOk(CompletePackageRequestEventArgs e)
        {
            // All three checks must pass: the package result is ok, the communication result is OK
            // and the acknowledgement code is zero.
            if (e.Request.PackResult == PackageResults.ok &&
                e.Request.CommResult == CommResults.OK &&
                e.Request.AckCode == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void NotifyCompleteGetSenderFunctionInfo(bool result, GetSenderFunctionListInfoEventArgs args)
        {
            // When no callback is set, the result is dropped silently.
            if (_callBack != null)
            {
                _callBack(result, args);
            }
        }

        #region 结构体
        public class GetSenderFunctionListInfoEventArgs : EventArgs
        {
            GetSenderFunctionInfoRes _getSenderFunctionInfoRes;
            public GetSenderFunctionInfoRes GetSenderFunctionInfoRes
            {
                get { return _getSenderFunctionInfoRes; }
                set { _getSenderFunctionInfoRes = value; }
            }

            public int SenderIndex { get; set; }

            Dictionary<SenderFunctionListEnum, bool> _senderFunctionDic = new Dictionary<SenderFunctionListEnum, bool>();
            public Dictionary<SenderFunctionListEnum, bool> SenderFunctionDic
            {
                get { return _senderFunctionDic; }
                set { _senderFunctionDic = value; }
            }
        }
        #endregion

        #region Public and internal Event
        public delegate void CompleteGetSenderFunctionListInfoEventHandler(bool result, GetSenderFunctionListInfoEventArgs args);
        #endregion

        public enum GetSenderFunctionInfoRes
        {
            ReadTimeOut = 0,
            CheckFail = 1,
            ServerLinkError = 2,
            Succeed = 3,
        }

        [Serializable]
        public class SenderFunctionInfo
        {
            /// <summary>
            /// Decoded little-endian from reply bytes 0 and 1. For example, data[0]=0x02 and
            /// data[1]=0x01 give 0x0102, which is 258.
            /// </summary>
            public ushort Version { get; set; }

            Dictionary<SenderFunctionListEnum, bool> _senderFunctionDictionary = new Dictionary<SenderFunctionListEnum, bool>();
            public Dictionary<SenderFunctionListEnum, bool> SenderFunctionDictionary
            {
                get { return _senderFunctionDictionary; }
                set { _senderFunctionDictionary = value; }
            }

            #region 与下位机通讯相关

            public SenderFunctionInfo()
            {
                IntialScannerFunctionInfoDic();
            }


            /// <summary>
            /// 从BYTE数组中读取类信息。
            /// </summary>
            /// <param name="data">数据数组</param>
            public bool GetSenderFunctionInfoFromBytes(byte[] data)
            {
                // A rejected reply leaves the current Version and flags untouched. At least 64
                // bytes are required, though only bytes 0, 1 and 4 to 6 are read.
                if (data == null ||
                    data.Length < 64 ||
                    !CheckIsSuceed(data))
                {
                    return false;
                }

                Version = (ushort)(data[1] << 8 | data[0]);
                // Refills the map with every feature set to false if it was cleared or nulled, so
                // features the reply does not set still appear, as false.
                if (SenderFunctionDictionary == null ||
                    SenderFunctionDictionary.Count == 0)
                {
                    IntialScannerFunctionInfoDic();
                }
                // Byte 4 carries the screen brightness, temperature, grey and Gamma flags in bits
                // 3 to 6. Byte 5 carries the module flags in bits 4 to 6, and byte 6 carries the
                // SN and label flags in bits 0 to 3. Features not listed here keep whatever value
                // they had.
                SenderFunctionDictionary[SenderFunctionListEnum.显示屏亮度功能] = this.IsSupport(data[4], 3);
                SenderFunctionDictionary[SenderFunctionListEnum.显示屏温度功能] = this.IsSupport(data[4], 4);
                SenderFunctionDictionary[SenderFunctionListEnum.显示屏灰度功能] = this.IsSupport(data[4], 5);
                SenderFunctionDictionary[SenderFunctionListEnum.显示屏Gamma功能] = this.IsSupport(data[4], 6);
                SenderFunctionDictionary[SenderFunctionListEnum.模组亮度功能] = this.IsSupport(data[5], 4);
                SenderFunctionDictionary[SenderFunctionListEnum.模组灰度功能] = this.IsSupport(data[5], 5);
                SenderFunctionDictionary[SenderFunctionListEnum.箱体SN显示] = this.IsSupport(data[6], 0);
                SenderFunctionDictionary[SenderFunctionListEnum.标签地址显示] = this.IsSupport(data[6], 1);
                SenderFunctionDictionary[SenderFunctionListEnum.标签信息显示] = this.IsSupport(data[6], 2);
                SenderFunctionDictionary[SenderFunctionListEnum.标签SN显示] = this.IsSupport(data[6], 3);
                SenderFunctionDictionary[SenderFunctionListEnum.模组帧头类型显示设置功能] = this.IsSupport(data[5], 6);
                return true;
            }


            private void IntialScannerFunctionInfoDic()
            {
                // Builds a fresh dictionary instead of clearing the old one, so any instance
                // already handed out is left alone. Every enum member starts as false.
                _senderFunctionDictionary = new Dictionary<SenderFunctionListEnum, bool>();
                foreach (SenderFunctionListEnum scanFunc in Enum.GetValues(typeof(SenderFunctionListEnum)))
                {
                    // Enum.GetValues repeats a value for each name that shares it, so an existing
                    // key is overwritten rather than letting Add throw.
                    if (_senderFunctionDictionary.ContainsKey(scanFunc))
                    {
                        _senderFunctionDictionary[scanFunc] = false;
                    }
                    else
                    {
                        _senderFunctionDictionary.Add(scanFunc, false);
                    }
                }
            }

            /// <summary>
            /// 判断对应bit是否打开
            /// </summary>
            /// <param name="data">要判断的数据</param>
            /// <param name="functionIndex">要判断的位数</param>
            /// <returns>bool：true启用，false未启用</returns>
            private bool IsSupport(byte data, byte functionIndex)
            {
                if (functionIndex < 0 || functionIndex > 7)
                {
                    return false;
                }
                // Shifts the wanted bit down to position 0. For example, data 0x28 (binary
                // 00101000) gives true for bit 3 and false for bit 4.
                if (((data >> functionIndex) & 1) == 1)
                    return true;
                return false;
            }

            private bool CheckIsSuceed(byte[] data)
            {
                return true;
            }
            #endregion
        }
    }
}
