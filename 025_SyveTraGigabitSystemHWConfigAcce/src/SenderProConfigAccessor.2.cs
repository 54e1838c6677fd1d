/*
 * Reads and writes a per-sender configuration block over the selected port, one sender at a time.
 * A read walks sender addresses from 0 up to the port's EquipTypeCount, parsing each 12,288-byte
 * read into a ConfigurationProDataPrams kept in _configProPrams. A write must follow such a read,
 * because it merges the caller's list into those stored entries by position and then sends each
 * entry's data packs to the sender at the same index. All replies come back through
 * CompleteRequestDealing, where the request tag decides whether to read the next sender, write the
 * next one, send the end marker or finish. A new read is refused while either operation runs, and
 * a new write while a write runs; the completion wrappers clear these flags before invoking the
 * caller's callback.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.IO.Port;
using System.Threading;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class SenderProConfigAccessor:HWConfigAccessorBase
    {
        /// <summary>
        /// Set when an operation starts and cleared only in the two completion wrappers, so every
        /// started operation has to end in one of them.
        /// </summary>
        private bool _isReadBusy = false;
        private bool _isWriteBusy = false;
        private object _readUserToken = null;
        private object _writeUserToken = null;
        /// <summary>
        /// Entries from the last read, one per sender in address order; the write path edits and
        /// sends these same objects, so it needs a completed read first.
        /// </summary>
        private List<ConfigurationProDataPrams> _configProPrams = new List<ConfigurationProDataPrams>();
        private SenderProConfigDataCreator _senderProCreator = new SenderProConfigDataCreator();
        /// <summary>
        /// Number of senders to read, taken from EquipTypeCount; the read stops when the next
        /// address reaches it.
        /// </summary>
        private int _readSenderCount = 0;
        /// <summary>
        /// Records that a non-final write package failed; it is reported only when the end-marker
        /// reply arrives.
        /// </summary>
        private bool _isHasError = false;
        public SenderProConfigAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName) :
            base(serverProxy, selectedPortName)
        { }

        private CompleteReadSenderProConfigCallBack _callBack = null;
        private CompleteWriteSenderProConfigCallBack _writeCallBack = null;
        /// <summary>
        /// Clears the read busy flag before calling back, so the callback may start a new
        /// operation.
        /// </summary>
        private void OnCompleteReadSenderProConfigCallBack(ReadSenderProConfigInfo readInfo, object userToken)
        {
            _isReadBusy = false;
            if (_callBack != null)
            {
                _callBack(readInfo, userToken);
            }
        }

        private void OnCompleteSetSenderProConfigCallBack(WriteConfigRes res, object userToken)
        {
            _isWriteBusy = false;
            if (_writeCallBack != null)
            {
                _writeCallBack(res, userToken);
            }
        }



        /// <summary>
        /// Returns false without calling back when there is no proxy, a read or write runs, the port
        /// is unknown or it has no cards; otherwise the callback fires once, on success or on the
        /// first failed card.
        /// </summary>
        public bool GetSenderProConfig(CompleteReadSenderProConfigCallBack callBack, object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }
            if (_isReadBusy || _isWriteBusy)
            {
                return false;
            }
            if (_serverProxy == null || _serverProxy.EquipmentTable == null || 
            !_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return false;
            }

            _readSenderCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            if (_readSenderCount == 0)
            {
                return false;
            }

            _isReadBusy = true;
            _callBack = callBack;
            _readUserToken = userToken;
            _configProPrams.Clear();
            ReadSenderProConfig(0);
            return true;
        }

        /// <summary>
        /// Returns false only for a missing proxy or a write already running. Otherwise validation
        /// and sending run on a new thread, and the callback comes later, from that thread on bad
        /// input or from reply handling. The read busy flag is not consulted here.
        /// </summary>
        public bool SetSenderProConfig(List<ConfigurationProDataPrams> paramsList, 
            CompleteWriteSenderProConfigCallBack callBack, object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }
            if (_isWriteBusy)
            {
                return false;
            }
            _isWriteBusy = true;
            _writeCallBack = callBack;
            _writeUserToken = userToken;
            _isHasError = false;
            Thread thread = new Thread(new ParameterizedThreadStart(SetSenderProConfig));
            thread.Start(paramsList);
            return true;
        }

        /// <summary>
        /// State for the write loop, attached to each write package as UserToken: the index of the
        /// sender being written and the list being walked.
        /// </summary>
        private class LoopParams
        {
            public int CurrentIndex
            {
                get;
                set;
            }
            
            public List<ConfigurationProDataPrams> ParamsList
            {
                get;
                set;
            }
        }

        #region Read
        /// <summary>
        /// Reads 12,288 bytes from sender address desAddr starting at address 3968; the address is
        /// appended to the tag after a dash so the reply handler can parse it back and request the
        /// next one.
        /// </summary>
        private void ReadSenderProConfig(int desAddr)
        {
            #region 构包
            ushort paramsAddr = 3968;
            ushort paramsLen = 0;
            int readLen = (ushort)(1024 * 12);
            PackageRequestReadData req = new PackageRequestReadData(_selectedPortName,
                254, (byte)desAddr, 0, 0, 0, 
                paramsAddr, paramsLen, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadSenderProConfig-" + desAddr, readLen, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(req);

            #endregion
        }

        #endregion

        #region Set
        /// <summary>
        /// Thread entry for a write. It rejects a null or empty list, or an empty _configProPrams
        /// (no read done), with CommunicateError; otherwise it merges the caller's list and starts
        /// writing from sender 0 using the stored entries.
        /// </summary>
        private void SetSenderProConfig(object paramList)
        {
            List<ConfigurationProDataPrams> paramsList = paramList as List<ConfigurationProDataPrams>;
            if (paramsList == null || paramsList.Count == 0 || _configProPrams.Count == 0)
            {
                OnCompleteSetSenderProConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }
            NameChange(paramsList);
            LoopParams loopParams = new LoopParams();
            loopParams.CurrentIndex = 0;
            loopParams.ParamsList = _configProPrams;
            SetSenderProConfig(loopParams);
        }




        /// <summary>
        /// Writes a single byte 1 at address 0xff0 as an end marker, and every caller passes sender
        /// address 255. Its reply ends the write with Succeed, with WriteFileError when a data
        /// package failed, or with CommunicateError if the marker itself failed.
        /// </summary>
        private void SetFileSendCompleted(string portName, byte senderAddr)
        {

            #region 构包
            ushort paramsAddr = 0xff0;
            ushort paramsLen = 1;
            PackageRequestWriteData pw = new PackageRequestWriteData(portName, 
                254, senderAddr,
                0, 255, 0xffff,
                paramsAddr, paramsLen,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetFileSendCompleted", false,
                new byte[] { 1 }, 1, null, CompleteRequestDealing);

            _serverProxy.SendRequestWriteData(pw);
            #endregion

        }
        
        #endregion


        #region 一些公用函数
        /// <summary>
        /// Applies the caller's choices to the stored entries pairwise by index, so paramsList must
        /// hold at least as many items as _configProPrams. Disabled items lose their configuration
        /// and name. Enabled items are added when the stored entry had no name, deleted but kept
        /// enabled when the new name is empty, and renamed otherwise.
        /// </summary>
        private void NameChange(List<ConfigurationProDataPrams> paramsList)
        {
            for (int i = 0; i < _configProPrams.Count; i++)
            {
                //只修改没有勾选的
                if (!paramsList[i].IsEnable)
                {
                    _senderProCreator.DeleteConfiguration(_configProPrams[i]);
                    _configProPrams[i].IsEnable = false;
                    _configProPrams[i].ConfigFileName = string.Empty;
                    continue;
                }
                if (_configProPrams[i].ConfigFileStatus == OneProFileStatus.NoName)
                {
                    _senderProCreator.AddOneConfiguration(paramsList[i].ConfigFileName, _configProPrams[i], paramsList[i].FunctionTypeName);
                }
                else if (_configProPrams[i].ConfigFileStatus != OneProFileStatus.NoName
                    && string.IsNullOrEmpty(paramsList[i].ConfigFileName))
                {
                    _senderProCreator.DeleteConfiguration(_configProPrams[i]);
                    _configProPrams[i].ConfigFileName = string.Empty;
                    _configProPrams[i].IsEnable = true;
                }
                else
                {
                    _senderProCreator.ChangedConfigurationName(_configProPrams[i], paramsList[i].ConfigFileName, paramsList[i].FunctionTypeName);
                    _configProPrams[i].IsEnable = true;
                }
            }
        }

        /// <summary>
        /// Builds the data packs for the current sender with a base of 3968 shifted into the high
        /// word (3968 &lt;&lt; 16 = 0x0F800000) and sends every non-empty one at once without
        /// waiting for replies; only the reply tagged SetSenderProConfig_Complete advances the
        /// loop.
        /// </summary>
        private void SetSenderProConfig(LoopParams loopParams)
        {
            List<ScanBdRecordNoSendParams> sendData;
            SenderProOperateError res = _senderProCreator.GetProDataPack(3968u << 16, loopParams.ParamsList[loopParams.CurrentIndex], out sendData);
            string tagName = "SetSenderProConfig";
            // For data lengths 10, 0, 20, 0, record 0 goes out with the plain tag and record 2
            // with the completion tag, and once set the completion tag stays for later empty
            // records, which are skipped. If no record carries data, no package is sent, so no
            // reply arrives to move the loop on.
            for (int i = 0; i < sendData.Count; i++)
            {
                // The completion tag goes on the last record that carries data.
                if (!sendData.Skip(i + 1).Any(r => r.ParamsData.Length > 0))
                {
                    tagName = "SetSenderProConfig_Complete";
                }
                ScanBdRecordNoSendParams record = sendData[i];
                if (record.ParamsData.Length == 0)
                {
                    continue;
                    
                }
                // Each record's 32-bit address is split into the high and low words the write
                // package takes; for 0x0F800010 these are 0x0F80 and 0x0010.
                ushort theHWord = (ushort)(record.ScanBdAddr >> 16);
                ushort theLWord = (ushort)(record.ScanBdAddr);

                #region 构包
                ushort paramsAddr = theLWord;

                // The sender address is the list index, matching the address each entry was read
                // from.
                PackageRequestWriteData pw = new PackageRequestWriteData(_selectedPortName,
                    254,
                    (byte)loopParams.CurrentIndex,
                    0, 255, 0xffff,
                    theHWord, paramsAddr,
                    0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tagName, false,
                    record.ParamsData, record.ParamsData.Length, null, CompleteRequestDealing);

                pw.UserToken = loopParams;
                _serverProxy.SendRequestWriteData(pw);
                #endregion
            }
           
        }

        #endregion

        #region 收包处理
        /// <summary>
        /// Single handler for every read and write reply of this class; dispatch is by tag.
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

        /// <summary>
        /// A result other than OK is handled by tag. A read reply ends the read with
        /// CommunicateError and reads no further senders. A plain write reply only sets
        /// _isHasError. A completion-tagged or end-marker reply ends the write with
        /// CommunicateError at once, without sending the marker.
        /// </summary>
        void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            if (ackType != AckResults.OK || comRes != CommResults.OK ||
                packageRes != PackageResults.OK)
            {
                if (strTag.IndexOf("ReadSenderProConfig") == 0)
                {
                    ReadSenderProConfigInfo readInfo = new ReadSenderProConfigInfo(null, false, ReadConfigRes.CommunicateError);
                    OnCompleteReadSenderProConfigCallBack(readInfo, _readUserToken);
                }
                else if (strTag == "SetSenderProConfig")
                {
                    _isHasError = true;
                }
                else if (strTag == "SetSenderProConfig_Complete" ||
                    strTag == "SetFileSendCompleted")
                {
                    OnCompleteSetSenderProConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                }
                return;
            }

            // A successful read reply is copied to DataLength bytes, parsed for the sender named
            // in its tag, and appended. With three senders, replies for addresses 0 and 1 trigger
            // reads of 1 and 2, and the reply for 2 reports all three entries.
            if (strTag.IndexOf("ReadSenderProConfig") == 0)
            {
                PackageRequestReadData newrequest = request as PackageRequestReadData;
                byte[] bytes = new byte[newrequest.DataLength];
                System.Array.Copy(newrequest.Data, 0, bytes, 0, newrequest.DataLength);
                ConfigurationProDataPrams readInfo;
                int senderIndex = int.Parse(strTag.Split('-')[1]);
                ParseSenderProData(bytes, senderIndex, out readInfo);
                senderIndex++;
                _configProPrams.Add(readInfo);
                if (senderIndex >= _readSenderCount)
                {
                    ReadSenderProConfigInfo info = new ReadSenderProConfigInfo(_configProPrams, true, ReadConfigRes.Succeed);
                    OnCompleteReadSenderProConfigCallBack(info, _readUserToken);
                }
                else
                {
                    ReadSenderProConfig(senderIndex);
                }
            }
            else if (strTag == "SetSenderProConfig_Complete")
            {
                // After a failed write, the end marker is still sent, and its reply reports the
                // error.
                if (_isHasError)
                {
                    SetFileSendCompleted(request.PortName, 255);
                    return;
                }
                if (request.DesAddr == 255)
                {
                    SetFileSendCompleted(request.PortName, 255);
                    return;
                }
                // Otherwise the loop moves to the next sender; with three entries, the completion
                // reply from sender 2 raises the index to 3 and sends the end marker.
                LoopParams newloopParams = (LoopParams)request.UserToken;
                newloopParams.CurrentIndex++;
                if (newloopParams.CurrentIndex >= newloopParams.ParamsList.Count)
                {
                    SetFileSendCompleted(request.PortName, 255);
                    return;
                }
                else
                {
                    SetSenderProConfig(newloopParams);
                }
            }
            else if (strTag == "SetFileSendCompleted")
            {
                OnCompleteSetSenderProConfigCallBack(_isHasError ? WriteConfigRes.WriteFileError : WriteConfigRes.Succeed, _writeUserToken);
            }
        }

        /// <summary>
        /// Parses one sender's block. When byte 0 differs from 154, the entry is marked NoName and
        /// disabled, with no name or pseudo code. Otherwise the name is 64 bytes at offset 256,
        /// decoded as UTF-16 (up to 32 characters) with NUL characters removed, and 256 bytes at
        /// offset 4096 are kept as FilePseudoCode, so the data must hold at least 4352 bytes.
        /// </summary>
        private void ParseSenderProData(byte[] data, int senderIndex, out ConfigurationProDataPrams readInfo)
        {
            readInfo = new ConfigurationProDataPrams();
            readInfo.SendCardIndex = senderIndex;

            if (data[0] != 154)
            {
                readInfo.ConfigFileStatus = OneProFileStatus.NoName;
                readInfo.IsEnable = false;
                return;
            }
            int proSwitch = data[1];

            int nameStartIndex; //偏移的起始位置
            int nameLength;//长度
            int pseudoCodeStartIndex;//芯片伪码起始位
            int pseudoLen;//芯片伪码长度
            nameStartIndex = 256;
            nameLength = 64;
            pseudoCodeStartIndex = 4096;
            pseudoLen = 256;

            byte[] nameData = new byte[nameLength];
            System.Array.Copy(data, nameStartIndex, nameData, 0, nameLength);

            string name = System.Text.Encoding.Unicode.GetString(nameData);
            readInfo.ConfigFileName = name.Replace("\0", "");

            // An empty decoded name is replaced by a fixed default name, so an enabled entry
            // always carries a non-empty name.
            if (string.IsNullOrEmpty(readInfo.ConfigFileName))
            {
                readInfo.ConfigFileName = "TalreRex";
            }
            byte[] pseudoCode = new byte[pseudoLen];
            System.Array.Copy(data, pseudoCodeStartIndex, pseudoCode, 0, pseudoLen);

            readInfo.FilePseudoCode = pseudoCode;
            readInfo.IsEnable = true;
            readInfo.ConfigFileStatus = OneProFileStatus.None;
        }

        #endregion
    }
}
