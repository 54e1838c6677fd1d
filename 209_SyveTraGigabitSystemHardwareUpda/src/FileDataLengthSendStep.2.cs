/*
 * Writes three 32-bit length values for the file being updated into device registers. The step
 * reads three values from FileDataLengthSendParam: the total length of all files, the running
 * length of the files before this one, and this file's own length. It then issues one write
 * request per value, at the configured base address plus a fixed offset. All three writes share
 * the pack's timeout and special pack ID. After the last write it waits the configured time and
 * reports completion without waiting for replies.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 发送文件的数据长度
    /// </summary>
    public class FileDataLengthSendStep : UpdateStepBase
    {
        /// <summary>
        /// These are byte offsets from PackConfig.Address: the total length goes at +0, the running
        /// length at +4 and this file's length at +12.
        /// </summary>
        private readonly uint TOTALFILELENGTH_ADDR_OFFSET = 0;
        private readonly uint CURRUNT_TOTALFILELENGTH_ADDR_OFFSET = 4;
        private readonly uint FILELENGTH_ADDR_OFFSET = 12;
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            if (!(parameter is FileDataLengthSendParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            FileDataLengthSendParam param = parameter as FileDataLengthSendParam;

            _proxy = param.ServerProxy;


            int dataLen = 4;
            int totalFileLen = param.TotalFileLen;
            int currntFileLen = param.CurruntFileLen;
            int fileLen = param.FileLen;
            int waitTime = param.PackConfig.WaitTime;
            int timeOut = param.PackConfig.TimeOut;

            ScannerInfo deviceAddr = param.DeviceAddr;
            DeviceTypes deviceTypes = param.DeviceTypes;
            uint addr = param.PackConfig.Address;
            byte Reserved2 = System.Convert.ToByte(param.PackConfig.SpecialPackID);

            SendFileLengthData(deviceAddr, deviceTypes, totalFileLen, dataLen, addr, TOTALFILELENGTH_ADDR_OFFSET, timeOut, Reserved2);

            SendFileLengthData(deviceAddr, deviceTypes, currntFileLen, dataLen, addr, CURRUNT_TOTALFILELENGTH_ADDR_OFFSET, timeOut, Reserved2);

            SendFileLengthData(deviceAddr, deviceTypes, fileLen, dataLen, addr, FILELENGTH_ADDR_OFFSET, timeOut, Reserved2);

            //每次发送完命令，应该有个等待时间
            CommonStepMethod.SetWaitTime(waitTime);
            NotifyCallback(StepResultType.Step_Complete);
        }

        private void SendFileLengthData(ScannerInfo deviceAddr, DeviceTypes deviceTypes, int fileLenData, int dataLen, uint addr, uint addrOffset, int timeOut, byte packId)
        {
            byte[] lenthData = new byte[dataLen];

            // The offset is added before the address is split; for example, base 0x10000000 plus
            // 12 gives addrH 0x1000 and addrL 0x000C.
            addr = addr + addrOffset;
            ushort addrH = (ushort)(addr >> 16);
            ushort addrL = (ushort)addr;
            // The value is written as four bytes, low byte first, so 0x00001234 becomes
            // {34,12,00,00}. Negative values go out as their two's-complement bytes.
            for (int i = 0, len = 0; i < dataLen; i++)
            {
                lenthData[i] = (byte)(fileLenData >> len);
                len += 8;
            }
            
            PackageRequestWriteData writeData = new PackageRequestWriteData(
                                              deviceAddr.PortName,
                                              HWCommonValue.COMPUTERADDR,
                                              deviceAddr.SenderAddr,
                                              (byte)deviceTypes,
                                              deviceAddr.PortAddr,
                                              deviceAddr.ScanBoardAddr,
                                              addrH, addrL, 0x00,
                                              timeOut,
                                              null,
                                              false,
                                              lenthData,
                                              dataLen);
            writeData.Reserved2 = packId;
            _proxy.SendRequestWriteData(writeData);
        }
    }

    public class FileDataLengthSendParam : HardwareUpdateParamBase
    {
        /// <summary>
        /// OneFileUpdateBaseStep copies this from the file configuration. This step sends the
        /// lengths it is given and does not measure this path.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 总文件的大小
        /// </summary>
        public int TotalFileLen { get; set; }

        /// <summary>
        /// Holds the summed byte length of the files queued before this one, as accumulated by
        /// FromScratchUpdateStep.
        /// </summary>
        public int CurruntFileLen { get; set; }

        public int FileLen { get; set; }
    }
}
