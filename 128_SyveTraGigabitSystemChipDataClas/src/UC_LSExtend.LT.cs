/*
 * Reads the IC number of a chip through the first linked sender port. On a successful reply it
 * fetches the full IC version and refreshes the version information held by the extend property.
 * TGProtocolParser builds the request, ServerProxy sends it, and a completion delegate handles the
 * reply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LSExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// 根据芯片的端口信息，获取芯片版本号和IC序列号
        /// </summary>
        /// <param name="senderPortStatusList"></param>
        public void ReadIcNumberAndChipVersionListen(List<SenderPortStatus> senderPortStatusList)
        {
            Action action = () =>
            {
                ScanBoardPosition position = new ScanBoardPosition();
                // The scan board position found here selects which sender, port and scan board the
                // request addresses.
                FindFirstLinkedPort(senderPortStatusList, out position);

                string portName = SelectedPortName;
                // These casts keep only the low bits, so a sender or port index above 255, or a
                // board index above 65535, would wrap.
                byte senderIndex = (byte)position.SenderIndex;
                byte portIndex = (byte)position.PortIndex;
                ushort scanBoardIndex = (ushort)position.ScanBdIndex;
                int timeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
                string reqTag = "ReadLS99xxChipIP";

                PackageRequestReadData readReq = TGProtocolParser.ReadICNumber(portName, senderIndex, portIndex, scanBoardIndex, timeOut,
                    reqTag,
                    null,
                    delegate(Object sender, CompletePackageRequestEventArgs obj)
                    {
                        // Replies are acted on only if packing succeeded, communication succeeded
                        // and the ack code is zero. Any other reply is dropped without notice.
                        if (obj.Request.PackResult == PackageResults.ok
                            && obj.Request.CommResult == CommResults.SUCCESS
                            && obj.Request.AckCode == 0
                            )
                        {
                            int socketId = 204;

                            bool ok = TGProtocolParser.ParseICNumber((PackageRequestReadData)obj.Request, out socketId);

                            if (ok)
                            {
                                int icVersion = 0;
                                unsafe { SDK.SetIPVersion(socketId, &icVersion); } //获取ic完整版本号
                                // The full version list is requested before the version of the
                                // specific IC.
                                this._extendProperty.Get16To16VersionListSelf();//获取版本信息列表 
                                this._extendProperty.Get16To16VersionSelf();//新风获取指定ic的
                            }
                        }
                    });
                if (!ServerProxy.SendRequestReadData(readReq))
                {
                }
            };
            // Runs on the calling thread and only sends the request. The reply is handled in the
            // completion delegate, not here.
            action.Invoke();
        }
    }
}
