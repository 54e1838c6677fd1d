/*
 * Controls mapping on scan boards through _proxy: SetMapping broadcasts an open or close command
 * to every sender, port and board, and WriteMappingFrontToScan sends the contents of a local file
 * to one board. Requests are asynchronous, and each completes in CompleteRequestDealing, which
 * tells them apart by their Tag string. A successful file write automatically issues a second
 * request that saves the written data to flash on the same board, using the ScannerInfo carried in
 * UserToken. Results are reported through MappingRequestResultEvent or
 * WriteMappingFrontToScanResultEvent.
 */
using System;
using System.IO;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    public class ScreenMappingAccessor
    {
        private ILCTServerBaseProxy _proxy = null;

        /// <summary>
        /// Tag strings identify which request a completion belongs to; they are compared with ==,
        /// so each must stay distinct.
        /// </summary>
        private readonly string WriteScanerOpenMappingTag = "WriteScanerOpenMappingTag";
        private readonly string WriteScannerCloseMappingTag = "WriteScannerCloseMappingTag";
        private readonly string WriteMappingFrontToScannerTag = "WriteMappingFrontToScannerTag";
        private readonly string SolidifyMappingFrontToScannerTag = "SolidifyMappingFrontToScannerTag";
        private readonly string DebugConstValue = "";

        public ScreenMappingAccessor(ILCTServerBaseProxy poxy)
        {
            _proxy = poxy;
        }

        /// <summary>
        /// Returns nothing: if the file is missing nothing is sent and no event is raised;
        /// otherwise the outcome arrives later through WriteMappingFrontToScanResultEvent.
        /// </summary>
        public void WriteMappingFrontToScan(string filePath, ScannerInfo scannerInfo)
        {
            byte[] data;
            if(ReadMappingDataFromLocalFile(filePath, out data))
            {
                string PortName = scannerInfo.PortName;
                byte SenderAddress = scannerInfo.SenderAddr;
                byte PortAddress = scannerInfo.PortAddr;
                ushort ScanBoardIndex = scannerInfo.ScanBoardAddr;
                ushort dataLength = (ushort)data.Length;

                PackageRequestWriteData request = TGProtocolParser.WriteMappingFrontToScaner(PortName, SenderAddress, PortAddress, ScanBoardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, WriteMappingFrontToScannerTag, false, data, dataLength, null, CompleteRequestDealing);

                // UserToken carries the target board to the completion handler, which needs it to
                // send the follow-up save request.
                request.UserToken = scannerInfo;

                _proxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// Returns false only when the proxy refuses the request; true means it was sent, and the
        /// result on the boards is reported through MappingRequestResultEvent.
        /// </summary>
        public bool SetMapping(string comPortName, bool isOpen)
        {
            string tag = WriteScannerCloseMappingTag;

            if (isOpen)
            {
                tag = WriteScanerOpenMappingTag;
            }

            PackageRequestWriteData request = TGProtocolParser.WriteScanerMapping(comPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, isOpen,
                                                                                    null, CompleteRequestDealing);
            if (!_proxy.SendRequestWriteData(request))
            {
                OutputTraceInfo("发送Mapping请求失败！");
                return false;
            }

            return true;
        }


        #region 事件

        public event SendMappingRequestResultEventHandler MappingRequestResultEvent;

        public event SendMappingRequestResultEventHandler WriteMappingFrontToScanResultEvent;

        #endregion 事件

        #region 工具方法

        /// <summary>
        /// A failed package, failed communication or a non-ACK code counts as failure, and
        /// FailMappingRequest reports each such case with a TimeOut result type whatever the cause.
        /// </summary>
        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            if (_proxy == null)
                return;

            string tag = e.Request.Tag;
            ScannerInfo scannerInfo = e.Request.UserToken as ScannerInfo;
            if ((e.Request.PackResult != PackageResults.Success) ||
                (e.Request.CommResult != IO.Port.CommResults.Success) ||
                (e.Request.AckCode != (byte)PackageAckCode.ACK))
            {
                FailMappingRequest(tag);
                return;
            }
            SuccessMappingRequest(tag, scannerInfo);
        }

        private void SuccessMappingRequest(string tag, ScannerInfo scannerInfo)
        {
            if (tag == WriteScanerOpenMappingTag)
            {
                MappingRequestResultEvent(this, new MappingResultEventArgs { MapResultType = MapResultType.Open_Success });
            }
            else if (tag == WriteScannerCloseMappingTag)
            {
                MappingRequestResultEvent(this, new MappingResultEventArgs { MapResultType = MapResultType.Close_Success });
            }
            else if (tag == WriteMappingFrontToScannerTag)
            {
                // No event is raised at this step: the flash save is chained, and only its
                // completion raises Solidify_Success.
                SolidifyMappingFrontToScan(scannerInfo);
            }
            else if (tag == SolidifyMappingFrontToScannerTag)
            {
                WriteMappingFrontToScanResultEvent(this, new MappingResultEventArgs { MapResultType = MapResultType.Solidify_Success });
            }
        }

        private void FailMappingRequest(string tag)
        {
            if (tag == WriteScanerOpenMappingTag)
            {
                MappingRequestResultEvent(this, new MappingResultEventArgs { MapResultType = MapResultType.Open_TimeOut });
            }
            else if (tag == WriteScannerCloseMappingTag)
            {
                MappingRequestResultEvent(this, new MappingResultEventArgs { MapResultType = MapResultType.Close_TimeOut });
            }
            else if (tag == WriteMappingFrontToScannerTag)
            {
                WriteMappingFrontToScanResultEvent(this, new MappingResultEventArgs { MapResultType = MapResultType.WriteFront_TimeOut });
            }
            else if (tag == SolidifyMappingFrontToScannerTag)
            {
                WriteMappingFrontToScanResultEvent(this, new MappingResultEventArgs { MapResultType = MapResultType.Solidify_TimeOut });
            }

        }

        private void SolidifyMappingFrontToScan(ScannerInfo scannerInfo)
        {
            string PortName = scannerInfo.PortName;
            byte SenderAddress = scannerInfo.SenderAddr;
            byte PortAddress = scannerInfo.PortAddr;
            ushort ScanBoardIndex = scannerInfo.ScanBoardAddr;

            PackageRequestWriteData request = TGProtocolParser.SaveScannerFontLibToFlash(PortName, SenderAddress, PortAddress, ScanBoardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SolidifyMappingFrontToScannerTag, false, null, CompleteRequestDealing);
            request.UserToken = scannerInfo;
            _proxy.SendRequestWriteData(request);
        }

        private bool ReadMappingDataFromLocalFile(string filePath, out byte[] data)
        {
            data = null;
            if (!File.Exists(filePath))
                return false;

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // Only the low 16 bits of the file length are used, so a 70,000-byte file yields a
                // 4,464-byte buffer holding the start of the file.
                ushort dataLength = (ushort)fs.Length;
                data = new byte[dataLength]; 
                fs.Read(data, 0, dataLength);
            }
            return true;
        }

        private void OutputTraceInfo(string info)
        {
            // Trace output gets the prefix constant and a fixed marker suffix.
            Trace.WriteLine(DebugConstValue + info + ":@@@@@@@@");
        }
        #endregion 工具方法
    }
}
