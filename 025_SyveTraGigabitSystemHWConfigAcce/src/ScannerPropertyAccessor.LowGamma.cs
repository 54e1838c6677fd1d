/*
 * Sends a scan board's low-gray settings as two write requests that share the same port, sender,
 * port and board addresses, broadcast flag, timeout and callbacks. SetLowGrayPull carries the
 * low-gray close value, then SetSoftSpacePull carries the other three values as a byte array.
 */
using System;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Xml.Serialization;
using RSG;
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// 发送切灰信号
        /// </summary>
        private void SendLowGammaParams(bool isSmartMode, bool bBroadcast, Byte senderAddr, Byte portAddr, UInt16 scanBdAddr)
        {
            // Smart mode overwrites the stored fields in _scanBdProperty, so both packets and any
            // later reads of that property see 2, 2, 0, 0.
            if (isSmartMode)
            {
                _scanBdProperty.LowGrayXbitOpen = 2;
                _scanBdProperty.LowGrayXbitClose = 2;
                _scanBdProperty.LowPayXbitClose = 0;
                _scanBdProperty.LowPayXbitOpen = 0;
            }

            PackageRequestWrite subPackage = TGProtocolParser.SetLowGrayPull(
            this._selectedPortName,
            senderAddr,
            portAddr,
            scanBdAddr,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            "SetLowGrayPull",
            bBroadcast,
            _scanBdProperty.LowGrayXbitClose,
            BeginRequestDealing,
            OnWriteCompleteRequest);
            SendRequestWritePack(subPackage, 0);
            // The order is pay close, gray open, pay open; in smart mode this gives {0, 2, 0}.
            byte[] lowpaydata = new byte[] { _scanBdProperty.LowPayXbitClose, _scanBdProperty.LowGrayXbitOpen, _scanBdProperty.LowPayXbitOpen };
            subPackage = TGProtocolParser.SetSoftSpacePull(
                   this._selectedPortName,
                   senderAddr,
                   portAddr,
                   scanBdAddr,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetLowPayData",
                 bBroadcast, lowpaydata,
                 BeginRequestDealing,
                 OnWriteCompleteRequest);
            SendRequestWritePack(subPackage, 0);
        }

    }
}
