/*
 * Writes MG coefficient tables, MG parameters and enable flags to the scanner boards behind every
 * port of the selected screen, and reads the same values back from the first port only. It also
 * switches a mode through a mask write, sets sender image and EDE states, and runs a fixed chain
 * of setup calls before peak collection. Every exchange goes through `_serverProxy` and uses the
 * same pattern: requests are queued, a completion delegate fills closure variables (`result`,
 * `d`), and the caller blocks on an `AutoResetEvent` with a timeout. In the write loops only the
 * last request carries a completion handler, so the returned flag reflects that single
 * acknowledgement or a timeout. The readers copy whatever reply arrived into fixed-size,
 * zero-filled outputs.
 */
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using System.Windows.Forms;
using System.Threading;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;
namespace ImagequalityEngine
{
    public partial class ImagequalityEdit : Form
    {
        #region MG设置

        /// <summary>
        /// 下发LUT系数
        /// </summary>
        private bool UploadLUTCoefs(byte[] LUT0, byte[] LUT1, byte[] LUT2)
        {
            string info = string.Empty;
            bool result = true;
            List<ScreenPortAddrInfo> ledDisplayInfo;
            // The port list comes from the screen at `_curSelectScreenIndex`, so that index must
            // be valid for `LEDDisplayInfoList` before this is called.
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out ledDisplayInfo);
            // With no ports nothing is sent and the method reports failure at once.
            if (ledDisplayInfo.Count < 1)
            { return false; }
            // One event is shared by the whole loop because it is signalled only by the last
            // port's LUT2 completion. A missing acknowledgement ends the wait after 2000 ms, and
            // result is then set to false.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // Each port gets three writes in the order LUT0, LUT1, LUT2, with table index 0, 1 and
            // 2. Traced for two ports: port 0 gets three writes with no callback. Port 1 gets LUT0
            // and LUT1 without a callback, then LUT2 with `complete` attached, and then the thread
            // blocks.
            for (int i = 0; i < ledDisplayInfo.Count; i++)
            {
                CompletePackageRequestEventHandler complete = null;
                // `complete` stays null on every port but the last, so a failed write on an
                // earlier port does not change `result`.
                if (i == ledDisplayInfo.Count - 1)
                { complete = delegate (object sender, CompletePackageRequestEventArgs e) { if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0) { result = false; SystemLogCtrl.Error(string.Format("ImagequalityEdit >> UploadLUTCoefs >> MG系数下发失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode)); } else { result = true; } waitForMoudelInfo.Set(); }; }
                // The write goes to the scan-board broadcast address on this sender/port pair, so
                // every board on that port receives the same table.
                PackageRequestWriteData data = TGProtocolParser.SetScanner_MGCoefData(_selectedPortName, ledDisplayInfo[i].SenderIndex, ledDisplayInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, LUT0, 0, null, null);
                _serverProxy.SendRequestWriteData(data);
                data = TGProtocolParser.SetScanner_MGCoefData(_selectedPortName, ledDisplayInfo[i].SenderIndex, ledDisplayInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, LUT1, 1, null, null);
                _serverProxy.SendRequestWriteData(data);
                // Only this LUT2 request carries `complete`. The handler is attached after the
                // other two tables have been queued.
                data = TGProtocolParser.SetScanner_MGCoefData(_selectedPortName, ledDisplayInfo[i].SenderIndex, ledDisplayInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, LUT2, 2, null, complete);
                _serverProxy.SendRequestWriteData(data);
                // The wait happens only once, after every port's writes have been queued. The
                // requests are not paced per port.
                if (i == ledDisplayInfo.Count - 1)
                { if (!waitForMoudelInfo.WaitOne(2000, false)) { result = false; } }
            }
            // If the acknowledgement came in time, `result` is whatever the handler set. Otherwise
            // it is false.
            return result;
        }
        /// <summary>
        /// 下发MG参数RGB
        /// </summary>
        private bool UploadMGParms(byte[] data)
        {
            string info = string.Empty;
            bool result = true;
            List<ScreenPortAddrInfo> ledDisplayInfo;
            // The port list is taken from the selected screen, the same way as in the LUT upload.
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out ledDisplayInfo);
            // An empty port list sends nothing and returns false.
            if (ledDisplayInfo.Count < 1)
            { return false; }
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // Each port receives the same `data` array as one parameter write to the broadcast
            // scan-board address.
            for (int i = 0; i < ledDisplayInfo.Count; i++)
            {
                CompletePackageRequestEventHandler complete = null;
                // Only the last port's request gets the handler that sets `result` and signals the
                // event.
                if (i == ledDisplayInfo.Count - 1)
                { complete = delegate (object sender, CompletePackageRequestEventArgs e) { if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0) { result = false; SystemLogCtrl.Error(string.Format("ImagequalityEdit >> UploadLUTCoefs >> MG系数下发失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode)); } else { result = true; } waitForMoudelInfo.Set(); }; }
                PackageRequestWriteData data2 = TGProtocolParser.SetScanner_MGParmData(_selectedPortName, ledDisplayInfo[i].SenderIndex, ledDisplayInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data, null, complete);
                _serverProxy.SendRequestWriteData(data2);
                // This write waits up to 10000 ms, five times as long as the 2000 ms used for the
                // table upload and the enable flag.
                if (i == ledDisplayInfo.Count - 1)
                { if (!waitForMoudelInfo.WaitOne(10000, false)) { result = false; } }
            }
            // The result is true only when the last port acknowledged with success, an OK
            // communication result and ack code 0 within the timeout.
            return result;
        }
        /// <summary>
        /// 下发MG参数enable
        /// </summary>
        private bool UploadMGEnParms(byte data)
        {
            string info = string.Empty;
            bool result = true;
            List<ScreenPortAddrInfo> ledDisplayInfo;
            // The port list is read again here, so a change of `_curSelectScreenIndex` between
            // calls sends to a different screen.
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out ledDisplayInfo);
            if (ledDisplayInfo.Count < 1)
            { return false; }
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // The single enable byte is broadcast to the scan boards on every port. Only the last
            // port's reply is checked.
            for (int i = 0; i < ledDisplayInfo.Count; i++)
            {
                CompletePackageRequestEventHandler complete = null;
                if (i == ledDisplayInfo.Count - 1)
                { complete = delegate (object sender, CompletePackageRequestEventArgs e) { if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0) { result = false; SystemLogCtrl.Error(string.Format("ImagequalityEdit >> UploadMGEnParms >> MG开关系数下发失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode)); } else { result = true; } waitForMoudelInfo.Set(); }; }
                PackageRequestWriteData data2 = TGProtocolParser.SetScanner_MGEnParmData(_selectedPortName, ledDisplayInfo[i].SenderIndex, ledDisplayInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data, null, complete);
                _serverProxy.SendRequestWriteData(data2);
                // The 2000 ms timeout covers only the last port's reply, not the whole loop.
                if (i == ledDisplayInfo.Count - 1)
                { if (!waitForMoudelInfo.WaitOne(2000, false)) { result = false; } }
            }
            return result;
        }

        /// <summary>
        /// Reads table 0 from the first port of the selected screen into a 256-byte buffer.
        /// </summary>
        private bool GetloadLUT0Coefs(out byte[] data)
        {
            string info = string.Empty;
            bool result = true;
            // The output is sized before the empty-port check, so callers always get a 256-byte
            // array, even when false is returned.
            data = new byte[256];
            byte[] d = null;
            List<ScreenPortAddrInfo> ledDisplayInfo;
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out ledDisplayInfo);
            if (ledDisplayInfo.Count < 1)
            { return false; }

            // If no reply arrives within 2000 ms, result is set to false and data stays all zeros.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // Device address 0 and table index 0 are passed here, unlike the writers, which use
            // the broadcast address. The handler stores the reply only on full success.
            PackageRequestReadData requestStatusData = TGProtocolParser.ReadMGCoefData(_selectedPortName, ledDisplayInfo[0].SenderIndex, ledDisplayInfo[0].PortIndex, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", 0, null, delegate (object sender, CompletePackageRequestEventArgs e)
            {
                if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0)
                {
                    result = false;
                }
                else
                {
                    // `d` is written on the callback's thread and read after `WaitOne`. The event
                    // signal orders these two steps.
                    d = ((PackageRequestReadData)e.Request).Data;
                }
                waitForMoudelInfo.Set();
            });
            _serverProxy.SendRequestReadData(requestStatusData);

            if (!waitForMoudelInfo.WaitOne(2000, false))
            {
                result = false;
            }
            // If the call failed or timed out, `d` stays null and `data` keeps its zeros.
            if (d != null)
            {
                // The copy is clipped to the shorter length. A 300-byte reply fills all 256 bytes
                // and drops the last 44. A 100-byte reply fills bytes 0 to 99 and leaves 100 to
                // 255 at zero.
                Array.Copy(d, 0, data, 0, Math.Min(d.Length, data.Length));
            }
            return result;
        }

        /// <summary>
        /// Reads table 1 into a fixed 6144-byte buffer from the first port only, waiting up to
        /// 10000 ms. On timeout it returns false with zeros.
        /// </summary>
        private bool GetloadLUT1Coefs(out byte[] data)
        {
            string info = string.Empty;
            bool result = true;
            data = new byte[6144];

            byte[] d = null;
            List<ScreenPortAddrInfo> ledDisplayInfo;
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out ledDisplayInfo);
            if (ledDisplayInfo.Count < 1)
            { return false; }

            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // Table index 1 selects the second table. The request is otherwise identical to the
            // table 0 read.
            PackageRequestReadData requestStatusData = TGProtocolParser.ReadMGCoefData(_selectedPortName, ledDisplayInfo[0].SenderIndex, ledDisplayInfo[0].PortIndex, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", 1, null, delegate (object sender, CompletePackageRequestEventArgs e)
            {
                if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0)
                {
                    result = false;
                }
                else
                {
                    d = ((PackageRequestReadData)e.Request).Data;
                }
                waitForMoudelInfo.Set();
            });
            _serverProxy.SendRequestReadData(requestStatusData);

            if (!waitForMoudelInfo.WaitOne(10000, false))
            {
                result = false;
            }
            if (d != null)
            {
                // A 6144-byte reply fills the buffer exactly. A shorter reply leaves the tail at
                // zero.
                Array.Copy(d, 0, data, 0, Math.Min(d.Length, data.Length));
            }
            return result;
        }

        /// <summary>
        /// Reads table 2 from the first port into a 7680-byte buffer, waiting up to 10000 ms.
        /// </summary>
        private bool GetloadLUT2Coefs(out byte[] data)
        {
            string info = string.Empty;
            bool result = true;
            data = new byte[7680];

            byte[] d = null;
            List<ScreenPortAddrInfo> ledDisplayInfo;
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out ledDisplayInfo);
            if (ledDisplayInfo.Count < 1)
            { return false; }

            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // Table index 2 is passed here. The handler keeps the raw reply bytes only when all
            // three status checks pass.
            PackageRequestReadData requestStatusData = TGProtocolParser.ReadMGCoefData(_selectedPortName, ledDisplayInfo[0].SenderIndex, ledDisplayInfo[0].PortIndex, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", 2, null, delegate (object sender, CompletePackageRequestEventArgs e)
            {
                if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0)
                {
                    result = false;
                }
                else
                {
                    d = ((PackageRequestReadData)e.Request).Data;
                }
                waitForMoudelInfo.Set();
            });
            _serverProxy.SendRequestReadData(requestStatusData);

            // On timeout `result` becomes false, but a reply that has already been stored in `d`
            // is still copied out below.
            if (!waitForMoudelInfo.WaitOne(10000, false))
            {
                result = false;
            }
            if (d != null)
            {
                // For example, a 7680-byte reply is copied whole, and a 5000-byte reply leaves
                // bytes 5000 to 7679 at zero.
                Array.Copy(d, 0, data, 0, Math.Min(d.Length, data.Length));
            }
            return result;
        }
        /// <summary>
        /// 读取MG参数RGB
        /// </summary>
        private bool ReadMGParms(out byte data0, out byte data1)
        {
            string info = string.Empty;
            bool result = true;
            data0 = (byte)0;
            data1 = (byte)0;

            byte[] d = null;
            List<ScreenPortAddrInfo> ledDisplayInfo;
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out ledDisplayInfo);
            if (ledDisplayInfo.Count < 1)
            { return false; }

            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // The handler logs a failed read and keeps the reply only when pack, communication and
            // ack checks all pass.
            PackageRequestReadData requestStatusData = TGProtocolParser.ReadMGParmData(_selectedPortName, ledDisplayInfo[0].SenderIndex, ledDisplayInfo[0].PortIndex, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, delegate (object sender, CompletePackageRequestEventArgs e)
            {
                if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0)
                {
                    result = false;
                    SystemLogCtrl.Error(string.Format("ImagequalityEditFunction >> ReadAdjustMatrixAndEnable >> 读取颜色管理开关状态失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                }
                else
                {
                    d = ((PackageRequestReadData)e.Request).Data;
                }
                waitForMoudelInfo.Set();
            });
            _serverProxy.SendRequestReadData(requestStatusData);

            // A missed 2000 ms deadline sets false, but both outputs keep their zero defaults
            // unless a reply was stored first.
            if (!waitForMoudelInfo.WaitOne(2000, false))
            {
                result = false;
            }
            // A one-byte reply is ignored: both outputs stay 0, and `result` can still be true.
            if (d != null && d.Length > 1)
            {
                data0 = d[0];
                data1 = d[1];
            }

            return result;
        }
        /// <summary>
        /// 读取MG参数Enable
        /// </summary>
        private bool ReadMGParmsEn(out byte data)
        {
            // Returns only the first reply byte from the first port, or 0 and false when nothing
            // arrived within 2000 ms.
            string info = string.Empty;
            bool result = true;
            data = (byte)0;

            byte[] d = null;
            List<ScreenPortAddrInfo> ledDisplayInfo;
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out ledDisplayInfo);
            if (ledDisplayInfo.Count < 1)
            { return false; }

            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // Same read pattern as `ReadMGParms`, but it sends the enable-parameter read request.
            PackageRequestReadData requestStatusData = TGProtocolParser.ReadMGEnParmData(_selectedPortName, ledDisplayInfo[0].SenderIndex, ledDisplayInfo[0].PortIndex, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, delegate(object sender, CompletePackageRequestEventArgs e)
            {
                if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0)
                {
                    result = false;
                    SystemLogCtrl.Error(string.Format("ImagequalityEditFunction >> ReadAdjustMatrixAndEnable >> 读取颜色管理开关状态失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                }
                else
                {
                    d = ((PackageRequestReadData)e.Request).Data;
                }
                waitForMoudelInfo.Set();
            });
            _serverProxy.SendRequestReadData(requestStatusData);

            if (!waitForMoudelInfo.WaitOne(2000, false))
            {
                result = false;
            }
            // Any stored reply overwrites the zero default with its first byte. The remaining
            // bytes are discarded.
            if (d != null)
            {
                data = d[0];
            }

            return result;
        }
        #endregion

        #region 3.1显示控制设置
        /// <summary>
        /// Sends one mask write to every port of the selected screen. `isopen` selects the last
        /// byte of the payload.
        /// </summary>
        private bool SetMGModeStatueOpreation(bool isopen)
        {
            string info = string.Empty;
            bool result = true;
            // A null screen list returns false before any index is used.
            if (LEDDisplayInfoList == null)
            {
                return false;
            }
            List<ScreenPortAddrInfo> ledDisplayInfo;
            LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out ledDisplayInfo);
            // An empty port list shows a localized "screen list is null" message through
            // `UpdateRecv`, writes a debug line and returns false.
            if (ledDisplayInfo.Count < 1)
            {
                info = GetLanguageInfo("ScreenListisNull", "屏体列表为空");
                UpdateRecv(info);
                System.Diagnostics.Debug.WriteLine("获取屏体信息失败！");
                return false;
            }
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);

            // The six-byte payload is sent as is. Only index 5 depends on `isopen`: it stays 0x10
            // when opening and becomes 0x00 when closing.
            byte[] data = { 0xB5, 0x00, 0x00, 0x02, 0x0F, 0x10 };
            if (!isopen)
            {
                data[5] = 0x00;
            }
            // The same `data` array is passed for every port, so all boards on the screen receive
            // an identical payload.
            for (int i = 0; i < ledDisplayInfo.Count; i++)
            {
                CompletePackageRequestEventHandler complete = null;
                // As in the upload methods, only the last port's request reports back and releases
                // the wait.
                if (i == ledDisplayInfo.Count - 1)
                {
                    complete = delegate (object sender, CompletePackageRequestEventArgs e)
                    {
                        if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0)
                        {
                            result = false;
                            SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetMGStatue >> MG开关设置失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                        }
                        else
                        {
                            result = true;
                        }
                        waitForMoudelInfo.Set();
                    };
                }
                PackageRequestWriteData data2 = TGProtocolParser.SetMaskOpreation(_selectedPortName, ledDisplayInfo[i].SenderIndex, ledDisplayInfo[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", data, false, null, complete);
                _serverProxy.SendRequestWriteData(data2);

                if (i == ledDisplayInfo.Count - 1)
                {
                    // Up to 2000 ms is allowed for the last port's acknowledgement.
                    if (!waitForMoudelInfo.WaitOne(2000, false))
                    {
                        result = false;
                    }
                }
            }

            return result;
        }
        #endregion

        #region 4.1画质设置
        /// <summary>
        /// Sets the image-enable state on every sender of the given screen. It uses sender
        /// addresses, not port addresses, so there is one request per sender.
        /// </summary>
        private bool SetImageEn3Statue(ILEDDisplayInfo ledDisplay, byte data)
        {
            string info = string.Empty;
            bool result = true;
            List<ScreenSenderAddrInfo> ledDisplayInfo;
            ledDisplay.GetScreenSenderAddrInfo(out ledDisplayInfo);
            // A null or empty sender list returns false without sending.
            if (ledDisplayInfo == null || ledDisplayInfo.Count < 1)
            {
                return false;
            }
            result = true;
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);

            // For two senders, sender 0 gets a write with no callback, and sender 1 gets the write
            // carrying the handler, followed by the 2000 ms wait.
            for (int i = 0; i < ledDisplayInfo.Count; i++)
            {
                CompletePackageRequestEventHandler complete = null;
                if (i == ledDisplayInfo.Count - 1)
                {
                    complete = delegate (object sender, CompletePackageRequestEventArgs e)
                    {
                        if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0)
                        {
                            result = false;
                            SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetMGStatue >> MG开关设置失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                        }
                        else
                        {
                            result = true;
                        }
                        waitForMoudelInfo.Set();
                    };
                }

                // This sender-level write has no port index or scan-board address, unlike the
                // scanner writes above.
                PackageRequestWriteData data2 = TGProtocolParser.SetSender_ImageEnState(_selectedPortName, ledDisplayInfo[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data, null, complete);
                _serverProxy.SendRequestWriteData(data2);

                if (i == ledDisplayInfo.Count - 1)
                {
                    if (!waitForMoudelInfo.WaitOne(2000, false))
                    {
                        result = false;
                    }
                }
            }
            // The result is the last sender's acknowledgement, or false after a timeout.
            return result;
        }
        /// <summary>
        /// Same per-sender loop as `SetImageEn3Statue`, but it writes the EDE state byte.
        /// </summary>
        private bool SetEDEData(ILEDDisplayInfo ledDisplay, byte data)
        {
            string info = string.Empty;
            bool result = true;
            List<ScreenSenderAddrInfo> ledDisplayInfo;
            ledDisplay.GetScreenSenderAddrInfo(out ledDisplayInfo);
            // Both null and empty sender lists return false.
            if (ledDisplayInfo == null || ledDisplayInfo.Count < 1)
            {
                return false;
            }
            result = true;
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);

            for (int i = 0; i < ledDisplayInfo.Count; i++)
            {
                CompletePackageRequestEventHandler complete = null;
                if (i == ledDisplayInfo.Count - 1)
                {
                    complete = delegate (object sender, CompletePackageRequestEventArgs e)
                    {
                        if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.OK || e.Request.AckCode != 0)
                        {
                            result = false;
                            SystemLogCtrl.Error(string.Format("ImagequalityEdit >> SetMGStatue >> MG开关设置失败 Faild!!!!!e.Request.PackResult：{0}, e.Request.CommResult:{1}, e.Request.AckCode:{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                        }
                        else
                        {
                            result = true;
                        }
                        waitForMoudelInfo.Set();
                    };
                }

                // Every sender gets the same `data` byte. Only the last request, which carries the
                // completion handler, is checked.
                PackageRequestWriteData data2 = TGProtocolParser.SetSender_EDEState(_selectedPortName, ledDisplayInfo[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data, null, complete);
                _serverProxy.SendRequestWriteData(data2);

                if (i == ledDisplayInfo.Count - 1)
                {
                    if (!waitForMoudelInfo.WaitOne(2000, false))
                    {
                        result = false;
                    }
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Runs a fixed chain of settings on the current device state: sender and scan-board
        /// correction flags, super gray, colour matrix, brightness 255, correction type `layer`,
        /// image-quality state 4 and a two-byte hardware-screen value.
        /// </summary>
        private bool PreparePeekCollection(ILEDDisplayInfo ledDisplay)
        {
            // The calls run one after another on the calling thread. Their return values are not
            // read, so a failed step does not stop the steps after it.
            SetSenderConrection(ledDisplay, true);
            SetScanConrection(false);
            SetSuperGray3State(true, 0);
            SetColorAdjustMatrixAndEnableNew(true);
            SetBrightness((byte)255);
            SetCorrectType(CorrectTypeInfo.layer);

            SetImageQualityEn3State((byte)4);

            SetSenderHWScreen(ledDisplay, new byte[] { 0xa8, 0x01 });

            // The method returns true whatever the individual setters reported.
            return true;
        }
    }
}
