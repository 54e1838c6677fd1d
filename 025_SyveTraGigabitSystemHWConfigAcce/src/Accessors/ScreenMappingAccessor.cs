/*
 * Drives two scan-board mapping operations through the proxy and reports their outcomes through
 * events rather than return values. SetMapping sends an on/off request to the broadcast addresses.
 * WriteMappingFrontToScan writes a glyph file to one board, and on success the completion handler
 * sends a save request to that board, carried over in the request's UserToken. All requests share
 * CompleteRequestDealing, which tells them apart only by Tag string; open/close results go to
 * MappingRequestResultEvent, and glyph write and save results go to
 * WriteMappingFrontToScanResultEvent.
 */
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System.IO;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    /// <summary>
    /// 屏体映射读写类
    /// </summary>
    public class ScreenMappingAccessor
    {
        /// <summary>
        /// 读写器
        /// </summary>
        private ILCTServerBaseProxy _proxy;

        /// <summary>
        /// Mapping请求回调
        /// </summary>
        public event SendMappingRequestResultEventHandler MappingRequestResultEvent;

        /// <summary>
        /// Raised with WriteFront_TimeOut when the glyph write fails, and with Solidify_Success or
        /// Solidify_TimeOut after the save step.
        /// </summary>
        public event SendMappingRequestResultEventHandler WriteMappingFrontToScanResultEvent;

        /// <summary>
        /// 打开Mapping功能
        /// </summary>
        private readonly string WriteScanerOpenMappingTag = "WriteScanerOpenMappingTag";

        /// <summary>
        /// 关闭Mapping功能
        /// </summary>
        private readonly string WriteScannerCloseMappingTag = "WriteScannerCloseMappingTag";

        /// <summary>
        /// 写Mapping字模指令
        /// </summary>
        private readonly string WriteMappingFrontToScannerTag = "WriteMappingFrontToScannerTag";

        /// <summary>
        /// 固化Mapping字模指令
        /// </summary>
        private readonly string SolidifyMappingFrontToScannerTag = "SolidifyMappingFrontToScannerTag";

        /// <summary>
        /// 调试常量
        /// </summary>
        private readonly string DebugConstValue = "";

        /// <summary>
        /// 屏体映射读写类的构造函数
        /// </summary>
        /// <param name="poxy">读写器</param>
        public ScreenMappingAccessor(ILCTServerBaseProxy poxy)
        {
            this._proxy = poxy;
        }

        /// <summary>
        /// 写Mapping字模（发送可异步可同步）
        /// </summary>
        /// <param name="filePath">字模文件的绝对路径</param>
        /// <param name="scannerInfo">扫描板基本信息</param>
        public void WriteMappingFrontToScan(string filePath, ScannerInfo scannerInfo)
        {
            // If the file is missing or too large, nothing is sent and neither event is raised.
            byte[] frontByte = null;
            if (ReadMappingDataFromLocalFile(filePath, out frontByte))
            {
                #region 发送写Mapping字模指令
                string commPort = scannerInfo.PortName;
                byte senderAddr = scannerInfo.SenderAddr;
                byte portAddr = scannerInfo.PortAddr;
                ushort scannerAddr = scannerInfo.ScanBoardAddr;
                // The cast cannot lose bytes because ReadMappingDataFromLocalFile rejects files
                // longer than ushort.MaxValue.
                ushort dataLength = (ushort)frontByte.Length;
                var writeRequest = TGProtocolParser.WriteMappingFrontToScaner(commPort, senderAddr, portAddr, scannerAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, WriteMappingFrontToScannerTag, false, frontByte, dataLength, null, this.CompleteRequestDealing);
                // UserToken carries the board info into the completion handler so the follow-up
                // save request can target the same board.
                writeRequest.UserToken = scannerInfo;
                // A refused request is reported at once as WriteFront_TimeOut through the same
                // failure path the callback uses.
                if (!this._proxy.SendRequestWriteData(writeRequest))
                {
                    this.OutputTraceInfo("发送写Mapping字模请求失败！");
                    this.FailMappingRequest(WriteMappingFrontToScannerTag);
                }
                #endregion
            }
        }

        /// <summary>
        /// 发送是否开启Mapping功能的指令（固定Mapping功能：开启，字码显示：开启，字码亮度：255）
        /// </summary>
        /// <param name="comPortName">端口号</param>
        /// <param name="isOpen">true：开启，false：关闭</param>
        /// <returns>返回是否发送成功</returns>
        public bool SetMapping(string comPortName, bool isOpen)
        {
            // The completion handler chooses Open or Close result types from this tag, not from
            // isOpen.
            string tag = this.WriteScannerCloseMappingTag;
            if (isOpen)
            {
                tag = this.WriteScanerOpenMappingTag;
            }

            // Uses the sender, port and scan-board broadcast address constants instead of one
            // board's addresses.
            var writeRequest = TGProtocolParser.WriteScanerMapping(comPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, isOpen, null, this.CompleteRequestDealing);
            if (!this._proxy.SendRequestWriteData(writeRequest))
            {
                this.OutputTraceInfo("发送Mapping请求失败！");
                return false;
            }
            // true only means the proxy accepted the request; the device's answer arrives later
            // through MappingRequestResultEvent.
            return true;
        }

        /// <summary>
        /// 请求完成处理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // With no proxy, completions are dropped and no event is raised.
            if (this._proxy == null)
            {
                return;
            }

            string cmdTag = e.Request.Tag;
            // Null for open/close requests, which set no UserToken; only the glyph write and save
            // paths use it.
            var scannerInfo = e.Request.UserToken as ScannerInfo;
            // Any non-ok package result, communication result or ack code is reported as a TimeOut
            // result type, whatever the actual cause.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.SUCCESS || e.Request.AckCode != (byte)AckResults.ok)
            {
                this.FailMappingRequest(cmdTag);
                return;
            }
            this.SuccessMappingRequest(cmdTag, scannerInfo);
        }

        /// <summary>
        /// 成功映射请求
        /// </summary>
        /// <param name="tag">tag</param>
        /// <param name="scannerInfo">scannerInfo</param>
        private void SuccessMappingRequest(string tag, ScannerInfo scannerInfo)
        {
            if (tag == WriteScanerOpenMappingTag)
            {
                this.MappingRequestResultEvent?.Invoke(this, new MappingResultEventArgs { MapResultType = MapResultType.Open_Success });
                return;
            }

            if (tag == WriteScannerCloseMappingTag)
            {
                this.MappingRequestResultEvent?.Invoke(this, new MappingResultEventArgs { MapResultType = MapResultType.Close_Success });
                return;
            }

            // A successful glyph write raises no event. It only starts the save step, and the save
            // result is reported through WriteMappingFrontToScanResultEvent.
            if (tag == WriteMappingFrontToScannerTag)
            {
                this.SolidifyMappingFrontToScan(scannerInfo);
                return;
            }

            if (tag == SolidifyMappingFrontToScannerTag)
            {
                this.WriteMappingFrontToScanResultEvent?.Invoke(this, new MappingResultEventArgs { MapResultType = MapResultType.Solidify_Success });
            }
        }
        /// <summary>
        /// 失败映射请求
        /// </summary>
        /// <param name="tag">tag</param>
        private void FailMappingRequest(string tag)
        {
            if (tag == WriteScanerOpenMappingTag)
            {
                this.MappingRequestResultEvent?.Invoke(this, new MappingResultEventArgs { MapResultType = MapResultType.Open_TimeOut });
                return;
            }

            if (tag == WriteScannerCloseMappingTag)
            {
                this.MappingRequestResultEvent?.Invoke(this, new MappingResultEventArgs { MapResultType = MapResultType.Close_TimeOut });
                return;
            }

            if (tag == WriteMappingFrontToScannerTag)
            {
                this.WriteMappingFrontToScanResultEvent?.Invoke(this, new MappingResultEventArgs { MapResultType = MapResultType.WriteFront_TimeOut });
                return;
            }

            if (tag == SolidifyMappingFrontToScannerTag)
            {
                this.WriteMappingFrontToScanResultEvent?.Invoke(this, new MappingResultEventArgs { MapResultType = MapResultType.Solidify_TimeOut });
            }
        }

        /// <summary>
        /// 固化Mapping字模
        /// </summary>
        /// <param name="scannerInfo">扫描板信息</param>
        private void SolidifyMappingFrontToScan(ScannerInfo scannerInfo)
        {
            // Takes the target addresses from the ScannerInfo that travelled with the glyph write,
            // so the save goes to the same board; the send result is not checked here.
            string commPort = scannerInfo.PortName;
            byte senderAddr = scannerInfo.SenderAddr;
            byte portAddr = scannerInfo.PortAddr;
            ushort scannerAddr = scannerInfo.ScanBoardAddr;
            var writeRequest = TGProtocolParser.SaveScannerFontLibToFlash(commPort, senderAddr, portAddr, scannerAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SolidifyMappingFrontToScannerTag, false, null, this.CompleteRequestDealing);
            writeRequest.UserToken = scannerInfo;
            this._proxy.SendRequestWriteData(writeRequest);
        }

        /// <summary>
        /// 读取本地文件数据
        /// </summary>
        /// <param name="filePath">文件的路径</param>
        /// <param name="data">文件数据（必须同步，返回作为函数值）</param>
        /// <returns>操作是否成功</returns>
        private bool ReadMappingDataFromLocalFile(string filePath, out byte[] data)
        {
            // Returns false with data null for a missing file or one over 65535 bytes, and logs
            // the size case.
            data = null;
            if (!File.Exists(filePath))
            {
                return false;
            }

            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                if (fileStream.Length > ushort.MaxValue)
                {
                    this.OutputTraceInfo("Mapping字模文件过大！");
                    return false;
                }
                ushort fileSize = (ushort)fileStream.Length;
                data = new byte[fileSize];
                fileStream.Read(data, 0, fileSize);
            }
            return true;
        }

        /// <summary>
        /// 输出跟踪信息
        /// </summary>
        /// <param name="info">信息</param>
        private void OutputTraceInfo(string info)
        {
            SystemLogCtrl.Info(this.DebugConstValue + info + ":@@@@@@@@");
        }
    }
}
