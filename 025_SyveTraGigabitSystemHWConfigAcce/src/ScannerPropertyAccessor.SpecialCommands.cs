/*
 * Writes to hardware registers through _serverProxy and waits for each write to finish. It also
 * routes scan-board write packets either to the shared command sender or, when _isRecordNoSend is
 * set, into ScanBdRdNoSendParamsList without sending them. The three synchronous helpers share one
 * pattern: build a request whose completion callback stores Global.IsCompleteOK for the request
 * and signals an AutoResetEvent, submit it, then block the calling thread on that event. A false
 * result means the proxy refused the request or the completed request was not OK. Because the wait
 * has no timeout, each helper returns only after the proxy invokes the callback.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using System.Threading;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        #region 特殊命令接口

        /// <summary>
        /// 特殊需求接口,发送扫描板特殊命令
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="regAddr"></param>
        private bool SendScannerRegisterByteForRunLine(PackageRequestWriteFile pkg, uint regAddr, byte value, string tag)
        {
            // The event starts unsignaled and only the completion callback below sets it, so
            // WaitOne cannot return before bRes has been assigned.
            var waitrsp = new AutoResetEvent(false);
            bool bRes = false;

            // The 32-bit register address is split into a high and a low 16-bit segment, the form
            // the request constructor takes; for regAddr 0x3002000, segment A is 0x0300 and
            // segment B is 0x2000.
            ushort physicalAddressSegmentA = (ushort)(regAddr >> 16);
            ushort physicalAddressSegmentB = (ushort)(regAddr & 0xffff);

           
            // The routing fields come from the file request pkg. The device type is forced to
            // SCANBD, and the payload is the single byte value with length 1, sent under the
            // simple-command timeout.
            PackageRequestWriteData package = new PackageRequestWriteData(pkg.PortName,
                                                                           254,
                                                                           pkg.DesAddr,
                                                                           (byte)DeviceTypes.SCANBD,
                                                                           pkg.PortAddr,
                                                                           pkg.ScanBoardAddr,
                                                                           physicalAddressSegmentA,
                                                                           physicalAddressSegmentB,
                                                                           pkg.Reserved2,
                                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                           tag,
                                                                           pkg.bBroadcast,
                                                                           new byte[] { value, },
                                                                           1,
                                                                           null,
                                                                           (sender, result) =>
                                                                           {
                                                                               // Runs when the proxy reports completion, possibly
                                                                               // on another thread; bRes is written before Set so
                                                                               // the waiting thread reads the final status.
                                                                               bRes = Global.IsCompleteOK(result.Request);
                                                                               waitrsp.Set();
                                                                           });
            // If the proxy rejects the request, no completion is awaited and false is returned at
            // once.
            if (!_serverProxy.SendRequestWriteData(package))
            {
                return false;
            }

            // Blocks with no timeout until the completion callback fires.
            waitrsp.WaitOne();
            waitrsp.Dispose();

            return bRes;
        }
        /// <summary>
        /// 特殊需求接口,发送Sendr板特殊命令
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="value"></param>
        private bool SendSenderRegisterByteForRunLine(PackageRequestWriteFile pkg, byte value, string tag)
        {
            var waitrsp = new AutoResetEvent(false);
            bool bRes = false;

            // The sender register address is fixed, so only value and tag vary per call; split
            // below, it gives segment A 0x0200 and segment B 0x01E9.
            int regAddr = 0x20001E9;

            ushort physicalAddressSegmentA = (ushort)(regAddr >> 16);
            ushort physicalAddressSegmentB = (ushort)(regAddr & 0xffff);
            // Same request shape as the scan-board byte write, but addressed to DeviceTypes.SENDER
            // while still passing pkg's scan board address field.
            PackageRequestWriteData package = new PackageRequestWriteData(pkg.PortName,
                                                                           254,
                                                                           pkg.DesAddr,
                                                                           (byte)DeviceTypes.SENDER,
                                                                           pkg.PortAddr,
                                                                           pkg.ScanBoardAddr,
                                                                           physicalAddressSegmentA,
                                                                           physicalAddressSegmentB,
                                                                           pkg.Reserved2,
                                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                           tag,
                                                                           pkg.bBroadcast,
                                                                           new byte[] { value, },
                                                                           1,
                                                                           null,
                                                                           (sender, result) =>
                                                                           {
                                                                               bRes = Global.IsCompleteOK(result.Request);
                                                                               waitrsp.Set();
                                                                           });
            if (!_serverProxy.SendRequestWriteData(package))
            {
                return false;
            }

            waitrsp.WaitOne();
            waitrsp.Dispose();

            return bRes;
        }
        /// <summary>
        /// 特殊需求接口,发送RCV板特殊命令
        /// </summary>
        /// <param name="originPkg"></param>
        /// <param name="targetAddr"></param>
        private bool SendFileToAddrSync(PackageRequestWriteFile originPkg, uint targetAddr)
        {
            var waitrsp = new AutoResetEvent(false);
            bool bRes = false;

            // Only the physical address changes. targetAddr replaces the address of originPkg,
            // while port, destination, file path, offset, timeout and tag are taken from originPkg
            // and the device type is set to SCANBD.
            ushort physicalAddressSegmentA = (ushort)(targetAddr >> 16);
            ushort physicalAddressSegmentB = (ushort)(targetAddr & 0xffff);

            PackageRequestWriteFile package = new PackageRequestWriteFile(originPkg.PortName,
                                                                      254,
                                                                      originPkg.DesAddr,
                                                                      (byte)DeviceTypes.SCANBD,
                                                                      originPkg.PortAddr,
                                                                      originPkg.ScanBoardAddr,
                                                                      physicalAddressSegmentA,
                                                                      physicalAddressSegmentB,
                                                                      originPkg.Reserved2,
                                                                      originPkg.Timeout,
                                                                      originPkg.Tag,
                                                                      originPkg.bBroadcast,
                                                                      originPkg.FileNameWithPath,
                                                                      originPkg.Offset,
                                                                      null,
                                                                      (sender, result) =>
                                                                      {
                                                                          bRes = Global.IsCompleteOK(result.Request);
                                                                          waitrsp.Set();
                                                                      });

            // Unlike the two byte writers, this goes through SendRequestWriteFile and keeps the
            // caller's timeout instead of the simple-command one.
            if (!_serverProxy.SendRequestWriteFile(package))
            {
                return false;
            }

            waitrsp.WaitOne();
            waitrsp.Dispose();

            return bRes;
        }
        #endregion

        /// <summary>
        /// 发送写命令的函数
        /// </summary>
        /// <param name="prot">端口号</param>
        /// <param name="senderIndex">子卡号</param>
        /// <param name="scanBdIndex">扫描板连续地址里的位置</param>
        /// <param name="data">数据</param>
        /// <returns>返回发送成功</returns>
        private bool SendRequestWritePack(int delayMillisecond, DataType dataType, string commPort, DeviceTypes deviceType, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, int timeout, string strTag, bool bBroadcast, byte[] data, string fileNameWithPath = "", int offset = 0)
        {
            // In record mode nothing goes to hardware: the packet's delay and address are captured
            // and the method reports success. addr is stored as uint, so a negative int wraps,
            // e.g. -1 becomes 0xFFFFFFFF.
            if (_isRecordNoSend)//为真则保失效记录相关数据后立即返回
            {
                ScanBdRecordNoSendParams recParams = new ScanBdRecordNoSendParams();
                recParams.DelayMillisecond = delayMillisecond;
                recParams.ScanBdAddr = (uint)addr;

                // DATA stores a reference to the caller's array, so later changes to data show in
                // the recorded entry. FILE reads the bytes at this point. Any other type records
                // an entry without assigning ParamsData.
                if (dataType == DataType.DATA)
                {
                    recParams.ParamsData = data;
                }
                else if (dataType == DataType.FILE)
                {
                    #region 获取文件字节数组
                    try
                    {
                        CustomTransform.Delay(50, 1);
                        // FileShare.ReadWrite lets the file be opened while another handle is
                        // writing to it.
                        using (var fileStream = new FileStream(fileNameWithPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            // Reads from offset to the end of the file, e.g. a 1000-byte file with
                            // offset 200 gives 800 bytes. An offset past the end makes the size
                            // negative, and the resulting exception is caught below.
                            byte[] fileStremByte = new byte[fileStream.Length - offset];
                            fileStream.Seek(offset, SeekOrigin.Begin);
                            fileStream.Read(fileStremByte, 0, fileStremByte.Length);
                            recParams.ParamsData = fileStremByte;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any open or read failure is logged with its stack trace and nothing is
                        // added to the list, so the caller sees false.
                        SystemLogCtrl.Error("ScannerPropertyAccessor:OnWriteCompleteRequest:SendRequestWritePack：" + ex.Message + ":" + ex.StackTrace);
                        return false;
                    }
                    #endregion 获取文件字节数组
                }

                ScanBdRdNoSendParamsList.Add(recParams);
                return true;
            }
            // Normal path: the packet is passed to the application-wide command sender using this
            // accessor's _systemType and _selectedPortName, always as a SCANBD command, and that
            // call's result is returned unchanged.
            return
             SyveTra.GigabitSystem.HWConfigAccessor.PD.ApplicationService.Instance().CommonSendCommand(_systemType, dataType, _selectedPortName, DeviceTypes.SCANBD, senderIndex,
                                                                                                    portIndex, scanBdIndex, addr, timeout, strTag, bBroadcast, data, fileNameWithPath, offset);
        }
    }
}
