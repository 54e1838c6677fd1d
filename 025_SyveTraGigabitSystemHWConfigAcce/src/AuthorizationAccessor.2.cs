/*
 * Reads and writes the authorization settings of each sending card on the selected port. A read
 * walks the cards one at a time: for each address it requests the controller serial number, then
 * the password, then the authorization time, and only the reply to the time request moves on to
 * the next card. _curSenderIndex and _senderSNMapDict are therefore shared by every step of that
 * chain. A write sends all password and time requests at once and marks the last time request with
 * a distinct tag, whose reply reports the overall result. Every reply arrives through
 * CompleteRequestDealing and is routed by its tag in RequestComplete, and the busy flags refuse a
 * second read or write until its callback fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// At most one read and one write are in flight at a time; the fields below hold their state
    /// from the starting call until the final callback.
    /// </summary>
    public class AuthorizationAccessor : HWConfigAccessorBase
    {
        #region Private Feild

        /// <summary>
        /// XOR key for the 16-byte password buffer: passwords read from a card are XORed with it
        /// before they are checked or decoded, and SetAuthorizedPassword applies it only when
        /// isEncoding is set.
        /// </summary>
        private const char KEY_CHAR = 'Y';

        #endregion

        #region Constructor
        public AuthorizationAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName) { }

        #endregion

        #region Private Feild
        /// <summary>
        /// Number of cards to read, taken from the port's EquipTypeCount when a read starts; the
        /// chain ends when _curSenderIndex reaches it.
        /// </summary>
        private byte _totalReadSenderCount = 0;
        /// <summary>
        /// Address of the card being read. It is also the key its entry is stored under, so the
        /// keys run 0, 1, 2 and so on in read order.
        /// </summary>
        private byte _curSenderIndex = 0;
        /// <summary>
        /// Set when a read chain starts and cleared just before its callback, on success or on
        /// failure.
        /// </summary>
        private bool _isReadBusy = false;
        private bool _isWriteBusy = false;
        /// <summary>
        /// Passed back unchanged to the read callback; _writeUserToken does the same for writes.
        /// </summary>
        private object _readUserToken = null;
        private object _writeUserToken = null;
        /// <summary>
        /// Cleared by any failed write reply and checked when the reply with the completion tag
        /// succeeds, so a failure on an earlier card still makes the final result CommunicateError.
        /// </summary>
        private bool _isWrteAuthorizationSucceed = true;
        private CompleteReadAuthorizationConfig _callBack = null;
        private CompleteWriteAuthorizationConfig _writeCallBack = null;
        // Key为发送卡地址,Value为该发送卡控制芯片串号
        private Dictionary<int, SenderSNMapping> _senderSNMapDict = null;

        #endregion

        #region Private Method

        /// <summary>
        /// Clears the busy flag before calling back, so the callback can start another read at
        /// once.
        /// </summary>
        private void OnCompleteReadConfig(ReadAuthorizationCallBackInfo callBackInfo, object userToken)
        {
            _isReadBusy = false;
            if (_callBack != null)
            {
                _callBack(callBackInfo, userToken);
            }
        }

        /// <summary>
        /// Clears the write busy flag before calling back, so the callback can start another write.
        /// </summary>
        private void OnCompleteWriteConfig(WriteConfigRes writeRes, object userToken)
        {
            _isWriteBusy = false;
            if (_writeCallBack != null)
            {
                _writeCallBack(writeRes, userToken);
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 获取授权列表信息，包括控制器芯片串号和授权信息
        /// </summary>
        /// <param name="callBack">读取授权列表完成后的操作</param>
        /// <param name="userToken">用户自定义标识</param>
        /// <returns></returns>
        public bool GetAuthorzationList(CompleteReadAuthorizationConfig callBack, object userToken)
        {
            // Refuses when there is no server proxy or a read chain is still running.
            if (_serverProxy == null) { return false; }
            if (_isReadBusy) { return false; }
            // Reads the equipment table under the proxy's lock and resets the per-read state
            // there; an unknown port returns false before any request is sent.
            lock (_serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    _totalReadSenderCount =
                        (byte)_serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                    _curSenderIndex = 0;
                    _senderSNMapDict = new Dictionary<int, SenderSNMapping>();
                }
                else
                {
                    return false;
                }
            }
            // Busy flag, callback and token are stored before the first request, so the reply
            // handler finds them.
            _isReadBusy = true;
            _callBack = callBack;
            _readUserToken = userToken;
            // Starts the chain at address 0. The data comes later through the callback; the return
            // value only says that the chain was started.
            ReadSenderSN(_curSenderIndex);
            return true;
        }

        /// <summary>
        /// 设定授权
        /// </summary>
        /// <param name="senderSNMapDict">发送卡授权信息（必须带有控制芯片串号）</param>
        /// <param name="callBack">写入授权完成回调函数</param>
        /// <param name="userToken">用户自定义标识</param>
        /// <returns>调用是否成功</returns>
        public bool SetAuthorzation(Dictionary<int, SenderSNMapping> senderSNMapDict,
            CompleteWriteAuthorizationConfig callBack, object userToken)
        {
            // Fails on a missing proxy or an unknown port; the card count is then read under the
            // proxy's lock.
            if (_serverProxy == null || !_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return false;
            }
            int totalSenderCount = 0;
            lock (_serverProxy.EquimentObject)
            {
                totalSenderCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            }
            // Rejects a null dictionary, or one with more entries than the port has cards.
            if (senderSNMapDict == null || senderSNMapDict.Count > totalSenderCount) { return false; }
            if (_isWriteBusy) { return false; }
            _isWriteBusy = true;
            // Reset for every write, so a failure from an earlier write does not carry over.
            _isWrteAuthorizationSucceed = true;
            _writeCallBack = callBack;
            _writeUserToken = userToken;
            int index = 0;
            // Requests go out back to back without waiting for replies; each key is used as the
            // card address and cast to byte.
            foreach (int key in senderSNMapDict.Keys)
            {
                bool isLast = false;
                // Only the final position in the enumeration is marked last: with three entries,
                // positions 0 and 1 send the plain time tag and position 2 sends the completion
                // tag.
                if (index >= senderSNMapDict.Count - 1)
                {
                    isLast = true;
                }
                else
                {
                    isLast = false;
                }
                AuthorizeInfo info = senderSNMapDict[key].AuthorizedInfo;
                // The password is written only when it has changed, and always as plain bytes
                // (isEncoding false); the time is written for every entry.
                if (info.IsPasswordChanged)
                {
                    SetAuthorizedPassword((byte)key, info, false);
                }
                SetAuthorizedTime((byte)key, info, isLast);
                index++;
            }
            return true;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 读取发送卡控制芯片串号
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void ReadSenderSN(byte addr)
        {
            // The tag string is how RequestComplete recognises this reply, so it must match the
            // literal checked there; the same holds for the other requests below.
            PackageRequestReadData request = TGProtocolParser.ReadControllerSnHigh(_selectedPortName, addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                "ReadControllerSnHigh", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取授权时间
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void ReadSenderAuthorizedTime(byte addr)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSender_AuthorizeTime(_selectedPortName, addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadSender_AuthorizeTime", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取授权密码
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void ReadAuthorizedPassword(byte addr)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSender_AuthorizePassward(_selectedPortName, addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                "ReadSender_AuthorizePassward", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 设置授权密码
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void SetAuthorizedPassword(byte addr, AuthorizeInfo authorizedInfo, bool isEncoding)
        {
            byte[] password;
            // The Default type writes the all-0xFF reset pattern instead of the bytes of PassWord.
            if (authorizedInfo.PasswordType != PasswordType.Default)
            {
                GetPasswordBytesFormString(authorizedInfo.PassWord, isEncoding, out password);
            }
            else
            {
                password = GetResetPassword();
            }
            PackageRequestWriteData request = TGProtocolParser.SetSender_AuthorizePassward(_selectedPortName, addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                "SetSender_AuthorizePassward", false, password, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 设置授权时间
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        /// <param name="authorizedInfo">授权信息</param>
        /// <param name="isLast">是否为最后一个处理</param>
        private void SetAuthorizedTime(byte addr, AuthorizeInfo authorizedInfo, bool isLast)
        {
            string strTag = "SetSender_AuthorizeTime";
            // The last card's time request carries the completion tag, and its reply ends the
            // write and invokes the callback.
            if (isLast)
            {
                strTag = "SetSender_AuthorizeTime_Complete";
            }
            byte[] timeByteArray;
            GetAuthorizedTimeFormDatatime(authorizedInfo.AuthorizeType, authorizedInfo.MaxTime, out timeByteArray);
            PackageRequestWriteData request = TGProtocolParser.SetSender_AuthorizeTime(_selectedPortName, addr, 
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, 
                strTag, false, timeByteArray, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Builds a fixed 16-byte password: the ASCII bytes of the string are copied in, truncated
        /// at 16 and padded with zeros, so "abc" gives 3 data bytes and 13 zeros. When isEncoding
        /// is set, the buffer is passed to CustomTransform.DataXor with KEY_CHAR.
        /// </summary>
        private void GetPasswordBytesFormString(string password, bool isEncoding, out byte[] bytesPW)
        {
            bytesPW = new byte[16];
            byte[] pwByteArray = Encoding.ASCII.GetBytes(password);
            int minLength = Math.Min(pwByteArray.Length, bytesPW.Length);
            Array.Copy(pwByteArray, bytesPW, minLength);
            if (isEncoding)
            {
                CustomTransform.DataXor(ref bytesPW, KEY_CHAR);
            }
        }

        /// <summary>
        /// Encodes the expiry as four bytes. Forever puts 0xFF in all four. Timing stores year
        /// minus 2000, month, day and hour, each passed through CustomTransform.INT2BCD, and drops
        /// minutes and seconds; a year of 2031 gives 31 before conversion. Any other type leaves
        /// four zero bytes. The read path treats all-0xFF as Forever and decodes the rest with
        /// BCD2INT.
        /// </summary>
        private void GetAuthorizedTimeFormDatatime(AuthorizeType authorizedType, DateTime time, out byte[] bytesTime)
        {
            bytesTime = new byte[4];
            if (authorizedType == AuthorizeType.Forever)
            {
                for (int i = 0; i < bytesTime.Length; i++)
                {
                    bytesTime[i] = 0xFF;
                }
            }
            else if (authorizedType == AuthorizeType.Timing)
            {
                bytesTime[0] = (byte)(time.Year - 2000);
                bytesTime[1] = (byte)time.Month;
                bytesTime[2] = (byte)time.Day;
                bytesTime[3] = (byte)time.Hour;
                for (int i = 0; i < bytesTime.Length; i++)
                {
                    bytesTime[i] = CustomTransform.INT2BCD((int)bytesTime[i]);
                }
            }
        }

        /// <summary>
        /// Sixteen 0xFF bytes, written when the password type is Default.
        /// </summary>
        private byte[] GetResetPassword()
        {
            byte[] password = new byte[16];
            for (int i = 0; i < password.Length; i++)
            {
                password[i] = 0xFF;
            }
            return password;
        }

        /// <summary>
        /// Shared completion handler for every request sent here; replies that carry no request are
        /// ignored.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase request = e.Request;
            if (request != null)
            {
                string strTag = request.Tag;
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, strTag, request);
            }
        }

        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // A reply counts as successful only when it was acknowledged and both the
            // communication and package results are OK; otherwise the else branch handles it by
            // tag.
            if ((ackType == AckResults.Ack) && (comRes == CommResults.OK) && (packageRes == PackageResults.OK))
            {
                if (strTag == "ReadControllerSnHigh")
                {
                    // 解析芯片串号
                    byte[] bytesSnHigh;
                    int matrixAuthorzation = 0;
                    bool isParsSuccess = TGProtocolParser.ParseControllerSnHigh((PackageRequestReadData)request,
                        out bytesSnHigh, out matrixAuthorzation);
                    if (!isParsSuccess)
                    {
                        // A serial number that cannot be parsed stops the whole read. The password
                        // and time steps instead mark their field Invalid and carry on.
                        OnCompleteReadConfig(new ReadAuthorizationCallBackInfo(null, ReadConfigRes.ParseDataError), _readUserToken);
                        return;
                    }
                    else
                    {
                        // Formats the serial number as hex with a dash after every two bytes: 12
                        // 34 56 78 becomes "1234-5678".
                        string strHex = string.Empty;
                        for (int i = 0; i < bytesSnHigh.Length; i++)
                        {
                            if (i != 0 && i % 2 == 0)
                            {
                                strHex += "-";
                            }
                            strHex += bytesSnHigh[i].ToString("X2");
                        }
                        string snHighStr = strHex;
                        // For an 8-byte serial number, the text also shows the first four bytes in
                        // decimal and the last four as one Int32 that BitConverter reads in
                        // machine byte order, all inside parentheses.
                        if (bytesSnHigh.Length == 8)
                        {
                            snHighStr = strHex + "  (" + bytesSnHigh[0] + "-" + bytesSnHigh[1] + "-" + bytesSnHigh[2]
                                + "-" + bytesSnHigh[3] + "-" + BitConverter.ToInt32(bytesSnHigh, 4).ToString() + ")";
                        }
                        // Each card entry starts with an empty AuthorizeInfo, which the password
                        // and time replies then fill in.
                        _senderSNMapDict.Add(_curSenderIndex, new SenderSNMapping(_curSenderIndex, snHighStr, bytesSnHigh, new AuthorizeInfo()));
                    }
                    ReadAuthorizedPassword(_curSenderIndex);
                }
                else if (strTag == "ReadSender_AuthorizePassward")
                {
                    // 解析授权密码
                    AuthorizeInfo authorzInfo = _senderSNMapDict[_curSenderIndex].AuthorizedInfo;
                    byte[] bytesPassword;
                    bool isParsSuccess = TGProtocolParser.ParseSender_AuthorizePassward((PackageRequestReadData)request, out bytesPassword);
                    if (isParsSuccess)
                    {
                        // Undoes the XOR applied to stored passwords. The decoded bytes decide
                        // whether the card has no password (Default) or a Normal one, whose text
                        // is all the returned bytes read as ASCII.
                        CustomTransform.DataXor(ref bytesPassword, KEY_CHAR);
                        if (AuthorizedCommonTran.IsHasNoPassword(bytesPassword))
                        {
                            authorzInfo.PasswordType = PasswordType.Default;
                        }
                        else
                        {
                            authorzInfo.PassWord = Encoding.ASCII.GetString(bytesPassword, 0, bytesPassword.Length);
                            authorzInfo.PasswordType = PasswordType.Normal;
                        }
                    }
                    else
                    {
                        authorzInfo.PassWord = string.Empty;
                        authorzInfo.PasswordType = PasswordType.Invalid;
                    }
                    ReadSenderAuthorizedTime(_curSenderIndex);
                }
                else if (strTag == "ReadSender_AuthorizeTime")
                {
                    // 解析授权时间
                    AuthorizeInfo authorzInfo = _senderSNMapDict[_curSenderIndex].AuthorizedInfo;
                    byte[] timeBytes;
                    bool isParsSuccess = TGProtocolParser.ParseSender_AuthorizeTime((PackageRequestReadData)request, out timeBytes);
                    if (isParsSuccess)
                    {
                        // All four bytes set to 0xFF means no expiry, matching what
                        // GetAuthorizedTimeFormDatatime writes for Forever.
                        if (timeBytes[0] == 0xFF && timeBytes[1] == 0xFF && timeBytes[2] == 0xFF && timeBytes[3] == 0xFF)
                        {
                            authorzInfo.AuthorizeType = AuthorizeType.Forever;
                        }
                        else
                        {
                            authorzInfo.AuthorizeType = AuthorizeType.Timing;
                            int year, month, day, hour;
                            year = CustomTransform.BCD2INT(timeBytes[0]);
                            month = CustomTransform.BCD2INT(timeBytes[1]);
                            day = CustomTransform.BCD2INT(timeBytes[2]);
                            hour = CustomTransform.BCD2INT(timeBytes[3]);
                            // Decoded values that do not form a valid DateTime fall back to the
                            // fixed value below, so the read does not fail.
                            try
                            {
                                authorzInfo.MaxTime = new DateTime(year + 2000, month, day, hour, 0, 0);
                            }
                            catch
                            {
                                authorzInfo.MaxTime = new DateTime(2000, 1, 1, 0, 0, 0);
                            }               
                        }
                    }
                    else
                    {
                        authorzInfo.AuthorizeType = AuthorizeType.Invalid;
                    }
                    // Only the time reply moves on to the next card; once every card is done, the
                    // filled dictionary is returned with Succeed.
                    _curSenderIndex++;
                    if (_curSenderIndex < _totalReadSenderCount)
                    {
                        ReadSenderSN((byte)_curSenderIndex);
                    }
                    else
                    {
                        OnCompleteReadConfig(new ReadAuthorizationCallBackInfo(_senderSNMapDict,
                            ReadConfigRes.Succeed), _readUserToken);
                    }
                }
                else if (strTag == "SetSender_AuthorizeTime_Complete")
                {
                    if (_isWrteAuthorizationSucceed)
                    {
                        OnCompleteWriteConfig(WriteConfigRes.Succeed, _writeUserToken);
                    }
                    else
                    {
                        OnCompleteWriteConfig(WriteConfigRes.CommunicateError, _writeUserToken);
                    }
                }
            }
            else
            {
                // Any failed read step ends the chain with CommunicateError and no dictionary.
                if (strTag == "ReadControllerSnHigh" ||
                    strTag == "ReadSender_AuthorizePassward" ||
                    strTag == "ReadSender_AuthorizeTime")
                {
                    OnCompleteReadConfig(new ReadAuthorizationCallBackInfo(null, ReadConfigRes.CommunicateError), _readUserToken);
                }
                else if (strTag == "SetSender_AuthorizePassward" ||
                    strTag == "SetSender_AuthorizeTime" ||
                    strTag == "SetSender_AuthorizeTime_Complete")
                {
                    // A failed write reply only records the failure. The result is reported when
                    // the completion-tagged reply arrives, and at once if that reply is itself the
                    // one that failed.
                    _isWrteAuthorizationSucceed = false;
                    if (strTag == "SetSender_AuthorizeTime_Complete")
                    {
                        OnCompleteWriteConfig(WriteConfigRes.CommunicateError, _writeUserToken);
                    }
                }
            }
        }

        #endregion
    }
}
