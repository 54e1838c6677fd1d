/*
 * Reads and writes a per-sending-card configuration block through the server proxy, one card at a
 * time. A read starts at card 0. Each successful completion parses the 12288-byte reply, appends
 * it to _configProPrams and requests the next card, until EquipTypeCount cards are done; the whole
 * list then goes to the caller's callback. A write needs that cached list. It runs on a new
 * thread, merges the caller's list into the cache with NameChange, then sends one card's chunks at
 * a time, and a final one-byte write to cell 0x0FF0 ends the sequence. Every completion comes back
 * through CompleteRequestDealing, which dispatches on the request tag.
 */
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Only one read or one write chain can run at a time, since the busy flags, callbacks, user
    /// tokens and cached list are all single instance fields shared by both chains.
    /// </summary>
    public class SenderProConfigAccessor : HWConfigAccessorBase
    {
        #region 變數
        /// <summary>
        /// 是否處理讀操作
        /// </summary>
        private bool _isReadBusy = false;
        /// <summary>
        /// 是否處理寫操作
        /// </summary>
        private bool _isWriteBusy = false;
        /// <summary>
        /// 讀取用戶
        /// </summary>
        private object _readUserToken;
        /// <summary>
        /// 寫入用戶
        /// </summary>
        private object _writeUserToken;
        /// <summary>
        /// 讀取發送卡個數
        /// </summary>
        private int _readSenderCount;
        /// <summary>
        /// 錯誤標識
        /// </summary>
        private bool _isHasError = false;
        /// <summary>
        /// 讀取8K訊號源回調方法
        /// </summary>
        private CompleteReadSenderProConfigCallBack _callBack;
        /// <summary>
        /// 寫入8K訊號源回調方法
        /// </summary>
        private CompleteWriteSenderProConfigCallBack _writeCallBack;
        /// <summary>
        /// 讀取取8k訊號源的參數
        /// </summary>
        private List<ConfigurationProDataPrams> _configProPrams = new List<ConfigurationProDataPrams>();
        private SenderProConfigDataCreator _senderProCreator = new SenderProConfigDataCreator();
        #endregion

        #region 回調
        /// <summary>
        /// 讀回調
        /// </summary>
        /// <param name="readInfo"></param>
        /// <param name="userToken"></param>
        private void OnCompleteReadSenderProConfigCallBack(ReadSenderProConfigInfo readInfo, object userToken)
        {
            // The busy flag is cleared before the callback runs, so a callback that starts another
            // operation is not rejected as busy.
            _isReadBusy = false;
            if (_callBack != null)
            {
                _callBack(readInfo, userToken);
            }
        }

        /// <summary>
        /// 寫回調
        /// </summary>
        /// <param name="res"></param>
        /// <param name="userToken"></param>
        private void OnCompleteSetSenderProConfigCallBack(WriteConfigRes res, object userToken)
        {
            // Same ordering as the read callback: the write flag is released first.
            _isWriteBusy = false;
            if (_writeCallBack != null)
            {
                _writeCallBack.Invoke(res, userToken);
            }
        }
        #endregion
        #region 構造函數
        /// <summary>
        /// 接口配置文件讀取和寫入
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        public SenderProConfigAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName) : base(serverProxy, selectedPortName)
        {
        }
        #endregion

        #region 讀寫發送卡8k訊號源 -- 一般頂呱呱-8K
        /// <summary>
        /// 硬件配置
        /// </summary>
        /// <param name="callBack"></param>
        /// <param name="userToken"></param>
        public bool GetSenderProConfig(CompleteReadSenderProConfigCallBack callBack, object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            // A read is refused while a write runs, but SetSenderProConfig only checks the write
            // flag.
            if (_isReadBusy || _isWriteBusy)
            {
                return false;
            }

            if (_serverProxy == null || _serverProxy.EquipmentTable == null || !_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return false;
            }

            // The card count bounds the read chain; with zero cards there is nothing to read, so
            // no request is sent and the flag stays clear.
            _readSenderCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            if (_readSenderCount == 0)
            {
                return false;
            }

            _isReadBusy = true;

            _callBack = callBack;
            _readUserToken = userToken;
            // Results from an earlier read are discarded, because completions append to this list
            // by position.
            _configProPrams.Clear();
            // Returns right away; the result arrives through the callback after every card has
            // answered, or after the first failed read.
            ReadSenderProConfig(0);
            return true;
        }
        /// <summary>
        /// 寫入8K訊號源
        /// </summary>
        /// <param name="paramsList"></param>
        /// <param name="callBack"></param>
        /// <param name="userToken"></param>
        /// <returns></returns>
        public bool SetSenderProConfig(List<ConfigurationProDataPrams> paramsList, CompleteWriteSenderProConfigCallBack callBack, object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isWriteBusy)
            {
                return false;
            }
            // Set before the thread starts, so a second call arriving meanwhile is refused.
            _isWriteBusy = true;

            _writeCallBack = callBack;
            _writeUserToken = userToken;
            // Reset here because chunk failures only set this flag and later completions read it.
            _isHasError = false;

            // The method group binds to the object overload, which fits ParameterizedThreadStart;
            // true only means the thread started.
            Thread curThread = new Thread(SetSenderProConfig);
            curThread.Start(paramsList);

            return true;
        }
        /// <summary>
        /// 讀取8K訊號源
        /// </summary>
        /// <param name="desAddr"></param>
        private void ReadSenderProConfig(int desAddr)
        {
            ushort cellIndex = 0x0F80;
            ushort paraLen = 0;

            int commandTimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
            // Requests 12288 bytes from cell 0x0F80, which covers the offsets ParseSenderProData
            // reads (up to 4096 + 256).
            int readLen = 12288;
            // The card index is embedded in the tag, for example "ReadSenderProConfig-2", so the
            // completion handler knows which card answered.
            PackageRequestReadData readReq = new PackageRequestReadData(_selectedPortName, 0xFE,
                (byte)desAddr, 0, 0, 0, cellIndex, paraLen, 0, commandTimeOut,
                "ReadSenderProConfig-" + desAddr, readLen, null, CompleteRequestDealing);

            _serverProxy.SendRequestReadData(readReq);
        }

        /// <summary>
        /// 寫8k訊號源
        /// </summary>
        private void SetSenderProConfig(object paramList)
        {
            List<ConfigurationProDataPrams> paramsList = paramList as List<ConfigurationProDataPrams>;
            // An empty input or an empty cache (no prior successful read) ends the write at once
            // with CommunicateError.
            if (paramsList == null || paramsList.Count == 0 || _configProPrams.Count == 0)
            {
                OnCompleteSetSenderProConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }
            //修改數據和名字
            NameChange(paramsList);
            LoopParams loopParams = new LoopParams();
            loopParams.CurrentIndex = 0;
            // The loop works on the cached list itself, not a copy, so NameChange's edits are what
            // get sent.
            loopParams.ParamsList = _configProPrams;
            // With a LoopParams argument this resolves to the per-card overload; the thread exits
            // after queuing card 0's chunks and later cards are sent from completion callbacks.
            SetSenderProConfig(loopParams);
        }

        /// <summary>
        /// 告知結束
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="senderAddr"></param>
        private void SetFileSendCompleted(string portName, byte senderAddr)
        {
            ushort cellIndex = 0x0FF0;
            ushort paraLen = 1;
            byte[] data = new byte[] { 0x01 };

            int commandTimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
            uint writeLen = 1;
            // Always sent to address 0xFF; its completion, tagged "SetFileSendCompleted", produces
            // the final write result.
            PackageRequestWriteData writeReq = new PackageRequestWriteData(portName, 0xFE,
                senderAddr, 0, 0xFF, 0xFFFF, cellIndex, paraLen, 0, commandTimeOut,
                "SetFileSendCompleted", false, data, (int)writeLen , null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(writeReq);
        }
        #endregion

        #region 子函數
        /// <summary>
        /// 命名轉換
        /// </summary>
        /// <param name="paramsList"></param>
        private void NameChange(List<ConfigurationProDataPrams> paramsList)
        {
            // The first case is chosen by the caller's IsEnable; the others by the cached file
            // status and the new name.
            for (int i = 0; i < _configProPrams.Count; i++)
            {
                //使能性改轉
                if (!paramsList[i].IsEnable)
                {
                    // Disabled by the caller: the configuration is deleted and the cached entry
                    // cleared and disabled.
                    _senderProCreator.DeleteConfiguration(_configProPrams[i]);                    
                    _configProPrams[i].IsEnable = false;
                    _configProPrams[i].ConfigFileName = string.Empty;
                }
                else if (_configProPrams[i].ConfigFileStatus == OneProFileStatus.NoName)//增加
                {
                    // The card had no file, so one is added under the caller's name and function
                    // type.
                    _senderProCreator.AddOneConfiguration(paramsList[i].ConfigFileName, _configProPrams[i], paramsList[i].FunctionTypeName);
                }
                else if (_configProPrams[i].ConfigFileStatus != OneProFileStatus.NoName && string.IsNullOrEmpty(paramsList[i].ConfigFileName))//刪除
                {
                    // The card has a file but the new name is empty: the configuration is deleted
                    // and the name cleared, yet the entry stays enabled.
                    _senderProCreator.DeleteConfiguration(_configProPrams[i]);                    
                    _configProPrams[i].ConfigFileName = string.Empty;
                    //有文件直接完成檔使能
                    _configProPrams[i].IsEnable = true;
                }
                else//修改
                {
                    // Otherwise the existing configuration is renamed and kept enabled.
                    _senderProCreator.ChangedConfigurationName(_configProPrams[i], paramsList[i].ConfigFileName, paramsList[i].FunctionTypeName);
                    _configProPrams[i].IsEnable = true;
                }
            }

        }
        /// <summary>
        /// 發送當前發送卡的數據
        /// </summary>
        /// <param name="loopParams"></param>
        private void SetSenderProConfig(LoopParams loopParams)
        {
            List<ScanBdRecordNoSendParams> serialData;
            //計算分塊數據
            _senderProCreator.GetProDataPack(0x0F800000, loopParams.ParamsList[loopParams.CurrentIndex], out serialData);

            string tag = "SetSenderProConfig";
            for (int i = 0; i < serialData.Count; i++)
            {
                // Only the last chunk carries the _Complete tag, and only its completion moves the
                // chain on to the next card.
                if (i == serialData.Count - 1)
                {
                    tag = "SetSenderProConfig_Complete";
                }

                ScanBdRecordNoSendParams rdParams = serialData[i];
                // Empty chunks are skipped and produce no request.
                if (rdParams.ParamsData.Length == 0)
                {
                    continue;
                }

                // ScanBdAddr packs cell index and length: 0x0F800040 gives cellIndex 0x0F80 and
                // paraLen 0x0040.
                ushort cellIndex = (ushort)(rdParams.ScanBdAddr >> 16);
                ushort paraLen = (ushort)rdParams.ScanBdAddr;
                int commandTimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
                // The card index is the destination address, so cached position i goes to card i.
                PackageRequestWriteData writeReq = new PackageRequestWriteData(_selectedPortName, 0xFE, (byte)loopParams.CurrentIndex,
                    0, 0xFF, 0xFFFF, cellIndex, paraLen, 0, commandTimeOut, tag, false, rdParams.ParamsData,
                    rdParams.ParamsData.Length, null, CompleteRequestDealing);

                // Every chunk shares the same LoopParams, and the completion handler advances it.
                writeReq.UserToken = loopParams;
                _serverProxy.SendRequestWriteData(writeReq);
            }
        }


        /// <summary>
        /// 請求完成處理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase request = e.Request;
            if (request != null)
            {
                string strTag = request.Tag;
                // Tag, results and the request itself are passed on, so one handler serves reads,
                // chunk writes and the finish write.
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, strTag, request);
            }
        }

        /// <summary>
        /// 判斷請求的結果
        /// </summary>
        /// <param name="packageRes"></param>
        /// <param name="comRes"></param>
        /// <param name="ackType"></param>
        private void RequestComplete(PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // Success needs all three: an OK ack, a clean port result and a good package result.
            if (ackType == AckResults.OK && comRes == Nova.IO.Port.CommResults.RES_OK && packageRes == PackageResults.ok)
            {
                if (strTag.IndexOf("ReadSenderProConfig") == 0)
                {
                    PackageRequestReadData req = request as PackageRequestReadData;
                    byte[] readData = new byte[req.DataLength];
                    Array.Copy(req.Data, 0, readData, 0, req.DataLength);
                    //讀取用戶
                    ConfigurationProDataPrams readInfo;
                    // The card index comes back from the tag, e.g. "ReadSenderProConfig-1" gives
                    // 1; after the increment it names the next card to read.
                    int senderIndex = int.Parse(strTag.Split('-')[1]);
                    //解析數據
                    ParseSenderProData(readData, senderIndex, out readInfo);
                    senderIndex++;
                    //加入集合
                    _configProPrams.Add(readInfo);
                    // With two cards: card 0 leads to 1, which is below 2, so card 1 is read; card
                    // 1 leads to 2, so the chain ends and the list is reported.
                    if (senderIndex >= _readSenderCount)
                    {
                        //讀取完成
                        ReadSenderProConfigInfo info = new ReadSenderProConfigInfo(_configProPrams, true, ReadConfigRes.Succeed);
                        OnCompleteReadSenderProConfigCallBack(info, _readUserToken);
                    }
                    else
                    {
                        ReadSenderProConfig(senderIndex);
                    }
                }

                if (strTag == "SetSenderProConfig_Complete")
                {
                    if (_isHasError)
                    {
                        // If an earlier chunk failed, no further cards are sent; the finish write
                        // goes out and its completion reports WriteFileError.
                        SetFileSendCompleted(request.PortName, 0xFF);
                    }
                    else
                    {
                        // A completion from destination 0xFF ends the loop with the finish write
                        // instead of advancing.
                        if (request.DesAddr == 0xFF)
                        {
                            SetFileSendCompleted(request.PortName, 0xFF);
                            return;
                        }
                        //繼續下一個
                        LoopParams loopParams = (LoopParams)request.UserToken;
                        loopParams.CurrentIndex++;
                        // Past the last cached card, the finish write closes the sequence.
                        if (loopParams.CurrentIndex >= loopParams.ParamsList.Count)
                        {
                            //完成
                            SetFileSendCompleted(request.PortName, 0xFF);
                        }
                        else
                        {
                            SetSenderProConfig(loopParams);
                        }
                    }
                }
                else if (strTag == "SetFileSendCompleted")
                {
                    // The finish write succeeded, so the outcome depends only on whether any chunk
                    // failed along the way.
                    OnCompleteSetSenderProConfigCallBack(_isHasError ? WriteConfigRes.WriteFileError : WriteConfigRes.Succeed, _writeUserToken);
                }
            }
            else
            {
                // Any failed read ends the chain with CommunicateError and no list; later cards
                // are not requested.
                if (strTag.IndexOf("ReadSenderProConfig") == 0)
                {
                    //發送失敗
                    ReadSenderProConfigInfo readRes =
                        new ReadSenderProConfigInfo(null, false, ReadConfigRes.CommunicateError);
                    OnCompleteReadSenderProConfigCallBack(readRes, _readUserToken);

                }
                else if (strTag == "SetSenderProConfig")
                {
                    // A failed middle chunk only records the error; the chain goes on until this
                    // card's _Complete chunk returns.
                    _isHasError = true;
                }
                else if (strTag == "SetSenderProConfig_Complete" || strTag == "SetFileSendCompleted")
                {
                    // A failure on the final chunk or on the finish write ends the write at once
                    // with CommunicateError.
                    OnCompleteSetSenderProConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                }
            }
        }
        #endregion

        #region 數據解析

        #region 頂呱呱8K
        /// <summary>
        /// 解析頂呱呱發送卡數據
        /// </summary>
        /// <param name="data"></param>
        /// <param name="senderIndex"></param>
        /// <param name="readInfo"></param>
        private void ParseSenderProData(byte[] data, int senderIndex, out ConfigurationProDataPrams readInfo)
        {
            readInfo = new ConfigurationProDataPrams();
            //計算數據
            readInfo.SendCardIndex = senderIndex;

            //數組第一個元素為不為154,沒有8K檔
            if (data[0] != 0x9A)
            {
                // When the first byte is not 0x9A, the card is recorded as having no file and
                // disabled, and the other offsets are not read.
                readInfo.ConfigFileStatus = OneProFileStatus.NoName;
                readInfo.IsEnable = false;
                return;
            }
            //檔名數據起始位置
            int configNameStartIndex = 256;
            //檔名數據長度
            int configNameLength = 64;
            //偽碼數據起始位置
            int pseudoStartIndex = 4096;
            int contentBitMapLength = 256;

            //8K框架的檔名
            byte[] filaNames = new byte[configNameLength];
            Array.Copy(data, configNameStartIndex, filaNames, 0, configNameLength);
            // The 64 bytes at offset 256 are decoded as UTF-16, so at most 32 characters; the null
            // padding is stripped next.
            string readName = Encoding.Unicode.GetString(filaNames);
            readInfo.ConfigFileName = readName.Replace("\0", "");
            //無名檔
            if (string.IsNullOrEmpty(readInfo.ConfigFileName))
            {
                // A file without a name gets this fixed name, so it counts as named in later
                // writes.
                readInfo.ConfigFileName = "TalreRex";
            }

            byte[] pseudoData = new byte[contentBitMapLength];
            // The 256 bytes at offset 4096 are kept as FilePseudoCode.
            Array.Copy(data, pseudoStartIndex, pseudoData, 0, contentBitMapLength);
            readInfo.FilePseudoCode = pseudoData;

            readInfo.IsEnable = true;
            readInfo.ConfigFileStatus = OneProFileStatus.None;
        }
        #endregion
     
        #endregion

        #region 私有數據
        /// <summary>
        /// Write-chain cursor carried as the request user token; CurrentIndex is both the list
        /// position and the destination address.
        /// </summary>
        private class LoopParams
        {
            public int CurrentIndex { get; set; }
            public List<ConfigurationProDataPrams> ParamsList { get; set; }
        }


        #endregion
    }

}
