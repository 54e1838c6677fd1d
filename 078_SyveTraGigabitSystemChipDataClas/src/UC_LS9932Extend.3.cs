/*
 * Reads the chip IP value from the first linked scan board with a read-data request, and on a good
 * reply passes it to the SDK and refreshes the extended-property version data. The request's
 * position comes from the given port status list, and the callback always sets the shared auto
 * handle, so any waiter is released even when the read fails.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LS9932Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 获取9932IP
        /// </summary>
        private unsafe void GetLs9932IP(List<SenderPortStatus> senderPortStatusList)
        {
            Action action = () =>
            {
                ScanBoardPosition scanBoard = default(ScanBoardPosition);
                FindFirstLinkedPort(senderPortStatusList, out scanBoard);
                
                string portName = SelectedPortName;
                // Position fields are narrowed to the byte and ushort widths the request takes.
                byte senderIndex = (byte)scanBoard.SenderIndex;
                byte portIndex = (byte)scanBoard.PortIndex;
                ushort scanBdIndex = (ushort)scanBoard.ScanBdIndex;
                int timeout = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
                string packageName = "ReadLS99xxChipIP";
                CompletePackageRequestEventHandler callBack = (sender, obj) =>
                {
                    // Parsing runs only when packaging, communication and the ack code all report
                    // success.
                    if (obj.Request.PackResult == PackageResults.Successful &&
                        obj.Request.CommResult == CommResults.OK &&
                        obj.Request.AckCode == 0)
                    {
                        int ip = 0XCC;
                        if (Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseICNumber((PackageRequestReadData)obj.Request, out ip))
                        {
                            int vendor = 0;
                            // The unsafe method context is needed to pass vendor's address.
                            SDK.SetIPVersion(ip, &vendor);
                            this.extendProperty.Get16To16VersionListSelf();

                            this.extendProperty.Get16To16VersionSelf();

                        }
                    }
                    // Set on every reply path, including failures.
                    this.auto.Set();
                };
                var package = Equipment.Protocol.TGProtocol.TGProtocolParser.ReadICNumber(portName, senderIndex, portIndex, scanBdIndex, timeout, packageName, null, callBack);
                this.ServerProxy.SendRequestReadData(package);
            };

            // Runs at once; results arrive later through the callback.
            action.Invoke();
        }
    }
}
