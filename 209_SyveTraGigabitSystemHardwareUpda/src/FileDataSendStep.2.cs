/*
 * Sends a file's bytes to one device as a chain of write requests, one chunk per request, where
 * the reply to each chunk starts the next. StartUpdateStep checks the parameter, reads the file,
 * and builds a SendFilePack holding the data, send offset, target address and tag. It then picks
 * the chunk length and hands the pack to SendFileData. The pack travels with each request as its
 * UserToken, and CompeletSendDataReplyEvent recovers it. On a FILE_SEND reply, that handler
 * reports progress and calls SendNextFileData, which moves the offset and address on. A
 * FILE_SEND_END reply ends the step with Step_Complete, while a timed-out reply or a refused send
 * ends it with Step_Fail.
 */
using System;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 通用的文件数据发送步骤类
    /// </summary>
    public class FileDataSendStep : UpdateStepBase
    {
        /// <summary>
        /// 文件发包标志
        /// </summary>
        private readonly string FILE_SEND = "File_Send";

        /// <summary>
        /// 文件发送完成结束标志
        /// </summary>
        private readonly string FILE_SEND_END = "File_Send_End";

        /// <summary>
        /// 设置分包发送数据包长度默认值
        /// </summary>
        private int _packageLength = 256;

        /// <summary>
        /// Set in StartUpdateStep from PackConfig and written into Reserved2 of every chunk
        /// request.
        /// </summary>
        private byte SpecialPackID = 0;

        /// <summary>
        /// 标识：文件地址是否不累加
        /// </summary>
        private bool _IsFileAddrNoIncrease = false;

        /// <summary>
        /// 开始升级步骤
        /// </summary>
        /// <param name="parameter">参数对象，该类型为FileSendStepParam对象</param>
        /// <param name="callBack">升级完成后提供异步回调</param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // Stored before the type check so that a wrong parameter can still be reported as a
            // failure.
            _compeletCallBackCallBack = callBack;
            if (!(parameter is FileSendStepParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            var sendFileStepParam = parameter as FileSendStepParam;
            _proxy = sendFileStepParam.ServerProxy;
            _IsFileAddrNoIncrease = sendFileStepParam.IsFileAddrNoIncrease;

            byte[] fileData = null;
            string filePath = sendFileStepParam.TempFilePath;
            SpecialPackID = Convert.ToByte(sendFileStepParam.PackConfig.SpecialPackID);
            // If the file cannot be read, the step fails before anything is sent.
            if (!HardwareFileHandle.GetDataFromFile(filePath, out fileData))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            SendFilePack sendFilePack = null;
            // The pack starts at PackConfig.Address with the tag FILE_SEND, and carries the whole
            // file in memory.
            GetSendFilePack(sendFileStepParam, fileData, out sendFilePack);

            #region 设置分包发送长度

            string port = sendFilePack.DeviceAdress.PortName;
            // MCU files that need 256-byte packages always use 256. Otherwise a positive
            // MaxCommuPackageSize for this port in the proxy's equipment table replaces the
            // current length, and if the port is not listed, the current value is kept.
            if (sendFileStepParam.IsMCUFile && sendFileStepParam.NeedMcuPackage256Size)
            {
                _packageLength = 256;
            }
            else
            {
                if (_proxy != null && _proxy.EquipmentTable != null && _proxy.EquipmentTable.Count > 0 && _proxy.EquipmentTable.ContainsKey(port) &&
                _proxy.EquipmentTable[port].MaxCommuPackageSize > 0)
                {
                    _packageLength = _proxy.EquipmentTable[port].MaxCommuPackageSize;
                }
            }


            #endregion

            SendFileData(sendFilePack);
        }

        /// <summary>
        /// 获取发送给下位机的文件包
        /// </summary>
        /// <param name="param"></param>
        /// <param name="data"></param>
        /// <param name="pack"></param>
        private void GetSendFilePack(FileSendStepParam param, byte[] data, out SendFilePack pack)
        {
            pack = new SendFilePack();
            pack.DeviceTypes = param.DeviceTypes;
            pack.DeviceAdress = param.DeviceAddr;
            pack.Address = param.PackConfig.Address;
            pack.data = data;
            pack.FileCount = param.FileCount;
            pack.CurrntFileIndex = param.CurrntFileIndex;
            pack.FileTotalLen = data.Length;
            pack.SendTimeOut = param.PackConfig.TimeOut;
            pack.PackTag = FILE_SEND;
            pack.SendWaitTime = param.PackConfig.WaitTime;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="pack"></param>
        private void SendFileData(SendFilePack pack)
        {
            // Worked case with a 600-byte file and 256-byte chunks: offsets 0 and 256 send full
            // chunks. At 512, 512+256 >= 600, so 88 bytes go out tagged FILE_SEND_END. A 512-byte
            // file ends at offset 256, and an empty file sends one zero-length FILE_SEND_END
            // request.
            int currSendData = pack.CurrntSendLen;
            int sendCount = _packageLength;
            int totalLength = pack.FileTotalLen;
            string packTag = pack.PackTag;
            int sendTimeOut = pack.SendTimeOut;
            uint addr = pack.Address;

            if ((currSendData + sendCount) >= totalLength)
            {
                sendCount = totalLength - currSendData;

                packTag = FILE_SEND_END;

                // The end tag is also stored on the pack, so the request and the pack agree on
                // which chunk is last.
                pack.PackTag = packTag;
            }

            byte[] sendData = new byte[sendCount];
            System.Buffer.BlockCopy(pack.data, currSendData, sendData, 0, sendCount);

            // The 32-bit target address is split into two 16-bit halves, so 0x00012345 becomes
            // high 0x0001 and low 0x2345.
            ushort highAddr = (ushort)(addr >> 16);
            ushort lowAddr = (ushort)(addr);

            PackageRequestWriteData sendRequst = new PackageRequestWriteData(pack.DeviceAdress.PortName, HWCommonValue.COMPUTERADDR, pack.DeviceAdress.SenderAddr,
                (byte)pack.DeviceTypes, pack.DeviceAdress.PortAddr, pack.DeviceAdress.ScanBoardAddr, highAddr, lowAddr,
                0x0, sendTimeOut, packTag, false, sendData, sendCount, null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompeletSendDataReplyEvent));

            sendRequst.Reserved2 = SpecialPackID;
            // The reply handler reads the per-file state (offset, address, tag) from this token
            // and keeps no other per-file state.
            sendRequst.UserToken = pack;

            // A refused request gets no reply, so the step is failed here and the chain stops.
            if (!_proxy.SendRequestWriteData(sendRequst))
            {
                NotifyCallback(StepResultType.Step_Fail);
            }

        }

        /// <summary>
        /// 发送下一包数据
        /// </summary>
        /// <param name="sendFilePack"></param>
        private void SendNextFileData(SendFilePack sendFilePack)
        {
            int packLength = _packageLength;
            uint currntSendAddr = sendFilePack.Address;
            // CurrntSendLen is still 0 when the first chunk's reply arrives, so for receivers this
            // 900 ms pause falls between the first and second chunks. It blocks the thread that
            // delivered the reply.
            if (sendFilePack.CurrntSendLen <= 0 && sendFilePack.DeviceTypes == SyveTra.GigabitSystem.Common.DeviceTypes.Receiver)//Pump->预加载，第一次数据包下发 sleep 900ms
            {
                Thread.Sleep(900);
            }

            // Both offset and address move by the full chunk length, so 0x1000 becomes 0x1100 with
            // 256-byte chunks. With _IsFileAddrNoIncrease set, every chunk targets the starting
            // address.
            sendFilePack.CurrntSendLen += packLength;
            sendFilePack.Address = _IsFileAddrNoIncrease ? currntSendAddr : (currntSendAddr + (uint)packLength);

            SendFileData(sendFilePack);
        }

        /// <summary>
        /// 该包数据发送完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompeletSendDataReplyEvent(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestWriteData request = e.Request as PackageRequestWriteData;
            SendFilePack sendFilePack = request.UserToken as SendFilePack;

            int waitTime = sendFilePack.SendWaitTime;
            // CommonStepMethod.IsTimeOut judges the pack, comm and ack results. A successful reply
            // whose tag is neither FILE_SEND nor FILE_SEND_END triggers no callback.
            if (!CommonStepMethod.IsTimeOut(request.PackResult, request.CommResult, request.AckCode))
            {
                if (request.Tag == FILE_SEND)
                {
                    NotificationProgress(sendFilePack);
                    SendNextFileData(sendFilePack);
                }
                else if (request.Tag == FILE_SEND_END)
                {
                    // The configured wait is applied only after the last chunk, before completion
                    // is reported.
                    CommonStepMethod.SetWaitTime(waitTime);
                    NotifyCallback(StepResultType.Step_Complete);
                }

            }
            else
            {
                NotifyCallback(StepResultType.Step_Fail);
            }

        }

        /// <summary>
        /// 通知界面发送进度
        /// </summary>
        /// <param name="sendFilePack"></param>
        private void NotificationProgress(SendFilePack sendFilePack)
        {

            int sendPartLength = _packageLength;
            int currSendLength = sendFilePack.CurrntSendLen;
            int fileTotalLen = sendFilePack.FileTotalLen;

            // Runs before SendNextFileData advances the offset, so it counts the chunk just
            // acknowledged. For example, offset 0 with 256-byte chunks of a 600-byte file gives
            // 256/600 ≈ 42.7%. The last chunk is reported as Step_Complete, not as progress.
            currSendLength = ((currSendLength + sendPartLength) >= fileTotalLen) ? fileTotalLen : (currSendLength + sendPartLength);

            if (_compeletCallBackCallBack != null)
            {
                FileSendStepResult result = new FileSendStepResult();

                result.FileCount = sendFilePack.FileCount;
                result.CurrntFileIndex = sendFilePack.CurrntFileIndex;
                result.SentPercent = ((float)currSendLength) / fileTotalLen * 100;
                result.DeviceAddr = sendFilePack.DeviceAdress;
                result.DeviceTypes = sendFilePack.DeviceTypes;
                result.StepResultType = StepResultType.Step_Going;

                _compeletCallBackCallBack(result);
            }
        }

    }
}
