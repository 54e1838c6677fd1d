/*
 * Streams a file to a device as a chain of write requests, sending each chunk only after the reply
 * to the previous one arrives. StartUpdateStep checks the parameter, reads the file, builds a
 * SendFilePack holding offset, address and tag, may switch a sender into speed mode and picks a
 * chunk size, then sends the first chunk. CompeletSendDataReplyEvent reports progress and calls
 * SendNextFileData, which advances offset and address and sends again, until the chunk tagged
 * File_Send_End is acknowledged. A rejected send or a timed-out reply closes speed mode and
 * reports Step_Fail.
 */
using System;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class FileDataSendStep : UpdateStepBase
    {
        /// <summary>
        /// The reply handler branches on these tags: a File_Send reply leads to the next chunk, and
        /// a File_Send_End reply finishes the step.
        /// </summary>
        private readonly string FILE_SEND = "File_Send";
        private readonly string FILE_SEND_END = "File_Send_End";

        /// <summary>
        /// Chunk size in bytes; it both cuts each chunk and advances the offset and address, so
        /// changing it during a send would misalign the chunks.
        /// </summary>
        private int _packageLength = 256;

        private byte SpecialPackID = 0x00;
        /// <summary>
        /// When true, every chunk is written to the same device address instead of the address
        /// moving forward by the chunk size.
        /// </summary>
        private bool _IsFileAddrNoIncrease = false;

        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;

            if (!(parameter is FileSendStepParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            FileSendStepParam fileSendParam = parameter as FileSendStepParam;
            _proxy = fileSendParam.ServerProxy;
            _IsFileAddrNoIncrease = fileSendParam.IsFileAddrNoIncrease;

            byte[] fileByteData = null;
            string filePath = fileSendParam.TempFilePath;
            SpecialPackID = Convert.ToByte(fileSendParam.PackConfig.SpecialPackID);

            if (!HardwareFileHandle.GetDataFromFile(filePath, out fileByteData))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            //设置发送文件数据包
            SendFilePack pack = null;
            if (!GetSendFilePack(fileSendParam, fileByteData, out pack))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            // Only for a NovaSender whose helper supports speed update: if the start address lies
            // in the MCU or FPGA speed range, sender and scan-card speed commands are sent and the
            // address is replaced with the speed address.
            if (fileSendParam.DeviceTypes == Common.DeviceTypes.NovaSender && fileSendParam.UpdateProgramHelper.IsSupportSpeedUpdate)
            {
                UpdateProgramHelper = pack.UpdateProgramHelper;
                bool isMcuData;
                bool isSpeedAddr = UpdateProgramHelper.IsMcuAndFPGAAddr(pack.Address, out isMcuData);
                if (isSpeedAddr)
                {
                    UpdateProgramHelper.SelectedPortName = pack.DeviceAdress.PortName;
                    UpdateProgramHelper.ServerProxy = _proxy;
                    UpdateProgramHelper.SendToSenderSpeedCmd(true);
                    UpdateProgramHelper.SendToScamSpeedCmd(true, isMcuData);
                    UpdateProgramHelper.IsMucDataSpeed = isMcuData;
                    UpdateProgramHelper.IsOpenScanSpeed = true;
                    pack.Address = UpdateProgramHelper.GetSpeedAddr();
                }
            }

            // An MCU file that needs 256-byte packages uses 256; otherwise the port's
            // MaxCommuPackageSize from the equipment table is used when positive, else the field
            // keeps its current value, which is 256 on a new instance.
            if (fileSendParam.IsMCUFile && fileSendParam.NeedMcuPackage256Size)
            {
                _packageLength = 256;
            }
            else if (_proxy != null && _proxy.EquipmentTable != null && _proxy.EquipmentTable.Count > 0 && _proxy.EquipmentTable.ContainsKey(pack.DeviceAdress.PortName) &&
                        _proxy.EquipmentTable[pack.DeviceAdress.PortName].MaxCommuPackageSize > 0)
            {
                _packageLength = _proxy.EquipmentTable[pack.DeviceAdress.PortName].MaxCommuPackageSize;
            }

            SendFileData(pack);
        }

        private bool GetSendFilePack(FileSendStepParam param, byte[] data, out SendFilePack pack)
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
            pack.UpdateProgramHelper = param.UpdateProgramHelper;

            return true;
        }

        private void SendFileData(SendFilePack pack)
        {
            int currntSendLen = pack.CurrntSendLen;
            int packLength = _packageLength;
            int totalLen = pack.FileTotalLen;
            string requestTag = pack.PackTag;
            int timeOut = pack.SendTimeOut;
            uint address = pack.Address;

            // The chunk that reaches the end is shortened and tagged File_Send_End: a 600-byte
            // file at 256 goes as 256, 256, then 88 bytes at offset 512, and an empty file sends
            // one zero-length end chunk.
            if (packLength + currntSendLen >= totalLen)
            {
                packLength = totalLen - currntSendLen;
                requestTag = FILE_SEND_END;
                pack.PackTag = requestTag;
            }

            byte[] data = new byte[packLength];
            Buffer.BlockCopy(pack.data, currntSendLen, data, 0, packLength);
            // The 32-bit address is split into two 16-bit halves, so 0x00012345 gives high 0x0001
            // and low 0x2345.
            ushort high = (ushort)(address >> 16);
            ushort low = (ushort)address;
            PackageRequestWriteData package = new PackageRequestWriteData(pack.DeviceAdress.PortName, HWCommonValue.COMPUTERADDR, pack.DeviceAdress.SenderAddr, (byte)pack.DeviceTypes, pack.DeviceAdress.PortAddr,
                        pack.DeviceAdress.ScanBoardAddr, high, low, (byte)WriteDataType.Write_Data, timeOut, requestTag, false, data, packLength, null, CompeletSendDataReplyEvent);
            package.Reserved2 = SpecialPackID;
            package.UserToken = pack;
            // The pack rides along as UserToken so the reply handler can continue from its offset.
            if (!_proxy.SendRequestWriteData(package))
            {
                pack.UpdateProgramHelper?.EnsureSpeedClosed();
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
        }

        private void SendNextFileData(SendFilePack sendFilePack)
        {
            int packLength = _packageLength;
            uint address = sendFilePack.Address;
            #region 因单板特性硬性需求，读取或者发送第一包数据时停顿一段时间再进行
            // Before the second chunk of a NovaSender transfer, the thread running the reply
            // handler is blocked for 900 ms.
            if (sendFilePack.CurrntSendLen <= 0)
            {
                if (sendFilePack.DeviceTypes == Common.DeviceTypes.NovaSender)
                {
                    System.Threading.Thread.Sleep(900); 
                }
            }
            #endregion
            sendFilePack.CurrntSendLen += packLength;
            // The offset advances before the next send, and SendFileData then decides from it
            // whether this is the final chunk.
            sendFilePack.Address = _IsFileAddrNoIncrease ? address : (address + (uint)packLength);
            SendFileData(sendFilePack);
        }

        private void CompeletSendDataReplyEvent(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestWriteData request = e.Request as PackageRequestWriteData;
            SendFilePack sendFilePack = request.UserToken as SendFilePack;
            int sleepTime = sendFilePack.SendWaitTime;

            // Step_Fail ends the chain, and no further chunk is sent.
            if ((CommonStepMethod.IsTimeOut(request.PackResult, request.CommResult, request.AckCode)))
            {
                sendFilePack.UpdateProgramHelper?.EnsureSpeedClosed();
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            if (request.Tag == FILE_SEND)
            {
                NotificationProgress(sendFilePack);
                SendNextFileData(sendFilePack);
            }
            else if (request.Tag == FILE_SEND_END)
            {
                // The configured wait is applied through SetWaitTime before completion is
                // reported.
                CommonStepMethod.SetWaitTime(sleepTime);
                NotifyCallback(StepResultType.Step_Complete);
            }
        }

        private void NotificationProgress(SendFilePack sendFilePack)
        {
            int packLength = _packageLength;
            int currntSendLen = sendFilePack.CurrntSendLen;
            int totalLen = sendFilePack.FileTotalLen;
            // Progress counts the chunk just acknowledged, capped at the file length: after the
            // first reply on a 600-byte file, 256 of 600 gives about 42.7 percent.
            currntSendLen = ((packLength + currntSendLen) >= totalLen) ? totalLen : (currntSendLen + packLength);

            if (_compeletCallBackCallBack != null)
            {
                FileSendStepResult fileSendStepResult = new FileSendStepResult
                {
                    FileCount = sendFilePack.FileCount,
                    CurrntFileIndex = sendFilePack.CurrntFileIndex,
                    SentPercent = (currntSendLen * 1.0f / totalLen) * 100.0f,
                    DeviceAddr = sendFilePack.DeviceAdress,
                    DeviceTypes = sendFilePack.DeviceTypes,
                    StepResultType = StepResultType.Step_Going
                };

                _compeletCallBackCallBack(fileSendStepResult);
            }
        }
    }
}
