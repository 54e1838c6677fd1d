/*
 * Writes one 4-byte packet to the device holding the total file count and the current file's
 * index, then reports the step complete. StartUpdateStep checks the parameter type, keeps the
 * caller's callback and takes the proxy from the parameter. SendFileCount packs the two values and
 * sends them to the address in PackConfig. No device reply is inspected before the callback gets
 * Step_Complete.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 发送文件数量命令包参数
    /// </summary>
    public class FileCountSendParam:HardwareUpdateParamBase
    {
        /// <summary>
        /// 文件总数
        /// </summary>
        public int FileTotalCount { get; set; }
        /// <summary>
        /// 文件计数
        /// </summary>
        public int FileCurrentIndex { get; set; }
    }
    /// <summary>
    /// 发送文件数量步骤
    /// </summary>
    public class FileCountSendStep : UpdateStepBase
    {
        /// <summary>
        /// 启动升级步骤入口
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="callBack"></param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            // A null parameter also fails this test, so it is reported as Step_Fail and nothing is
            // sent.
            if (!(parameter is FileCountSendParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            FileCountSendParam stepParam = parameter as FileCountSendParam;
            _proxy = stepParam.ServerProxy;
            SendFileCount(stepParam);
        }

        /// <summary>
        /// 发送文件计数以及总文件数命令
        /// </summary>
        private void SendFileCount(FileCountSendParam param)
        {
            int fileCount = param.FileTotalCount;
            int fileNowCount = param.FileCurrentIndex;

            int dataLen = 4;
            int waitTime = param.PackConfig.WaitTime;

            byte[] fileCountData = new byte[dataLen];

            ScannerInfo deviceAddr = param.DeviceAddr;

            uint addr = param.PackConfig.Address;

            // The 32-bit register address is split into two 16-bit halves for the request; for
            // example 0x00120034 gives addrHigh 0x0012 and addrLow 0x0034.
            ushort addrHigh = (ushort)(addr >> 16);

            ushort addrLow = (ushort)addr;


            int fileHalfCount = dataLen / 2;
            // Bytes 0-1 take the low 16 bits of the total count and bytes 2-3 the low 16 bits of
            // the current index, low byte first; any higher bits are dropped. Example: total 3 and
            // index 1 give {0x03, 0x00, 0x01, 0x00}.
            for (int i = 0, k = 0; i < fileHalfCount; i++)
            {
                fileCountData[i] = (byte)(fileCount >> k);
                fileCountData[fileHalfCount + i] = (byte)(fileNowCount >> k);

                k += 8;
            }

            PackageRequestWriteData datasg = new PackageRequestWriteData(deviceAddr.PortName, HWCommonValue.COMPUTERADDR,
                   deviceAddr.SenderAddr, (byte)param.DeviceTypes, deviceAddr.PortAddr,
                  deviceAddr.ScanBoardAddr, addrHigh, addrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                  false, fileCountData, dataLen, null, null); ;
            // SpecialPackID must convert to a byte value, otherwise Convert.ToByte throws before
            // anything is sent.
            datasg.Reserved2 = Convert.ToByte(param.PackConfig.SpecialPackID);
            datasg.UserToken = param;
            _proxy.SendRequestWriteData(datasg);
            CommonStepMethod.SetWaitTime(waitTime);
            NotifyCallback(StepResultType.Step_Complete);
        }
    }
}
