/*
 * Sends and reads on/off settings for five display effects through a server proxy, with an integer
 * type choosing the effect. SetEffectSwitch writes the setting to every port, or for type 4 to
 * every sender, that the display info reports. It sends one request at a time, waits up to 2000 ms
 * for each reply and stops at the first failure or timeout. GetEffectSwitch sends one read request
 * to a single address, waits the same way and decodes the returned bytes into isOpen. Each request
 * carries a callback that records success in a captured local and signals an AutoResetEvent the
 * calling thread blocks on, so both methods return only after the reply or the timeout.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class EffectSwitchOpreation
    {

        /// <summary>
        /// Set once by the constructor; every request in both public methods is sent through it.
        /// </summary>
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy = null;

        public EffectSwitchOpreation(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }
        /// <summary>
        /// 发送功能开关设置
        /// </summary>
        /// <param name="type">功能开关类型 0-Gamma校正 1-色彩调校 2-开关信号  3-18BIT 4-ABL功能</param>
        /// <param name="isopen">开/关</param>
        /// <returns>true-成功 false-发送失败或者失败</returns>
        public bool SetEffectSwitch(int type, bool isopen, string selectedPortName, SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledInfo)
        {
            // The completion callbacks write this on whatever thread raises them, and the loop
            // reads it after each wait, so it holds the outcome of the latest reply.
            bool res = false;
            // Types 0 to 3 address each port of each sender, while type 4 addresses senders only,
            // so the two branches fetch different address lists from ledInfo.
            if (type != 4)
            {

                List<ScreenPortAddrInfo> posts;
                ledInfo.GetScreenPortAddrInfo(out posts);

                // With no ports, nothing is sent and the call reports failure.
                if (posts.Count < 1)
                {
                    return false;
                }

                // One event serves all iterations. Each reply sets it once and each WaitOne
                // consumes that signal, so only one request is outstanding at a time.
                System.Threading.AutoResetEvent waitEvent = new System.Threading.AutoResetEvent(false);
                for (int i = 0; i < posts.Count; i++)
                {
                    Nova.Message.Common.CompletePackageRequestEventHandler completePackAction = null;
                    // A new callback is built for each port, but all of them write the same res
                    // and set the same event. Success needs PackResult ok, CommResult Successful
                    // and AckCode 0, the same test VerificationRequest applies.
                    completePackAction = new Nova.Message.Common.CompletePackageRequestEventHandler((sender, e) =>
                    {
                        if (e.Request.PackResult == Nova.Message.Common.PackageResults.ok
                           && e.Request.CommResult == Nova.IO.Port.CommResults.Successful
                           && e.Request.AckCode == 0)
                        {
                            res = true;
                        }
                        else
                        {
                            res = false;
                        }
                        waitEvent.Set();
                    });
                    if (type == 0)
                    {
                        // Writes 0x03 to enable and 0x00 to disable; GetEffectSwitch type 0
                        // reports on only when the first byte read back is 0x03.
                        var package = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetGrayCoefficientEN(selectedPortName, posts[i].SenderIndex, posts[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", (byte)(isopen ? 0x03 : 0x00), false, null, completePackAction);

                        _serverProxy.SendRequestWriteData(
                            package
                            );
                    }
                    else if (type == 1)
                    {
                        // The enable flag is passed as a bool here; when read back, a first byte
                        // of 0x04 or 0x14 counts as on.
                        var package = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetColorAdjustMatrixAndEnableNew(selectedPortName, posts[i].SenderIndex, posts[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, isopen, null, completePackAction);

                        _serverProxy.SendRequestWriteData(
                            package
                            );
                    }
                    else if (type == 2)
                    {
                        // The last byte is 0xE0 when enabling; GetEffectSwitch type 2 masks the
                        // read byte to its high nibble and compares it with 0xE0.
                        byte[] data = new byte[6] { 0x7c, 0x01, 0x00, 0x02, 0x0F, 0xE0 };
                        if (!isopen)
                        {
                            // Disabling clears only the last byte and leaves the other five as
                            // they are.
                            data[5] = 0x00;
                        }
                        var package = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetMaskOpreation(selectedPortName, posts[i].SenderIndex, posts[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", data, false, null, completePackAction);
                        _serverProxy.SendRequestWriteData(
                            package
                            );
                    }
                    else if (type == 3)
                    {
                        // 0x65 enables and 0x64 disables; the type 3 read treats only 0x65 as on.
                        var package = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScannerxBitEnable(selectedPortName, posts[i].SenderIndex, posts[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (byte)(isopen ? 0x65 : 0x64), null, completePackAction);

                        _serverProxy.SendRequestWriteData(
                            package
                            );
                    }
                    else
                    {
                        // In this branch, any type other than 0 to 3 returns false on the first
                        // port before anything is sent.
                        return false;
                    }
                    // Waits up to 2000 ms per port. A timeout or a failed reply returns false at
                    // once, so ports later in the list never receive the request.
                    if (waitEvent.WaitOne(2000, false))
                    {
                        if (!res)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // Reaching this line means every port replied with success, so res is true here.
                return res;
            }
            else
            {
                // Same loop shape as the port branch, but with one request per sender address.
                List<ScreenSenderAddrInfo> posts;
                ledInfo.GetScreenSenderAddrInfo(out posts);

                if (posts.Count < 1)
                {
                    return false;
                }

                System.Threading.AutoResetEvent waitEvent = new System.Threading.AutoResetEvent(false);
                for (int i = 0; i < posts.Count; i++)
                {
                    Nova.Message.Common.CompletePackageRequestEventHandler completePackAction = null;
                    completePackAction = new Nova.Message.Common.CompletePackageRequestEventHandler((sender, e) =>
                    {
                        if (e.Request.PackResult == Nova.Message.Common.PackageResults.ok
                           && e.Request.CommResult == Nova.IO.Port.CommResults.Successful
                           && e.Request.AckCode == 0)
                        {
                            res = true;
                        }
                        else
                        {
                            res = false;
                        }
                        waitEvent.Set();
                    });
                    if (type == 4)
                    {
                        // Sends 0x65 to enable and 0x64 to disable, at sender level without a port
                        // or scanner address.
                        var package = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_ImageEnState(selectedPortName, posts[i].SenderIndex,
                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (byte)(isopen ? 0x65 : 0x64), null, completePackAction);
                        _serverProxy.SendRequestWriteData(
                            package
                            );
                    }
                    else
                    {
                        return false;
                    }
                    // Same per-request wait and early exit as in the port loop.
                    if ((waitEvent.WaitOne(2000, false)))
                    {
                        if (!res)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// 查询功能开关
        /// </summary>
        /// <param name="type">功能开关类型 0-Gamma校正 1-色彩调校 2-开关信号 3-18BIT 4-ABL功能开关 </param>
        /// <param name="isOpen">返回是否开启</param>
        /// <returns>true-成功 false-发送失败或者失败</returns>
        public bool GetEffectSwitch(int type, string selectedPortName, byte senderIndex, byte portIndex, byte scannerIndex, out bool isOpen)
        {
            // Both outputs start false, so any path that never gets a valid reply returns false
            // with isOpen false.
            isOpen = false;
            bool res = false;
            System.Threading.AutoResetEvent waitForMoudelInfo = new System.Threading.AutoResetEvent(false);
            // Filled only by a successful callback; while it stays null, the decoding step below
            // is skipped.
            byte[] data = null;
            if (type == 0)
            {
                var packageRequestWriteData =
                    Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.GetGrayCoefficientEN(selectedPortName, 0XFE, senderIndex, portIndex, scannerIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (sender, e) =>
                    {
                        if (VerificationRequest(e))
                        {
                            res = true;
                            // The reply payload is taken from the completed request object itself.
                            data = (e.Request as Nova.Message.Common.PackageRequestReadData).Data;
                        }
                        else
                        {
                            res = false;
                        }
                        waitForMoudelInfo.Set();
                    });


                // Each branch builds its own read request, but all of them share the res, data and
                // event captured above.
                _serverProxy.SendRequestReadData(packageRequestWriteData);
            }
            else if (type == 1)
            {
                var packageRequestWriteData =
                    Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadAdjustMatrixAndEnable(selectedPortName, senderIndex, portIndex, scannerIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (sender, e) =>
                    {
                        if (VerificationRequest(e))
                        {
                            res = true;
                            data = (e.Request as Nova.Message.Common.PackageRequestReadData).Data;
                        }
                        else
                        {
                            res = false;
                        }
                        waitForMoudelInfo.Set();
                    });


                _serverProxy.SendRequestReadData(packageRequestWriteData);
            }
            else if (type == 2)
            {
                var packageRequestWriteData =
                    Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadMGEnParmData(selectedPortName, senderIndex, portIndex, scannerIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (sender, e) =>
                    {
                        if (VerificationRequest(e))
                        {
                            res = true;
                            data = (e.Request as Nova.Message.Common.PackageRequestReadData).Data;
                        }
                        else
                        {
                            res = false;
                        }
                        waitForMoudelInfo.Set();
                    });
                _serverProxy.SendRequestReadData(packageRequestWriteData);
            }
            else if (type == 3)
            {
                var packageRequestWriteData =
                    Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadScanner18BitEnable(selectedPortName, senderIndex, portIndex, scannerIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (sender, e) =>
                    {
                        if (VerificationRequest(e))
                        {
                            res = true;
                            data = (e.Request as Nova.Message.Common.PackageRequestReadData).Data;
                        }
                        else
                        {
                            res = false;
                        }
                        waitForMoudelInfo.Set();
                    });


                _serverProxy.SendRequestReadData(packageRequestWriteData);
            }
            else if (type == 4)
            {
                var packageRequestWriteData =
                    Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSenderABLInfo(selectedPortName, senderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (sender, e) =>
                    {
                        if (VerificationRequest(e))
                        {
                            res = true;
                            data = (e.Request as Nova.Message.Common.PackageRequestReadData).Data;
                        }
                        else
                        {
                            res = false;
                        }
                        waitForMoudelInfo.Set();
                    });

                _serverProxy.SendRequestReadData(packageRequestWriteData);
            }
            // No request is sent for a type outside 0 to 4, so the wait runs the full 2000 ms and
            // the call returns false.
            if ((!waitForMoudelInfo.WaitOne(2000, false)))
            {
                res = false;
            }
            else
            {
                // The event is closed only after it was signalled; on a timeout it is left open.
                waitForMoudelInfo.Close();
            }
            // Decoding needs both a valid reply and a payload. A successful reply whose payload is
            // too short still returns true but leaves isOpen false.
            if (res && data != null)
            {
                switch (type)
                {
                    case 0:
                        if (data.Length > 0)
                        {

                            // Only the exact value 0x03 counts as on, which matches what
                            // SetEffectSwitch writes for type 0.
                            isOpen = data[0] == 0x03 ? true : false;

                        }
                        break;
                    case 1:
                        // Two first-byte values count as on: for example, 0x14 is on while 0x15 is
                        // off.
                        if (data.Length > 0 && ((data[0] == 0x04) || (data[0] == 0x14)))
                        {
                            isOpen = true;

                        }
                        else
                        {
                            isOpen = false;
                        }
                        break;
                    case 2:
                        if (data.Length > 0)
                        {
                            // The mask keeps only the high nibble. This also modifies the received
                            // buffer in place.
                            data[0] = (byte)(0xf0 & data[0]);
                            // For example, a read byte of 0xE7 masks to 0xE0 and is on, while 0x07
                            // masks to 0x00 and is off.
                            isOpen = data[0] == 0xe0 ? true : false;
                        }
                        break;
                    case 3:
                        if (data.Length > 0)
                        {
                            // 0x65 is on; 0x64 or any other value is off.
                            isOpen = data[0] == 0x65 ? true : false;
                        }
                        break;
                    case 4:
                        // Needs at least six bytes because the flag sits at index 5, where 0x00
                        // means on and any other value means off.
                        if (data.Length > 5)
                        {
                            isOpen = data[5] == 0x00 ? true : false;
                        }
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// 原功能开关验证失败时候有回传数据但是效应开关不用回传给使用者
        /// </summary>
        /// <param name="e"></param>
        /// <returns>true-表示接收数据有效</returns>
        private bool VerificationRequest(Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // A reply is valid only when packing succeeded, the port reported success and the
            // acknowledgement code is zero; if any one of these fails, the read counts as failed.
            if (e.Request.PackResult == Nova.Message.Common.PackageResults.ok
                && e.Request.CommResult == Nova.IO.Port.CommResults.Successful
                && e.Request.AckCode == 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
    }
}
