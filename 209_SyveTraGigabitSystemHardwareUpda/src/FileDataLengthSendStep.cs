/*
 * Writes three 4-byte length values to registers at fixed offsets from the configured address: the
 * total length of all files, the length covered by the files before this one, and this file's own
 * length. StartUpdateStep reads them from the parameter and calls SendFileLengthData once per
 * value in that fixed order. It then applies the configured wait and reports Step_Complete. Every
 * write uses the PackConfig timeout and special pack id.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;



namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 发送文件长度步骤参数
    /// </summary>
    public class FileDataLengthSendParam : HardwareUpdateParamBase
    {
        public string FilePath { get; set; }

        /// <summary>
        /// Filled with the same total for every file of one update run.
        /// </summary>
        public int TotalFileLen { get; set; }

        /// <summary>
        /// Length of the files queued before this one; files of 100, 200 and 50 bytes get 0, 100
        /// and 300.
        /// </summary>
        public int CurruntFileLen { get; set; }

        public int FileLen { get; set; }
    }
    /// <summary>
    /// 发送文件长度数据步骤
    /// </summary>
    public class FileDataLengthSendStep : UpdateStepBase
    {
        /// <summary>
        /// Offsets added to PackConfig.Address for the three writes; each write covers 4 bytes from
        /// its offset.
        /// </summary>
        private readonly uint TOTALFILELENGTH_ADDR_OFFSET = 0x00;
        private readonly uint CURRUNT_TOTALFILELENGTH_ADDR_OFFSET = 0x04;
        private readonly uint FILELENGTH_ADDR_OFFSET = 0x0C;

        /// <summary>
        /// 启动升级步骤入口
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="callBack"></param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            // A null parameter also fails this test and is reported as Step_Fail without sending.
            if (!(parameter is FileDataLengthSendParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            FileDataLengthSendParam stepParam = parameter as FileDataLengthSendParam;
            _proxy = stepParam.ServerProxy;




            
            int dataLen = 4;
            int totalFileLen = stepParam.TotalFileLen;
            int currntFileIlen = stepParam.CurruntFileLen;
            int fileLen = stepParam.FileLen;
            int waitTime = stepParam.PackConfig.WaitTime;
            int timeOut = stepParam.PackConfig.TimeOut;

            ScannerInfo deviceAddr = stepParam.DeviceAddr;
            DeviceTypes deviceType = stepParam.DeviceTypes;
            uint addr = stepParam.PackConfig.Address;
            // SpecialPackID must convert to a byte, otherwise Convert.ToByte throws before any of
            // the three writes.
            byte packId = Convert.ToByte(stepParam.PackConfig.SpecialPackID);
            SendFileLengthData(deviceAddr, deviceType, totalFileLen, dataLen, addr, TOTALFILELENGTH_ADDR_OFFSET, timeOut, packId);
            SendFileLengthData(deviceAddr, deviceType, currntFileIlen, dataLen, addr, CURRUNT_TOTALFILELENGTH_ADDR_OFFSET, timeOut, packId);
            SendFileLengthData(deviceAddr, deviceType, fileLen, dataLen, addr, FILELENGTH_ADDR_OFFSET, timeOut, packId);

            CommonStepMethod.SetWaitTime(waitTime);

            NotifyCallback(StepResultType.Step_Complete);
        }

        /// <summary>
        /// Sends one value as 4 bytes, low byte first, to addr plus addrOffset. The offset is added
        /// before the split, so a carry reaches the high half: base 0x0000FFFE with offset 0x04
        /// gives 0x00010002, so addrHigh 1 and addrLow 2. The value 0x00012345 becomes {0x45, 0x23,
        /// 0x01, 0x00}.
        /// </summary>
        private void SendFileLengthData(ScannerInfo deviceAddr, DeviceTypes deviceTypes, int fileLenData, int dataLen, uint addr, uint addrOffset,int timeOut, byte packId)
        {

            byte[] fileLenDataByte = new byte[dataLen];

            addr += addrOffset;

            ushort addrHigh = (ushort)(addr >> 16);

            ushort addrLow = (ushort)addr;

            for (int i = 0, k = 0; i < dataLen; i++)
            {
                fileLenDataByte[i] = (byte)(fileLenData >> k);
                k += 8;
            }
            PackageRequestWriteData datasg = new PackageRequestWriteData(deviceAddr.PortName, HWCommonValue.COMPUTERADDR,
                          deviceAddr.SenderAddr, (byte)deviceTypes, deviceAddr.PortAddr, deviceAddr.ScanBoardAddr,
                          addrHigh, addrLow, 0, timeOut, null, false, fileLenDataByte, dataLen, null, null); ;

            datasg.Reserved2 = packId;

            _proxy.SendRequestWriteData(datasg);
        }
    }
}
