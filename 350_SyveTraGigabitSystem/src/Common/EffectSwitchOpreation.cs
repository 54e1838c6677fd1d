/*
 * Switches display effects on or off and reads their state back by sending protocol packets
 * through the server proxy and blocking until each reply's callback fires. SetEffectSwitch handles
 * types 0 to 3 once per port and type 4 once per sender. It sends one write at a time and waits up
 * to 2000 ms before sending the next, so the first failed or missing reply ends the call.
 * GetEffectSwitch sends a single read for one sender, port and scanner, waits the same way, then
 * decodes the returned bytes into an on/off flag whose encoding depends on the type. In both
 * methods the callbacks pass results back through captured locals and an AutoResetEvent.
 */
using SyveTra.Message.Client;
using Nova.Message.Common;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System;
using System.Threading;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.DataClass;


namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Stateless apart from the injected proxy, so one instance can serve calls for any display
    /// passed in.
    /// </summary>
    public class EffectSwitchOpreation
    {
        /// <summary>
        /// Every write and read packet built here is sent through this proxy, and the replies
        /// arrive in the callbacks that are attached to each packet.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        public EffectSwitchOpreation(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }
        /// <summary>
        /// 设置特效开关
        /// </summary>
        /// <param name="type">0=>Gamma,1=>色彩校正,2=>扫描,3=>254倍扫描,4=>系统增益</param>
        /// <returns></returns>
        public bool SetEffectSwitch(int type, bool isopen, string selectedPortName, ILEDDisplayInfo ledInfo)
        {

            // Set by the reply callbacks and returned at the end. Because any failure returns
            // early, reaching the end means every reply succeeded.
            bool res = false;

            // Types 0 to 3 are addressed per port and type 4 per sender. Any other type value also
            // enters this branch and returns false at the first loop step, or earlier if the table
            // is empty.
            if (type != 4)
            {
                List<ScreenPortAddrInfo> messTable = null;
                ledInfo.GetScreenPortAddrInfo(out messTable);
                // A display with no ports is reported as not switched, and no packet is sent.
                if (messTable.Count < 1)
                {
                    return false;
                }

                // One event serves the whole loop. AutoResetEvent resets itself when a wait is
                // released, so each WaitOne below pairs with the callback of the packet just sent.
                AutoResetEvent waitEvent = new AutoResetEvent(false);
                for (int i = 0; i < messTable.Count; i++)
                {
                    // A fresh callback per port records whether this reply succeeded and then
                    // releases the waiting loop.
                    CompletePackageRequestEventHandler callback = null;
                    callback = (sender, e) =>
                    {
                        // A reply counts as success only if packaging, communication and
                        // acknowledgement all report OK, which is the same test as
                        // VerificationRequest.
                        if (e.Request.PackResult != Nova.Message.Common.PackageResults.ok ||
                               e.Request.CommResult != Nova.IO.Port.CommResults.Success ||
                               e.Request.AckCode != Nova.Message.Common.AckCodes.OK)
                        {
                            res = false;
                        }
                        else
                        {
                            res = true;
                        }
                        waitEvent.Set();
                    };
                    if (type == 0)
                    {
                        // Sent to the scan-board broadcast address, so every scan board on this
                        // port is switched. On is written as 0x03 and off as 0x00, and
                        // GetEffectSwitch type 0 treats only 0x03 as on.
                        PackageRequestWriteData writeData = TGProtocolParser.SetGrayCoefficientEN(selectedPortName, messTable[i].SenderIndex, messTable[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                               isopen == true ? (byte)0x03 : (byte)0x0, false, null, callback);
                        _serverProxy.SendRequestWriteData(writeData);
                    }
                    else if (type == 1)
                    {
                        // The on/off state is passed as a bool here, and the protocol call builds
                        // the bytes.
                        PackageRequestWriteData writeData = TGProtocolParser.SetColorAdjustMatrixAndEnableNew(selectedPortName, messTable[i].SenderIndex, messTable[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                            false, isopen, null, callback);
                        _serverProxy.SendRequestWriteData(writeData);
                    }
                    else if (type == 2)
                    {
                        // Only the last byte depends on the switch: 0xE0 when on, cleared to 0x00
                        // when off. GetEffectSwitch type 2 tests the same three high bits.
                        byte[] _controlData = new byte[6] { 0x7C, 0x01, 0x00, 0x02, 0x0F, 0xE0 };
                        if (isopen == false)
                        {
                            _controlData[5] = 0x00;
                        }
                        PackageRequestWriteData writeData = TGProtocolParser.SetMaskOpreation(selectedPortName, messTable[i].SenderIndex, messTable[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                           _controlData, false, null, callback);
                        _serverProxy.SendRequestWriteData(writeData);
                    }
                    else if (type == 3)
                    {
                        // On is written as 0x65 and off as 0x64, matching the values that
                        // GetEffectSwitch type 3 compares against.
                        PackageRequestWriteData writeData = TGProtocolParser.SetScannerxBitEnable(selectedPortName, messTable[i].SenderIndex,
                            messTable[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                            false, isopen == true ? (byte)0x65 : (byte)0x64, null, callback);
                        _serverProxy.SendRequestWriteData(writeData);
                    }
                    else
                    {
                        // Reached only for a type value outside 0 to 4, which ends the call before
                        // any packet is sent.
                        return false;
                    }

                    // The loop waits at most 2000 ms per port. A timeout or a failed reply returns
                    // false at once, and ports already handled keep their new state.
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
            }
            else

            {
                // Type 4 is addressed per sender card instead of per port, so the sender table
                // drives this loop.
                List<ScreenSenderAddrInfo> messTable = null;
                ledInfo.GetScreenSenderAddrInfo(out messTable);
                if (messTable.Count < 1)
                {
                    return false;
                }

                AutoResetEvent waitEvent = new AutoResetEvent(false);
                for (int i = 0; i < messTable.Count; i++)
                {
                    CompletePackageRequestEventHandler callback = null;
                    callback = (sender, e) =>
                    {
                        if (e.Request.PackResult != Nova.Message.Common.PackageResults.ok ||
                               e.Request.CommResult != Nova.IO.Port.CommResults.Success ||
                               e.Request.AckCode != Nova.Message.Common.AckCodes.OK)
                        {
                            res = false;
                        }
                        else
                        {
                            res = true;
                        }
                        waitEvent.Set();
                    };

                    if (type == 4)
                    {
                        // The same 0x65/0x64 pair is written per sender. The read side for type 4
                        // decodes a different byte instead (data[5] equal to zero means on).
                        PackageRequestWriteData writeData = TGProtocolParser.SetSender_ImageEnState(selectedPortName, messTable[i].SenderIndex,    
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                                    false, isopen == true ? (byte)0x65 : (byte)0x64, null, callback);
                        _serverProxy.SendRequestWriteData(writeData);
                    }
                    else
                    {
                        return false;
                    }


                    // The same per-sender 2000 ms limit and early exit apply as in the port loop
                    // above.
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
            }

            // Only reached when every port or sender acknowledged, so this returns true.
            return res;
        }




        /// <summary>
        /// 获得特效开关
        /// </summary>
        ///<param name="type">0=>Gamma,1=>色彩校正,2=>扫描,3=>254倍扫描,4=>系统增益</param>
        ///<param name="isOpen">开关</param>
        /// <returns></returns>
        public bool GetEffectSwitch(int type, string selectedPortName,  byte senderIndex, byte portIndex, byte scannerIndex, out bool isOpen)
        {
            // Stays false unless a verified reply with enough bytes decodes as on.
            isOpen = false;
            bool res = false;
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            // Filled only by a callback whose reply passed VerificationRequest, and left null
            // otherwise.
            byte[] data = null;
            if (type == 0)
            {
                PackageRequestReadData readData = TGProtocolParser.GetGrayCoefficientEN(selectedPortName, (byte)254,
                   senderIndex, portIndex, (ushort)scannerIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                    null, (object sender, CompletePackageRequestEventArgs e) =>
                    {
                        if (VerificationRequest(e))
                        {
                            res = true;   
                            data = ((PackageRequestReadData)e.Request).Data;
                        }
                        else
                        {
                            res = false;
                        }
                        waitForMoudelInfo.Set();
                    });
                // Each branch sends exactly one read, and its callback stores the result and the
                // reply bytes before releasing the wait below.
                _serverProxy.SendRequestReadData(readData);
            }
            else if (type == 1)
            {
                PackageRequestReadData readData = TGProtocolParser.ReadAdjustMatrixAndEnable(selectedPortName, senderIndex,
                    portIndex, (ushort)scannerIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (object sender, CompletePackageRequestEventArgs e) =>
                    {
                        if (VerificationRequest(e))
                        {
                            res = true;
                            data = ((PackageRequestReadData)e.Request).Data;
                        }
                        else
                        {
                            res = false;
                        }
                        waitForMoudelInfo.Set();
                    });
                _serverProxy.SendRequestReadData(readData);
            }
            else if (type == 2)
            {
                PackageRequestReadData readData = TGProtocolParser.ReadMGEnParmData(selectedPortName, senderIndex,
                    portIndex, (ushort)scannerIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (object sender, CompletePackageRequestEventArgs e) =>
                    {
                        if (VerificationRequest(e))
                        {
                            res = true;
                            data = ((PackageRequestReadData)e.Request).Data;
                        }
                        else
                        {
                            res = false;
                        }
                        waitForMoudelInfo.Set();
                    });
                _serverProxy.SendRequestReadData(readData);
            }
            else if (type == 3)
            {
                PackageRequestReadData readData = TGProtocolParser.ReadScanner18BitEnable(selectedPortName,
                    senderIndex, portIndex, (ushort)scannerIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (object sender, CompletePackageRequestEventArgs e) =>
                    {
                        if (VerificationRequest(e))
                        {
                            res = true;
                            data = ((PackageRequestReadData)e.Request).Data;
                        }
                        else
                        {
                            res = false;
                        }
                        waitForMoudelInfo.Set();
                    });
                _serverProxy.SendRequestReadData(readData);
            }
            else if (type == 4)
            {
                PackageRequestReadData readData = TGProtocolParser.ReadSenderABLInfo(selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, (object sender, CompletePackageRequestEventArgs e) =>
                {
                    if (VerificationRequest(e))
                    {
                        res = true;
                        data = ((PackageRequestReadData)e.Request).Data;
                    }
                    else
                    {
                        res = false;
                    }
                    waitForMoudelInfo.Set();
                });
                _serverProxy.SendRequestReadData(readData);
            }


            // For a type outside 0 to 4 nothing is sent, so this wait runs the full 2000 ms and
            // the call returns false. The event is closed only after a signal, so a late
            // callback's Set never meets a closed handle.
            if (waitForMoudelInfo.WaitOne(2000, false) == false)
            {
                res = false;
            }
            else
            {
                waitForMoudelInfo.Close();
            }

            // A successful read that carries no data leaves isOpen false while still returning
            // true.
            if (res && data != null)
            {
                switch (type)
                {
                    case 0://gamma	data[0] = 0x03,data为控制开关图包长度为1.
                        if (data.Length > 0)
                        {
                            // Only the exact value 0x03 counts as on.
                            isOpen = data[0] == 0x03 ? true : false;
                        }
                        break;
                    case 1://色彩校正,	data[0] = 0x04/ 0x14, data为控制开关图包长度为1.
                        // Both 0x04 and 0x14 mean on. Any other first byte, such as 0x24, means
                        // off.
                        if (data.Length > 0
                            && (data[0] == 0x04 || data[0] == 0x14))
                        { isOpen = true; }
                        else { isOpen = false; }
                        break;
                    case 2://扫描,data为控制开关图包长度为1.
                        if (data.Length > 0)
                        {
                            // Only the three high bits are kept, and the result is written back
                            // into the reply buffer. For example, 0xE7 becomes 0xE0 (on), while
                            // 0x60 stays 0x60 (off).
                            data[0] = (byte)(0xE0 & data[0]);
                            isOpen = data[0] == 0xE0 ? true : false;
                        }
                        break;
                    case 3://254倍扫描,data[0]=0x65/0x64,data为控制开关图包长度为1.
                        if (data.Length > 0)
                        {
                            // Only 0x65 counts as on. 0x64 and any other value count as off.
                            isOpen = data[0] == 0x65 ? true : false;
                        }
                        break;
                    case 4://data[5]  0-》开，非0-》关
                        // The reply must hold at least six bytes. The sense is inverted here: zero
                        // at index 5 means on.
                        if (data.Length > 5)
                        {
                            isOpen = data[5] == 0 ? true : false;
                        }
                        break;
                    default:
                        break;
                }
            }

            // The result reports whether the read succeeded, not whether the effect is on. The
            // effect's state is returned in isOpen.
            return res;
        }

        /// <summary>
        /// 校验写图包后返回图包的合法性
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool VerificationRequest(CompletePackageRequestEventArgs e)
        {
            // Used by every read callback. A reply is valid only when all three status fields
            // report success.
            if (e.Request.PackResult != Nova.Message.Common.PackageResults.ok ||
                      e.Request.CommResult != Nova.IO.Port.CommResults.Success ||
                      e.Request.AckCode != Nova.Message.Common.AckCodes.OK)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


    }
}
