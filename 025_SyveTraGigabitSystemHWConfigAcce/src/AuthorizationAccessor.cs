/*
 * Reads and writes the authorization data of each sender card on one port: its serial number,
 * password and expiry time. Every exchange goes through the server proxy as an asynchronous
 * request package whose tag string routes the reply in RequestComplete. A read is a chain that
 * moves through each card in turn, reading its serial, then its password, then its time, and gives
 * the collected dictionary to the read callback after the last card. A write queues all password
 * and time writes at once; a shared flag gathers any failures, and the reply tagged as complete
 * reports the result. Busy flags turn away a second read or write until its callback has been
 * invoked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 授权信息配置器
    /// </summary>
    public class AuthorizationAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// XOR key applied through CustomTransform.DataXor to every password read reply, and to
        /// outgoing passwords when encoding is requested.
        /// </summary>
        const char KEY_CHAR = 'Y';//0x59=='Y'
        /// <summary>
        /// 连接的发送卡的个数
        /// </summary>
        byte _totalReadSenderCount;
        /// <summary>
        /// 当前的发送卡的编号
        /// </summary>
        byte _curSenderIndex;
        /// <summary>
        /// Set when a read chain starts and cleared in OnCompleteReadConfig; while it is set,
        /// GetAuthorzationList returns false without sending anything.
        /// </summary>
        bool _isReadBusy = false;
        /// <summary>
        /// Set when writes are queued and cleared in OnCompleteWriteConfig; while it is set,
        /// SetAuthorzation returns false.
        /// </summary>
        bool _isWriteBusy = false;
        /// <summary>
        /// Caller tokens are stored here and passed back unchanged to the matching callback.
        /// </summary>
        object _readUserToken;
        object _writeUserToken;
        CompleteReadAuthorizationConfig _callBack;
        CompleteWriteAuthorizationConfig _writeCallBack;
        /// <summary>
        /// Rebuilt at the start of each read and keyed by sender index. An entry is added on each
        /// serial reply, and the next two replies fill in that entry's AuthorizeInfo.
        /// </summary>
        Dictionary<int, SenderSNMapping> _senderSNMapDict;
        /// <summary>
        /// Reset to true when writes are queued and set to false by any failed write reply. It is
        /// read when the reply tagged as complete arrives.
        /// </summary>
        bool _isWrteAuthorizationSucceed = true;//写入授权信息标记
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">通信代理</param>
        /// <param name="selectedPortName">发送卡所在的端口号</param>
        public AuthorizationAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
        }
        /// <summary>
        /// 获取授权的数据
        /// </summary>
        /// <param name="callBack">读取完成后的回调函数，回调函数要求必须</param>
        /// <param name="userToken">传回给调用者的参数，可填null</param>
        public bool GetAuthorzationList(CompleteReadAuthorizationConfig callBack, object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }
            if (_isReadBusy)
            {
                return false;
            }

            // EquipmentTable is read under the proxy's equipment lock. The sender count for this
            // port comes from EquipTypeCount; for example, a count of 3 makes the chain read
            // indices 0, 1 and 2.
            lock (_serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    _totalReadSenderCount = (byte)(_serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount);
                    _curSenderIndex = 0;
                    _senderSNMapDict = new Dictionary<int, SenderSNMapping>();
                }
                else
                {
                    return false;
                }
            }
            // The busy flag, callback and token are set before the first request goes out, so any
            // reply that arrives finds them ready.
            _isReadBusy = true;
            this._callBack = callBack;
            _readUserToken = userToken;
            // Starts the chain at index 0. A return of true only means the chain has started; the
            // data or the error arrives through the callback.
            this.ReadSenderSN(_curSenderIndex);
            return true;
        }
        /// <summary>
        /// 设置授权的数据
        /// </summary>
        /// <param name="senderSNMapDict">授权的信息，为该信息到发送卡设备地址的映射</param>
        /// <param name="callBack">设置完成后的回调函数，回调函数要求必须</param>
        /// <param name="userToken">传回给调用者的参数，可填null</param>
        public bool SetAuthorzation(Dictionary<int, SenderSNMapping> senderSNMapDict, CompleteWriteAuthorizationConfig callBack, object userToken)
        {
            // The port is checked outside the lock, and its sender count is then read under the
            // lock.
            if (_serverProxy == null || !_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return false;
            }
            int senderCount = 0;
            lock (_serverProxy.EquimentObject)
            {
                senderCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            }
            // Rejects a null or empty map, and any map with more entries than the port has sender
            // cards. For example, with 2 cards a map of 3 entries returns false.
            if (senderSNMapDict == null || senderSNMapDict.Count == 0 || senderSNMapDict.Count > senderCount)
            {
                return false;
            }
            if (_isWriteBusy)
            {
                return false;
            }
            _isWriteBusy = true;
            // Clears any failure left over from an earlier write so that it cannot affect this
            // batch.
            _isWrteAuthorizationSucceed = true;
            this._writeCallBack = callBack;
            _writeUserToken = userToken;
            // i counts iterations so that the last key in enumeration order is marked as last.
            // With 3 entries, i = 0 and 1 give false and i = 2 gives true.
            int i = 0;
            foreach (int addr in senderSNMapDict.Keys)
            {
                bool isLast = false;
                if (i < senderSNMapDict.Count - 1)
                {
                    isLast = false;
                }
                else
                {
                    isLast = true;
                }
                AuthorizeInfo authorizedInfo = senderSNMapDict[addr].AuthorizedInfo;
                // A password write is sent only for a changed password, before the time write for
                // the same address, and without XOR encoding. It never carries the complete tag,
                // so its failure only clears the success flag.
                if (authorizedInfo.IsPasswordChanged)
                {
                    SetAuthorizedPassword((byte)addr, authorizedInfo, false);
                }
                this.SetAuthorizedTime((byte)addr, authorizedInfo, isLast);
                i++;
            }
            // True means the writes are queued. The outcome arrives through the write callback
            // once the reply tagged as complete comes back.
            return true;
        }
        /// <summary>
        /// 读取发送卡序列号
        /// </summary>
        /// <param name="addr">发送卡序号</param>
        private void ReadSenderSN(byte addr)
        {
            // The tag string must match the comparison in RequestComplete, which uses it to send
            // the reply on to the password step.
            PackageRequestReadData pkg =
                TGProtocolParser.ReadControllerSnHigh(_selectedPortName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadControllerSnHigh",
                null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            _serverProxy.SendRequestReadData(pkg);

        }
        /// <summary>
        /// 读取发送卡授权时间
        /// </summary>
        /// <param name="addr">发送卡序号</param>
        private void ReadSenderAuthorizedTime(byte addr)
        {
            PackageRequestReadData pkg =
                TGProtocolParser.ReadSender_AuthorizeTime(_selectedPortName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSender_AuthorizeTime",
                null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            _serverProxy.SendRequestReadData(pkg);
        }
        /// <summary>
        /// 读取发送卡授权密码
        /// </summary>
        /// <param name="addr">发送卡序号</param>
        private void ReadAuthorizedPassword(byte addr)
        {
            PackageRequestReadData pkg =
                TGProtocolParser.ReadSender_AuthorizePassward(_selectedPortName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSender_AuthorizePassward",
                null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            _serverProxy.SendRequestReadData(pkg);
        }
        /// <summary>
        /// 设置授权字符
        /// </summary>
        /// <param name="addr">序号</param>
        /// <param name="authorizedInfo">密码类型及密码内容</param>
        /// <param name="isEncoding">是否编码</param>
        private void SetAuthorizedPassword(byte addr, AuthorizeInfo authorizedInfo, bool isEncoding)
        {
            byte[] bytes_PW;
            // The Default type sends the 16-byte reset pattern in place of any text. Every other
            // type, Invalid included, encodes PassWord.
            if (authorizedInfo.PasswordType != PasswordType.Default)
            {
                GetPasswordBytesFormString(authorizedInfo.PassWord, isEncoding, out bytes_PW);
            }
            else
            {
                bytes_PW = GetResetPassword();
            }
            // The password write uses the simple-command timeout, while the time write below uses
            // the save-parameters timeout.
            PackageRequestWriteData tmpPkg = TGProtocolParser.SetSender_AuthorizePassward(_selectedPortName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetSender_AuthorizePassward", false, bytes_PW, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._serverProxy.SendRequestWriteData(tmpPkg);
        }
        /// <summary>
        /// 设置授权时间
        /// </summary>
        /// <param name="addr">序号</param>
        /// <param name="authorizedInfo">密码类型及密码内容</param>
        /// <param name="isLast">是否是最后一条数据</param>
        private void SetAuthorizedTime(byte addr, AuthorizeInfo authorizedInfo, bool isLast)
        {
            // The tag decides whether this reply ends the write batch and triggers the write
            // callback.
            string tag = "SetSender_AuthorizeTime";
            if (isLast)
            {
                tag = "SetSender_AuthorizeTime_Complete";
            }
            byte[] bytes_Time;
            GetAuthorizedTimeFormDatatime(authorizedInfo.AuthorizeType, authorizedInfo.MaxTime, out bytes_Time);
            PackageRequestWriteData tmpPkg = TGProtocolParser.SetSender_AuthorizeTime(_selectedPortName, addr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                tag, false, bytes_Time, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._serverProxy.SendRequestWriteData(tmpPkg);
        }
        /// <summary>
        /// 将授权字符串转换成16字节的数组
        /// </summary>
        /// <param name="password">密码</param>
        /// <param name="isEncoding">是否按定制显控的规则进行异或编码</param>
        /// <param name="bytesPW">输出的数据</param>
        void GetPasswordBytesFormString(string password, bool isEncoding, out byte[] bytesPW)
        {
            // The buffer is a fixed 16 bytes. Longer passwords are cut off and shorter ones are
            // zero-padded; for example, "abc" gives 0x61 0x62 0x63 followed by 13 zeros.
            // Encoding.ASCII turns any character outside ASCII into '?'.
            bytesPW = new byte[16];
            byte[] bytes = Encoding.ASCII.GetBytes(password);
            int len = System.Math.Min(bytes.Length, bytesPW.Length);
            Array.Copy(bytes, bytesPW, len);
            if (isEncoding)
            {
                CustomTransform.DataXor(ref bytesPW, KEY_CHAR);
            }
        }
        /// <summary>
        /// 将控制器型号授权的期限（某年某月某日）转换成4字节的数组，按年月日时的顺序
        /// </summary>
        /// <param name="authorizedType">授权是永久的还是受限的</param>
        /// <param name="time">日期</param>
        /// <param name="bytesTime">输出的数据</param>
        void GetAuthorizedTimeFormDatatime(AuthorizeType authorizedType, DateTime time, out byte[] bytesTime)
        {
            // Any type other than Forever or Timing leaves four zero bytes.
            bytesTime = new byte[4];
            if (authorizedType == AuthorizeType.Forever)
            {
                for (int i = 0; i < bytesTime.Length; i++)
                {
                    // Four 0xFF bytes mean permanent authorization, the same pattern the read side
                    // recognises as Forever.
                    bytesTime[i] = 0xFF;
                }
            }
            else if (authorizedType == AuthorizeType.Timing)
            {
                // The year is stored as an offset from 2000 so that it fits in one byte. For
                // example, 2025-03-07 14:00 gives 25, 3, 7, 14 before each byte is converted with
                // INT2BCD, which BCD2INT reverses on read.
                bytesTime[0] = (byte)(time.Year - 2000);
                bytesTime[1] = (byte)(time.Month);
                bytesTime[2] = (byte)(time.Day);
                bytesTime[3] = (byte)(time.Hour);
                for (int i = 0; i < bytesTime.Length; i++)
                {
                    bytesTime[i] = CustomTransform.INT2BCD(bytesTime[i]);
                }
            }
        }
        /// <summary>
        /// 返回恢复出厂密码字符
        /// </summary>
        /// <returns></returns>
        byte[] GetResetPassword()
        {
            // Same 16-byte length as an encoded password, with every byte 0xFF.
            byte[] bytes = new byte[16];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = 0xFF;
            }
            return bytes;
        }
        void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // A completion with no request is dropped, and no callback is invoked.
            PackageBase request = e.Request;
            if (request != null)
            {
                string strTag = request.Tag;
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, strTag, request);
            }
        }
        void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
                // A reply counts as failed if any one of the ack, communication or package results
                // is not a success.
                if (ackType != AckResults.SUCCESS || comRes != CommResults.SUCCESS || packageRes != PackageResults.ok)
                {
                    // A failed read ends the whole chain at once with CommunicateError and no
                    // data, so the cards after it are not read.
                    if (strTag == "ReadControllerSnHigh" || strTag == "ReadSender_AuthorizePassward" || strTag == "ReadSender_AuthorizeTime")
                    {
                        OnCompleteReadConfig(new ReadAuthorizationCallBackInfo(null, ReadConfigRes.CommunicateError), _readUserToken);
                    }
                    else if (strTag == "SetSender_AuthorizePassward" || strTag == "SetSender_AuthorizeTime" || strTag == "SetSender_AuthorizeTime_Complete")
                    {
                        // A failed write is recorded and the callback waits for the
                        // complete-tagged reply. If that reply is the one that failed, the error
                        // is reported now. Failures with any other tag are ignored.
                        _isWrteAuthorizationSucceed = false;
                        if (strTag == "SetSender_AuthorizeTime_Complete")
                        {
                            OnCompleteWriteConfig(WriteConfigRes.CommunicateError, _writeUserToken);
                        }
                    }
                    return;
                }

                if (strTag == "ReadControllerSnHigh")
                {
                    byte[] snBytes;
                    int snInt;
                    // A serial that cannot be parsed ends the chain with ParseDataError.
                    if (!TGProtocolParser.ParseControllerSnHigh((PackageRequestReadData)request, out snBytes, out snInt))
                    {//解析数据失败
                        OnCompleteReadConfig(new ReadAuthorizationCallBackInfo(null, ReadConfigRes.ParseDataError), _readUserToken);
                        return;
                    }
                    else
                    {//解析数据成功
                        string strSN = string.Empty;
                        // Bytes are written as hex pairs with a dash after every two bytes. For
                        // example, 01 02 0A 0B gives "0102-0A0B".
                        for (int i = 0; i < snBytes.Length; i++)
                        {
                            if (i != 0 && i % 2 == 0)
                            {
                                strSN += "-";
                            }
                            strSN += snBytes[i].ToString("X2");
                        }
                        string strDisplay = strSN;
                        // An 8-byte serial also gets a decimal form: the first four bytes one by
                        // one and the last four as an Int32 in machine byte order. For example, 01
                        // 02 0A 0B 10 00 00 00 gives "0102-0A0B-1000-0000  (1-2-10-11-16)" on a
                        // little-endian machine.
                        if (snBytes.Length == 8)
                        {
                            strDisplay = string.Format("{0}  ({1}-{2}-{3}-{4}-{5})", strSN, snBytes[0], snBytes[1], snBytes[2], snBytes[3], BitConverter.ToInt32(snBytes, 4).ToString());
                        }
                        // Dictionary.Add throws on a duplicate key. The dictionary is new for each
                        // read, so each index is added once, with a blank AuthorizeInfo that the
                        // next two replies fill in.
                        _senderSNMapDict.Add(_curSenderIndex, new SenderSNMapping(_curSenderIndex, strDisplay, snBytes, new AuthorizeInfo()));
                    }
                    ReadAuthorizedPassword(_curSenderIndex);
                }
                else if (strTag == "ReadSender_AuthorizePassward")
                {
                    // The entry exists because the serial step for this index added it.
                    AuthorizeInfo authorizeInfo = _senderSNMapDict[_curSenderIndex].AuthorizedInfo;
                    byte[] passworkBytes;
                    if (TGProtocolParser.ParseSender_AuthorizePassward((PackageRequestReadData)request, out passworkBytes))
                    {
                        // Decodes with the same XOR key that the write side uses when encoding.
                        CustomTransform.DataXor(ref passworkBytes, KEY_CHAR);
                        if (AuthorizedCommonTran.IsHasNoPassword(passworkBytes))
                        {//恢复出厂密码
                            authorizeInfo.PasswordType = PasswordType.Default;
                        }
                        else
                        {//普通密码
                            // The whole 16-byte decoded buffer becomes the string, padding bytes
                            // included.
                            authorizeInfo.PassWord = Encoding.ASCII.GetString(passworkBytes, 0, passworkBytes.Length);
                            authorizeInfo.PasswordType = PasswordType.Normal;
                        }
                    }
                    else
                    {//解析数据失败
                        // A parse failure marks the password Invalid but does not stop the chain;
                        // the time read still follows.
                        authorizeInfo.PassWord = string.Empty;
                        authorizeInfo.PasswordType = PasswordType.Invalid;
                    }
                    ReadSenderAuthorizedTime(_curSenderIndex);
                }
                else if (strTag == "ReadSender_AuthorizeTime")
                {
                    AuthorizeInfo authorizeInfo = _senderSNMapDict[_curSenderIndex].AuthorizedInfo;
                    byte[] timeBytes;
                    if (TGProtocolParser.ParseSender_AuthorizeTime((PackageRequestReadData)request, out timeBytes))
                    {
                        // Four 0xFF bytes mean Forever, matching what
                        // GetAuthorizedTimeFormDatatime writes.
                        if (timeBytes[0] == 0xFF && timeBytes[1] == 0xFF && timeBytes[2] == 0xFF && timeBytes[3] == 0xFF)
                        {//永久授权
                            authorizeInfo.AuthorizeType = AuthorizeType.Forever;
                        }
                        else
                        {//限时授权
                            authorizeInfo.AuthorizeType = AuthorizeType.Timing;
                            int year = CustomTransform.BCD2INT(timeBytes[0]);
                            int month = CustomTransform.BCD2INT(timeBytes[1]);
                            int day = CustomTransform.BCD2INT(timeBytes[2]);
                            int hour = CustomTransform.BCD2INT(timeBytes[3]);
                            // DateTime throws for an impossible date, such as month 0 or 31 April.
                            // In that case the time falls back to 2000-01-01 00:00.
                            try
                            {
                                authorizeInfo.MaxTime = new DateTime(2000 + year, month, day, hour, 0, 0);
                            }
                            catch
                            {
                                authorizeInfo.MaxTime = new DateTime(2000, 1, 1, 0, 0, 0);
                            }
                        }
                    }
                    else
                    {//解析数据失败
                        // As with the password, a failed parse marks the time Invalid and the
                        // chain goes on.
                        authorizeInfo.AuthorizeType = AuthorizeType.Invalid;
                    }
                    // Moves to the next card. Once the index reaches the count, the full
                    // dictionary goes to the callback with Succeed.
                    _curSenderIndex++;
                    if (_curSenderIndex < _totalReadSenderCount)
                    {
                        ReadSenderSN(_curSenderIndex);
                    }
                    else
                    {
                        OnCompleteReadConfig(new ReadAuthorizationCallBackInfo(this._senderSNMapDict, ReadConfigRes.Succeed), _readUserToken);
                    }
                }
                else if (strTag == "SetSender_AuthorizeTime_Complete")
                {
                    // The final reply itself succeeded, so the result depends on whether any
                    // earlier write in the batch failed.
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
        /// <summary>
        /// The busy flag is cleared before the callback runs, so the callback can start a new read.
        /// </summary>
        private void OnCompleteReadConfig(ReadAuthorizationCallBackInfo callBackInfo, object userToken)
        {
            _isReadBusy = false;
            if (_callBack != null)
            {
                _callBack.Invoke(callBackInfo, userToken);
            }
        }
        /// <summary>
        /// The busy flag is cleared before the callback runs, so the callback can start a new
        /// write.
        /// </summary>
        private void OnCompleteWriteConfig(WriteConfigRes writeRes, object userToken)
        {
            _isWriteBusy = false;
            if (_writeCallBack != null)
            {
                _writeCallBack.Invoke(writeRes, userToken);
            }
        }
    }
}
