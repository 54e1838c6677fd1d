/*
 * Queues register writes for one scan board on the receiving card through threadSend. Each
 * ModelSend carries the selected port name, the board's sender, port and board indices, a register
 * address, the payload and a label. The first method packs a single decode byte from the eliminate
 * or shadow settings, chosen by the module's decode type. The second sends the chip's register
 * commands in list order, pausing between them. The third writes the kill, lock, self-test and
 * half-frequency mode registers, and only the self-test write's label depends on sendData.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using Equipment = Nova.Equipment;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessorNew : HWConfigAccessorBase
    {
        /// <summary>
        /// Only ADV7Bit, ADV7BitChange, ICN2012, SM16208 and MBI5124 queue a write, each to
        /// StartAutoLinearTableAddr; any other decode type sends nothing.
        /// </summary>
        private void GetDecodeParamPackageNew(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            byte[] decodeParamData = new byte[1] { 0 };
            if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.ADV7Bit
                || accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.ADV7BitChange
                || accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.ICN2012)
            {
                // Mode goes above bit 2 and potential in the low bits, e.g. mode 1, potential 3
                // gives (1<<2)|3 = 7; the two branches below replace this value.
                decodeParamData[0] = (byte)((accessParam.ScanBdProperty.EliminateMode << 2) | accessParam.ScanBdProperty.EliminatePotential);
                if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.ADV7BitChange)
                {
                    // For ADV7BitChange the byte is the eliminate mode alone, with no potential
                    // bits.
                    decodeParamData[0] = (byte)(accessParam.ScanBdProperty.EliminateMode);
                }
                else if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.ICN2012)
                {
                    // Mode 2 is written back as 0 into the caller's ScanBdProperty, so the change
                    // remains after this call.
                    if (accessParam.ScanBdProperty.EliminateMode == 2)
                    {
                        accessParam.ScanBdProperty.EliminateMode = 0;
                    }
                    // Here mode sits at bit 1 and potential at bit 2 and up, e.g. mode 1,
                    // potential 2 gives 2|8 = 10.
                    decodeParamData[0] = (byte)((accessParam.ScanBdProperty.EliminateMode << 1) | (accessParam.ScanBdProperty.EliminatePotential << 2));
                }

                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, Equipment.Protocol.TGProtocol.AddressMapping.StartAutoLinearTableAddr, new byte[1] { decodeParamData[0] }, "SetSatrtScan1", DeviceTypes.ReceiveCard, SendType.WriteData));
            }
            else if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM16208)
            {
                if (accessParam.ScanBdProperty.ShadowEliminationEnhancedEnable)
                {
                    // Clears the byte before adding the enhanced level.
                    decodeParamData[0] &= 0x00;
                    // Enhanced mode sends the level plus 8, e.g. level 3 becomes 11.
                    decodeParamData[0] |= (byte)(accessParam.ScanBdProperty.ShadowEliminationPotentialLevel + 8);
                }
                else
                {
                    // Without enhancement bit 4 is set and the level is ORed in, e.g. level 3
                    // becomes 0x13.
                    decodeParamData[0] |= 0x10;
                    decodeParamData[0] |= accessParam.ScanBdProperty.ShadowEliminationPotentialLevel;
                }
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, Equipment.Protocol.TGProtocol.AddressMapping.StartAutoLinearTableAddr, new byte[1] { decodeParamData[0] }, "SendScannerParamsDecodeData", DeviceTypes.ReceiveCard, SendType.WriteData));
            }
            else if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.MBI5124)
            {
                // Only the low five bits of StartScan2 are kept, e.g. 0x25 becomes 0x05.
                decodeParamData[0] = (byte)(decodeParamData[0] | (accessParam.ScanBdProperty.StartScan2 & 0x1F));
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, Equipment.Protocol.TGProtocol.AddressMapping.StartAutoLinearTableAddr, new byte[1] { decodeParamData[0] }, "SendScannerParamsDecodeData", DeviceTypes.ReceiveCard, SendType.WriteData));
            }
        }

        private void GetScanParamSendPackageListNew(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // Any null in this chain makes the method return without sending anything.
            if (accessParam != null && accessParam.ScanBdProperty != null && accessParam.ScanBdProperty.ChipPropey != null)
            {
                List<ScanParamRegisterSendCmd> cmdlist = new List<ScanParamRegisterSendCmd>();
                // Chips implementing ILSChipParamRegistor put their package list first; the
                // general list from the chip property is added after it.
                if (accessParam.ScanBdProperty.ChipPropey is SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ILSChipParamRegistor)
                {
                    cmdlist = (accessParam.ScanBdProperty.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ILSChipParamRegistor).GetScanParamPackageList();
                }
                List<ScanParamRegisterSendCmd> cmdlist2 = accessParam.ScanBdProperty.ChipPropey.GetScanParamSendPackageList();
                if (cmdlist2 != null && cmdlist2.Count > 0)
                {
                    foreach (var item in cmdlist2)
                    {
                        cmdlist.Add(item);
                    }
                }
                if (cmdlist != null && cmdlist.Count != 0)
                {
                    for (int count = 0; count < cmdlist.Count; count++)
                    {
                        // The 32-bit address is the high half shifted left 16 and ORed with the
                        // low half, e.g. high 0x0002, low 0x0010 gives 0x00020010.
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, ((uint)(cmdlist[count].Address.HightAddress) << 16) | cmdlist[count].Address.LowAddress, cmdlist[count].ScanParamDataBytes, "SendScannerDecodeParams", DeviceTypes.ReceiveCard, SendType.WriteData));
                        // Blocks the calling thread for this command's delay before the next
                        // command is queued.
                        System.Threading.Thread.Sleep(cmdlist[count].DelayTimeMilllSecond);
                    }
                }
            }

        }

        private void GetReadoutCommandPackageNew(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            byte[] killModeData = new byte[1];

            // Kill mode and lock mode are each written as a single zero byte.
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, Equipment.Protocol.TGProtocol.AddressMapping.KillModeAddr, killModeData, "SetKillMode", DeviceTypes.ReceiveCard, SendType.WriteData));

            byte[] lockModeData = new byte[1];

            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, Equipment.Protocol.TGProtocol.AddressMapping.LockModeAddr, lockModeData, "SetLockMode", DeviceTypes.ReceiveCard, SendType.WriteData));


            string name = "";
            // The label only marks the second self-test write: on the last send it reports
            // completion, smart or not.
            if (!sendData.IsLastSend)
            {
                name = "SetSelfTestMode";
            }
            else
            {
                name = accessParam.IsSmartMode ? "SmartComplete" : "SetSelfTestMode_Complete";
            }

            byte[] testModeData = new byte[1];
            // Self-test mode is written 0 first and then 1, always in that order, with only the
            // second write carrying the chosen label.
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, Equipment.Protocol.TGProtocol.AddressMapping.SelfTestModeAddr, testModeData, "SetSelfTestMode", DeviceTypes.ReceiveCard, SendType.WriteData));

            testModeData = new byte[1] { 1 };

            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, Equipment.Protocol.TGProtocol.AddressMapping.SelfTestModeAddr, testModeData, name, DeviceTypes.ReceiveCard, SendType.WriteData));

            byte[] halfFreqSetModeData = new byte[1];

            // Half-frequency mode is written as zero after the self-test writes.
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, Equipment.Protocol.TGProtocol.AddressMapping.HalfFreqSetModeAddr, halfFreqSetModeData, "SetHalfFreqSetMode", DeviceTypes.ReceiveCard, SendType.WriteData));
        }
    }
}
