/*
 * Moves correction coefficients between flash and SDRAM on the master and slave sides, one screen
 * port address at a time, and reports the outcome through events. A public Set call checks its
 * dictionary and sends the first request. The port queue is built from that dictionary on first
 * use and kept on the SendRequestFrameParams object, which travels with each request as its
 * UserToken. Each successful completion sends the next queued port with the same tag, or raises
 * the success event once the queue is empty; the first failed reply raises the failure event and
 * ends the chain, so each chain has one request in flight at a time.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.Correction
{
    //固化
    public delegate void CoefficientsOperateResultEventHandle(object sender, CoefOperateResultEventArgs args);
    /// <summary>
    /// Not chosen by the accessor: it is copied from SendRequestFrameParams into the event args
    /// unchanged.
    /// </summary>
    public enum OperationType
    {
        None,
        MasterFlashToSdram_Check,
        MasterFlashToSdram_Save,
        SdramToMasterFlash_Save_1,
        SdramToMasterFlash_Save_2,
        SlaveFlashToSdram_Check,
        SlaveFlashToSdram_Save,
        SdramToSlaveFlash_Save,
    }

    /// <summary>
    /// Values after 5 continue implicitly, so Master_SdramToFlash_Fail is 6,
    /// Master_FlashToSdram_Success is 7 and Master_FlashToSdram_Fail is 8.
    /// </summary>
    public enum SolidifyResultType
    {
        None = 0,
        Slave_SdramToFlash_Success = 1,
        Slave_SdramToFlash_Fail = 2,
        Slava_FlashToSdram_Success = 3,
        Slava_FlashToSdram_Fail = 4,
        Master_SdramToFlash_Success = 5,
        Master_SdramToFlash_Fail,
        Master_FlashToSdram_Success,
        Master_FlashToSdram_Fail,
    }
}

namespace SyveTra.GigabitSystem.Correction.CoefficientOperate
{
    public class CoefficientsBackupAccessor
    {
        /// <summary>
        /// Raised once per chain, after the last queued port has reported success.
        /// </summary>
        public event CoefficientsOperateResultEventHandle CoefficientsOperateSuccessEvent;
        /// <summary>
        /// Raised on the first failed reply; ports still in the queue are not sent.
        /// </summary>
        public event CoefficientsOperateResultEventHandle CoefficientsOperateFailEvent;

        //for debug
        private readonly string DebugConstValue = "";
        /// <summary>
        /// Each tag names one transfer direction; it is passed when a request is built and compared
        /// with e.Request.Tag in the handlers to choose the next step and the result type.
        /// </summary>
        private readonly string Correction_SetSlaveFlashToSdram = "Correction_SetSlaveFlashToSdram";
        private readonly string Correction_SetMasterFlashToSdram = "Correction_SetMasterFlashToSdram";
        private readonly string Correction_SetSdramToSlaveFlash = "Correction_SetSdramToSlaveFlash";
        private readonly string Correction_SetSdramToMasterFlash = "Correction_SetSdramToMasterFlash";
        
        private ILCTServerBaseProxy _proxy;

        public CoefficientsBackupAccessor(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }
        /// <summary>
        /// 响应回读从信灯盒Flash到SDRAM保存
        /// </summary>
        public bool SetSlaveFlashToSdramParams(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, SendRequestFrameParams sendRequestParams)
        {
            // A null dictionary is rejected before any queue exists; a dictionary that yields no
            // usable queue fails later in DequeueParamsForSend.
            if (CurrentSceenPartAddrInfo == null)
            {
                return false;
            }
            return MoveSlaveFlashToSdramParams(CurrentSceenPartAddrInfo, sendRequestParams);
        }
        /// <summary>
        /// 响应模组Flash到SDRAM保存
        /// </summary>
        public bool SetMasterFlashToSdramParams(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, SendRequestFrameParams sendRequestParams)
        {
            if (CurrentSceenPartAddrInfo == null)
            {
                return false;
            }
            return MoveMasterFlashToSdramParams(CurrentSceenPartAddrInfo, sendRequestParams);
        }

        public bool SetSdramToSlaveFlashParams(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, SendRequestFrameParams sendRequestParams)
        {
            if (CurrentSceenPartAddrInfo == null)
            {
                return false;
            }
            return MoveSdramToSlaveFlashParams(CurrentSceenPartAddrInfo, sendRequestParams);
        }

        public bool SetSdramToMasterFlashParams(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, SendRequestFrameParams sendRequestParams)
        {
            if (CurrentSceenPartAddrInfo == null)
            {
                return false;
            }
            return MoveSdramToMasterFlashParams(CurrentSceenPartAddrInfo, sendRequestParams);
        }

        /// <summary>
        /// 移动信灯盒Flash到SDRAM Param
        /// </summary>
        private bool MoveSlaveFlashToSdramParams(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, SendRequestFrameParams sendRequestParams)
        {
            // Called by the first Set call and again by DealWithSuccessfulEvents; false means
            // nothing was sent, which the success handler reads as the end of the queue.
            OneScreenPortAddrInfo currSendParams = null;
            if (!DequeueParamsForSend(CurrentSceenPartAddrInfo, ref sendRequestParams, out currSendParams))
            {
                return false;
            }
            SendSetSlaveFlashToSdramRequest(currSendParams, sendRequestParams);
            return true;
        }

        private bool MoveMasterFlashToSdramParams(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, SendRequestFrameParams sendRequestParams)
        {
            OneScreenPortAddrInfo currSendParams = null;
            if (!DequeueParamsForSend(CurrentSceenPartAddrInfo, ref sendRequestParams, out currSendParams))
            {
                return false;
            }
            SendSetMasterFlashToSdramRequest(currSendParams, sendRequestParams);
            return true;
        }

        private bool MoveSdramToSlaveFlashParams(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, SendRequestFrameParams sendRequestParams)
        {
            OneScreenPortAddrInfo currSendParams = null;
            if (!DequeueParamsForSend(CurrentSceenPartAddrInfo, ref sendRequestParams, out currSendParams))
            {
                return false;
            }
            SendSetSdramToSlaveFlashRequest(currSendParams, sendRequestParams);
            return true;
        }

        private bool MoveSdramToMasterFlashParams(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, SendRequestFrameParams sendRequestParams)
        {
            OneScreenPortAddrInfo currSendParams = null;
            if (!DequeueParamsForSend(CurrentSceenPartAddrInfo, ref sendRequestParams, out currSendParams))
            {
                return false;
            }
            SendSetSdramToMasterFlashRequest(currSendParams, sendRequestParams);
            return true;
        }

        private void SendSetSdramToMasterFlashRequest(OneScreenPortAddrInfo OneScreenParams, SendRequestFrameParams sendRequestParams)
        {
            string comPort = OneScreenParams.ComPort;
            byte senderIndex = OneScreenParams.SenderIndex;
            byte portIndex = OneScreenParams.PortIndex;
            // Broadcasts to all scan boards behind the port with SENDER_SAVEPARAMS_TIMEOUT, and
            // CompletePackageRequest handles the reply.
            PackageRequestWriteData request =
                TGProtocolParser.MoveCorrectionFromSdramToMasterFlash(comPort,
                    senderIndex, 
                    portIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    Correction_SetSdramToMasterFlash,
                    false, sendRequestParams.Coef, null,
                    CompletePackageRequest);
            // The shared params object rides on the request, so the callback reaches the same
            // queue and OperationType.
            request.UserToken = sendRequestParams;
            _proxy.SendRequestWriteData(request);
        }

        private void SendSetSdramToSlaveFlashRequest(OneScreenPortAddrInfo OneScreenParams, SendRequestFrameParams sendRequestParams)
        {
            string comPort = OneScreenParams.ComPort;
            byte senderIndex = OneScreenParams.SenderIndex;
            byte portIndex = OneScreenParams.PortIndex;
            // Same pattern as the master flash request, using the SDRAM-to-slave-flash builder and
            // tag.
            PackageRequestWriteData request =
                TGProtocolParser.MoveCorrectionFromSdramToSlaveFlash(comPort,
                    senderIndex,
                    portIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    Correction_SetSdramToSlaveFlash,
                    false, sendRequestParams.Coef, null,
                    CompletePackageRequest);
            request.UserToken = sendRequestParams;
            _proxy.SendRequestWriteData(request);
        }

        private void SendSetMasterFlashToSdramRequest(OneScreenPortAddrInfo OneScreenParams, SendRequestFrameParams sendRequestParams)
        {
            string comPort = OneScreenParams.ComPort;
            byte senderIndex = OneScreenParams.SenderIndex;
            byte portIndex = OneScreenParams.PortIndex;
            // Master flash to SDRAM, built the same way as the other three requests.
            PackageRequestWriteData request =
                TGProtocolParser.MoveCorrectionFromMasterFlashToSdram(comPort,
                    senderIndex,
                    portIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    Correction_SetMasterFlashToSdram,
                    false, sendRequestParams.Coef, null,
                    CompletePackageRequest);
            request.UserToken = sendRequestParams;
            _proxy.SendRequestWriteData(request);
        }

        private void SendSetSlaveFlashToSdramRequest(OneScreenPortAddrInfo OneScreenParams, SendRequestFrameParams sendRequestParams)
        {
            string comPort = OneScreenParams.ComPort;
            byte senderIndex = OneScreenParams.SenderIndex;
            byte portIndex = OneScreenParams.PortIndex;
            // Slave flash to SDRAM, built the same way as the other three requests.
            PackageRequestWriteData request =
                TGProtocolParser.MoveCorrectionFromSlaveFlashToSdram(comPort,
                    senderIndex,
                    portIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    Correction_SetSlaveFlashToSdram,
                    false, sendRequestParams.Coef, null,
                    CompletePackageRequest);
            request.UserToken = sendRequestParams;
            _proxy.SendRequestWriteData(request);
        }

        /// <param name="oneParams">传出执行的SendRequestParams</param>
        private bool DequeueParamsForSend(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, 
            ref SendRequestFrameParams sendRequestParamsItem, out OneScreenPortAddrInfo oneParams)
        {
            oneParams = null;
            // The queue is built only on the first call of a chain; later calls pass a null
            // dictionary and reuse the queue already stored on the params object.
            if (sendRequestParamsItem.OneScreenPortAddrInfoQueue == null)
            {

                Queue<OneScreenPortAddrInfo> sendAddrInfoQueue = null;
                // If the dictionary cannot be turned into a queue, nothing is sent and the Set
                // call returns false.
                if (!ScreenInforProcessing.IntegrateOneScreenAddrInfo(CurrentSceenPartAddrInfo, out sendAddrInfoQueue))
                {
                    return false;
                }
                // The callback reads this object with 'as', so it is a reference type, and this
                // assignment is seen by every later step of the chain.
                sendRequestParamsItem.OneScreenPortAddrInfoQueue = sendAddrInfoQueue;
            }

            // An empty queue returns false: on the first call it means there is no port to send
            // to, and after a success it marks the chain as finished.
            if (sendRequestParamsItem.OneScreenPortAddrInfoQueue.Count <= 0)
            {
                return false;
            }

            // Each call removes exactly one port, so a queue of three ports produces three
            // requests in sequence.
            oneParams = sendRequestParamsItem.OneScreenPortAddrInfoQueue.Dequeue();
            return true;
        }

        private void CompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
      
            // Without a proxy, no reply is handled and no event is raised.
            if (_proxy == null)
            {
                return;
            }
            // The same three success conditions as the controller's IsCompleteOK; any miss takes
            // the failure path.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.SUCCESS || e.Request.AckCode != 0)
            {
                string tag = e.Request.Tag;
                SendRequestFrameParams sendRequestParamsItem = e.Request.UserToken as SendRequestFrameParams;
                DealWithFailureEvents(tag, sendRequestParamsItem);
                return;
            }
            string tagStr = e.Request.Tag;
            SendRequestFrameParams userToken = e.Request.UserToken as SendRequestFrameParams;
            DealWithSuccessfulEvents(tagStr, userToken);
        }

        /// <summary>
        /// 处理命令成功，传回对应命令的成功结果
        /// </summary>
        /// <param name="tag">命令类型</param>
        /// <param name="sendRequestParamsItem">用户自定义数据</param>
        private void DealWithSuccessfulEvents(string tag, SendRequestFrameParams sendRequestParamsItem)
        {
            SolidifyResultType resultType = SolidifyResultType.None;
            OperationType operationType = sendRequestParamsItem.OperationType;
            // Example with three queued ports on this tag: the first two successes each send the
            // next port and leave resultType None, and the third finds the queue empty and sets
            // Slava_FlashToSdram_Success.
            if (tag == Correction_SetSlaveFlashToSdram)
            {
                if (!MoveSlaveFlashToSdramParams(null, sendRequestParamsItem))
                {
                    resultType = SolidifyResultType.Slava_FlashToSdram_Success;
                }
            }
            else if (tag == Correction_SetMasterFlashToSdram)
            {
                if (!MoveMasterFlashToSdramParams(null, sendRequestParamsItem))
                {
                    resultType = SolidifyResultType.Master_FlashToSdram_Success;
                }   
                
            }
            else if (tag == Correction_SetSdramToSlaveFlash)
            {
                if (!MoveSdramToSlaveFlashParams(null, sendRequestParamsItem))
                {
                    resultType = SolidifyResultType.Slave_SdramToFlash_Success;
                }
                
            }else if (tag == Correction_SetSdramToMasterFlash)
            {
                if (!MoveSdramToMasterFlashParams(null, sendRequestParamsItem))
                {
                    resultType = SolidifyResultType.Master_SdramToFlash_Success;
                }
            }

            // None means another request was just sent or the tag matched none of the four, so no
            // event is due yet.
            if (resultType == SolidifyResultType.None)
            {
                return;
            }
            // The event is raised only when a handler is subscribed.
            CoefficientsOperateResultEventHandle successHandler = CoefficientsOperateSuccessEvent;
            if (successHandler == null)
            {
                return;
            }
            successHandler(this, new CoefOperateResultEventArgs()
            {
                ResultType = resultType,
                OperationType = operationType
            });
        }

        private void DealWithFailureEvents(string tag, SendRequestFrameParams sendRequestParamsItem)
        {
            SolidifyResultType resultType = SolidifyResultType.None;
            OperationType operationType = sendRequestParamsItem.OperationType;
            // A failure maps straight to a Fail result, with no retry and no further dequeue.
            if (tag == Correction_SetSlaveFlashToSdram)
            {
                resultType = SolidifyResultType.Slava_FlashToSdram_Fail;
            }else if (tag == Correction_SetMasterFlashToSdram)
            {
                resultType = SolidifyResultType.Master_FlashToSdram_Fail;
            }
            else if (tag == Correction_SetSdramToSlaveFlash)
            {
                resultType = SolidifyResultType.Slave_SdramToFlash_Fail;
            }else if (tag == Correction_SetSdramToMasterFlash)
            {
                resultType = SolidifyResultType.Master_SdramToFlash_Fail;
            }

            // Tags other than the four known ones raise nothing.
            if (resultType == SolidifyResultType.None)
            {
                return;
            }

            // Raised only when a handler is subscribed, as with the success event.
            CoefficientsOperateResultEventHandle failHandler = CoefficientsOperateFailEvent;
            if (failHandler == null)
            {
                return;
            }
            failHandler(this, new CoefOperateResultEventArgs()
            {
                ResultType = resultType,
                OperationType = operationType
            });
        }
        private void OutputTraceInfo(string info)
        {
        }
    }
}
