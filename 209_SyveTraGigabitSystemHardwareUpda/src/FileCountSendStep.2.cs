/*
 * Writes a file-count value to one device register during a firmware update. FileCountSendStep
 * takes a FileCountSendParam, packs the total file count and the current file index into four
 * bytes, and sends them in one write request through the server proxy from the parameter. It then
 * waits the configured time and reports completion without waiting for a reply to the write.
 */
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// OneFileUpdateBaseStep builds this for each file, filling FileTotalCount from the file count
    /// and FileCurrentIndex from the file's configured index.
    /// </summary>
    public class FileCountSendParam : HardwareUpdateParamBase
    {
        public int FileTotalCount { get; set; }

        public int FileCurrentIndex { get; set; }
    }

    /// <summary>
    /// 发送文件数量
    /// </summary>
    public class FileCountSendStep : UpdateStepBase
    {
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            // A wrong parameter type ends the step at once with Step_Fail. The callback is stored
            // first so that NotifyCallback can reach it.
            if (!(parameter is FileCountSendParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            FileCountSendParam param = parameter as FileCountSendParam;

            _proxy = param.ServerProxy;

            SendFileCount(param);
        }

        private void SendFileCount(FileCountSendParam param)
        {
            int fileTotalCount = param.FileTotalCount;
            int fileCurrentIndex = param.FileCurrentIndex;
            int dataLen = 4;
            int waitTime = param.PackConfig.WaitTime;

            byte[] sendFileCount = new byte[dataLen];

            ScannerInfo deviceAddr = param.DeviceAddr;
            uint addr = param.PackConfig.Address;//地址

            // The 32-bit register address is split into two 16-bit words; for example, 0x00120034
            // gives addrH 0x0012 and addrL 0x0034.
            ushort addrH = (ushort)(addr >> 16);
            ushort addrL = (ushort)addr;
            int halfLen = dataLen / 2;
            // Only the low 16 bits of each value are kept, low byte first, so a total of 3 and an
            // index of 1 give {03,00,01,00}.
            for (int i = 0, len = 0; i < halfLen; i++)
            {
                sendFileCount[i + 0] = (byte)(fileTotalCount >> len);
                sendFileCount[halfLen + i] = (byte)(fileCurrentIndex >> len);
                len += 8;
            }

            //写入数据
            PackageRequestWriteData writeData = new PackageRequestWriteData(
                                              deviceAddr.PortName,
                                              HWCommonValue.COMPUTERADDR,
                                              deviceAddr.SenderAddr,
                                              (byte)param.DeviceTypes,
                                              deviceAddr.PortAddr,
                                              deviceAddr.ScanBoardAddr,
                                              addrH, addrL, 0x00,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              "",
                                              false,
                                              sendFileCount,
                                              dataLen);
            writeData.Reserved2 = System.Convert.ToByte(param.PackConfig.SpecialPackID);
            writeData.UserToken = param;

            _proxy.SendRequestWriteData(writeData);

            //每次发送完命令，应该有个等待时间
            CommonStepMethod.SetWaitTime(waitTime);
            NotifyCallback(StepResultType.Step_Complete);
        }
    }
}
