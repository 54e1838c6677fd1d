/*
 * Queues every configuration write for one receiving card onto the threadSend task queue, in a
 * fixed order and addressed by the selected port name, sender, port and card address. The work
 * splits on ScanBoardDataType. GammaData only refreshes an irregular card's point table file.
 * Every other type sends mode bytes, refresh and data-group parameters, decode and driver-chip
 * tables, OE and gamma tables, chip registers and cabinet data, then finishes with the self-test
 * mode writes. Most payloads come from ScannerPropertyDataProcess, which reads and updates
 * _scanBdProperty through ref calls, so later steps see earlier changes. Global.PointTableMD5List
 * avoids resending unchanged point tables, and isLastOne decides where success is reported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using Nova.Message.Common;
using ScanBoardConfig;
using Nova.Equipment.Protocol.TGProtocol;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using Newtonsoft.Json;
using System.Globalization;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// Only enqueues writes and never waits for the card to answer, apart from the fixed
        /// delays. isSmartMode picks smart or non-smart payloads throughout. isLastOne marks the
        /// final card of a batch, so its last packet carries a completion tag.
        /// isSendSomeScanbdParam gates the cabinet block, and isIrregularity suppresses the
        /// irregular-cabinet configuration. bBroadcast is only passed on to the helper senders.
        /// </summary>
        private void SendParametersToScanBoardGroupNew(bool isSmartMode, bool bBroadcast, byte senderAddr,
                                                       byte portAddr, ushort scanBdAddr, bool isLastOne,
                                                       bool isSendSomeScanbdParam,
                                                       ScanBoardDataType scanBoardDataType, bool isIrregularity)
        {
            string strPara = string.Empty;
            // Cleared on every call, before any task is queued for this card.
            _bWriteFailed = false;
            // Everything from here to the module point-table send runs for every type except
            // GammaData. After it come the GammaData-only branch and then a second block that
            // again runs for every other type.
            if (scanBoardDataType != ScanBoardDataType.GammaData)
            {
                // In non-smart mode the card is first switched by writing 0x20 to the self-test
                // mode address, and a delay follows before more packets are queued. The same
                // address is written twice more at the end of this method with the computed mode
                // data.
                if (!isSmartMode)
                {
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, AddressMapping.SelfTestModeAddr, new byte[] { 0x20 },
                                  "SetSelfTestMode", DeviceTypes.Sender, SendType.WriteData, null, false));

                    CustomTransform.Delay(100, 10);
                }
                // Adjusts _scanBdProperty in place from _minOE and the mode. It runs before every
                // ScannerPropertyDataProcess getter below, so the auto-refresh, smart-mode and
                // data-group payloads are all built from the adjusted property.
                ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(_minOE, isSmartMode, ref _scanBdProperty);

                // Only a card whose property reports 22-bit support gets the enable byte 100
                // written to the 22-bit address; for any other card nothing is sent at this step.
                if (_scanBdProperty.Support22BitModel) //扫描板是否支持22比特
                {
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner22bitEnableAddr, new byte[] { 100 },
                                  "GetImageEngine22BitSendPackages", DeviceTypes.Sender, SendType.WriteData, null, false));
                }

                // This delay runs in both modes, after the optional 22-bit enable and before the
                // refresh payload is built.
                CustomTransform.Delay(50, 2);
                byte[] buffer = ScannerPropertyDataProcess.Instance.GetDataAutoData(isSmartMode, ref _scanBdProperty);
                // The refresh buffer is queued as returned, ahead of the smart-mode byte and the
                // data groups.
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.AutoRefreshRateAddr, buffer, "SetScanner_AutoRefreshRate",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));




                byte[] finalBuffer;
                // The smart-mode byte is computed once from the current property and sent as a
                // one-element array to the smart set-mode address.
                byte newData1 = ScannerPropertyDataProcess.Instance.GetSmartModeData(isSmartMode, ref _scanBdProperty);
                PatchDataWithoutUnLockCodes(out finalBuffer, AddressMapping.SmartSetModeOccupancy, newData1);
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.SmartSetModeAddr, new[] { newData1 }, "SetSmartSetMode"
                                  , DeviceTypes.Sender, SendType.WriteData, null, false));
                // This flag is written into _scanBdProperty before GetDataSendData is called, so
                // the group builder sees false in smart mode and true otherwise.
                if (isSmartMode)
                {
                    _scanBdProperty.IsEnableOtherRefreshNumParams = false; 
                }
                else
                {
                    // 发送非细节扫描模式下的参数
                    _scanBdProperty.IsEnableOtherRefreshNumParams = true;
                }

                // The list is read by position. Entries 0 to 5 are sent one by one below, and
                // anything from index 6 on goes through the loop. GetDataSendData must therefore
                // return at least six groups, or the indexing throws ArgumentOutOfRangeException.
                List<ScannerPropertyDataProcess.SendDataGroup> dataGroup = ScannerPropertyDataProcess.Instance.GetDataSendData(isSmartMode, ref _scanBdProperty);

                ScannerPropertyDataProcess.SendDataGroup buffer1 = dataGroup[0];
                // Each group carries its address as a high and a low part. Shifting AddrHigh left
                // by 16 bits and OR-ing AddrLow rebuilds the 32-bit target; for example, AddrHigh
                // 0x0200 and AddrLow 0x0100 give 0x02000100.
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  (uint)((buffer1.AddrHigh << 16) | buffer1.AddrLow), buffer1.Data, "SendScannerParams",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                ScannerPropertyDataProcess.SendDataGroup buffer2 = dataGroup[1];
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  (uint)((buffer2.AddrHigh << 16) | buffer2.AddrLow), buffer2.Data, "SendScannerParams1",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));


                ScannerPropertyDataProcess.SendDataGroup buffer3 = dataGroup[2];
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  (uint)((buffer3.AddrHigh << 16) | buffer3.AddrLow), buffer3.Data, "SendScannerParams2",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));


                ScannerPropertyDataProcess.SendDataGroup buffer4 = dataGroup[3];
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  (uint)((buffer4.AddrHigh << 16) | buffer4.AddrLow), buffer4.Data, "SendScannerParams3",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                ScannerPropertyDataProcess.SendDataGroup buffer5 = dataGroup[4];
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  (uint)((buffer5.AddrHigh << 16) | buffer5.AddrLow), buffer5.Data, "SendScannerParams4",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                ScannerPropertyDataProcess.SendDataGroup buffer6 = dataGroup[5];
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  (uint)((buffer6.AddrHigh << 16) | buffer6.AddrLow), buffer6.Data, "SendScannerParams6",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                if (dataGroup != null && dataGroup.Count >= 7)
                {
                    // Runs Count - 6 times and sends the remaining groups in list order. With 9
                    // groups, i goes from 0 to 2 and indexes 6, 7 and 8. All of them go out under
                    // the same function name.
                    for (int i = 0; i < dataGroup.Count - 6; i++)
                    {
                        ScannerPropertyDataProcess.SendDataGroup buffer7 = dataGroup[i + 6];
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          (uint)((buffer7.AddrHigh << 16) | buffer7.AddrLow), buffer7.Data, "SendScannerParams7",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                }

                // The module channel data is written on every non-gamma call, whatever the driver
                // chip.
                threadSend.EnqueueTask(
                new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                              AddressMapping.Module_RemoveChipChannelAddr, _scanBdProperty.StandardLedModuleProp.ChannelData
                    , "SetRemoveChipChannelData", DeviceTypes.Sender, SendType.WriteData, null, false));


                // A speed of 0 skips the SPI speed write entirely. The supported speeds map to
                // codes that are not in numeric order: 0.75 to 0x03, 1.5 to 0x02, 3 to 0x00 and 6
                // to 0x01. These are exact float comparisons. Any other nonzero value leaves the
                // byte at its default 0x00, the same code as 3, and it is still sent.
                if (_scanBdProperty.FlashPTopology.FlashWriteSpeed != 0)
                {
                    byte[] spiSpeedData = new byte[1];
                    if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75f)
                    {
                        spiSpeedData[0] = 0x03;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5f)
                    {
                        spiSpeedData[0] = 0x02;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 3f)
                    {
                        spiSpeedData[0] = 0x00;
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 6f)
                    {
                        spiSpeedData[0] = 0x01;
                    }
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, AddressMapping.ScannerSpiSpeedAdjustAddr, spiSpeedData, "SetScannerSpiSpeedAdjust",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }




                // The display mode byte is written to the literal address 0x02000168 rather than
                // to a named AddressMapping constant.
                byte[] displayModeData = new byte[1];
                displayModeData[0] = _scanBdProperty.DisplayMode;
                threadSend.EnqueueTask(
                new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                              0x02000168u, displayModeData, "SendScannerParamsDisplayMode",
                              DeviceTypes.Sender, SendType.WriteData, null, false));


                // The same one-byte array is reused as scratch for the decode byte. It is reset to
                // 0 so the bit ORs below start from a clear byte, and each send below wraps the
                // result in a new one-element array.
                displayModeData[0] = 0x00;
                {

                    // For the 4, 8 and 9-bit decode types, the byte first packs EliminateMode from
                    // bit 2 upward with EliminatePotential in the low bits; for example, mode 1
                    // and potential 1 give 0x05. The 9-bit and 8-bit cases then overwrite that
                    // value with their own layouts, so only the 4-bit type keeps it.
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_4bit ||
                        _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_8bit ||
                        _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_9bit)
                    {
                        displayModeData[0] = (byte)(_scanBdProperty.EliminateMode << 2 | _scanBdProperty.EliminatePotential);
                        if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_9bit)
                        {//消影方式不可调,该位设定为 FixOut.//模块无消影加强，不可调，但寄存器依然保留
                            // 9-bit sends the mode value alone, with no potential bits.
                            displayModeData[0] = (byte)(_scanBdProperty.EliminateMode);
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_8bit)
                        {
                            // For 8-bit, a mode of 2 is changed to 0 in _scanBdProperty itself, so
                            // the change persists after this call. The layout then puts the mode
                            // at bit 1 and the potential at bit 2; for example, mode 1 and
                            // potential 1 give 0x02 | 0x04 = 0x06.
                            if (_scanBdProperty.EliminateMode == 2)
                            {
                                _scanBdProperty.EliminateMode = 0;
                            }
                            displayModeData[0] = (byte)(_scanBdProperty.EliminateMode << 1 | _scanBdProperty.EliminatePotential << 2);
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.StartAutoLinearTableAddr, new[] { displayModeData[0] },
                                          "SetSatrtScan1", DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_10bit)//10bit前面特殊处理在发送
                    {
                        // For 10-bit, the enhanced flag picks the layout. When enabled, the byte
                        // is the potential level plus 8, so level 3 becomes 0x0B. When disabled,
                        // 0x10 is set and the level is ORed in, so level 3 becomes 0x13. The &= 0
                        // clears the byte once more before the enabled case.
                        if (_scanBdProperty.ShadowEliminationEnhancedEnable)
                        {//消影加强，地址spi+0x04move to spi+0x11


                            displayModeData[0] &= 0;
                            displayModeData[0] = (byte)(displayModeData[0] | (_scanBdProperty.ShadowEliminationPotentialLevel + 8));//消影电位
                        }
                        else
                        {//消影加强，地址spi+0x04
                            displayModeData[0] = (byte)(displayModeData[0] | 0x10);//消影加强控制
                            displayModeData[0] = (byte)(displayModeData[0] | _scanBdProperty.ShadowEliminationPotentialLevel);//消影电位
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.StartAutoLinearTableAddr, new[] { displayModeData[0] },
                                          "SendScannerParamsDecodeData", DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_11bit)
                    {
                        // 11-bit sends only the low five bits of StartScan2; for example, 0x25
                        // becomes 0x05. A decode type not listed in this chain sends nothing to
                        // this address.
                        displayModeData[0] = (byte)(displayModeData[0] | (_scanBdProperty.StartScan2 & 0x1F));

                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.StartAutoLinearTableAddr, new[] { displayModeData[0] },
                                          "SendScannerParamsDecodeData", DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                }

                // In smart mode, the scale information area is written with a buffer patched from
                // a zero value.
                if (isSmartMode)
                {
                    byte[] cData;
                    PatchDataWithoutUnLockCodes(out cData, AddressMapping.ScaleInfoOccupancy, 0);
                    threadSend.EnqueueTask(
                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                      AddressMapping.ScaleInfoAddr, cData, "SetScanner_MutiChipRamA", DeviceTypes.Sender,
                                      SendType.WriteData, null, false));
                }


                #region
                // LS9960 writes its PM, first DM and second DM arrays to three addresses. Each
                // address is rebuilt from its own upper and lower 16 bits, which gives back the
                // same value for any address that fits in 32 bits. For example, 0x00120034 splits
                // into 0x0012 and 0x0034 and joins again unchanged.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    int len = 0;
                    if (_ls9960Data.PmData == null)
                    {
                        len = 0;
                    }
                    else
                    {
                        len = _ls9960Data.PmData.Length;
                    }
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  ((uint)((ushort)((AddressMapping.Scanner_DmPMAAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmPMAAddr), _ls9960Data.PmData, "SetScanner_DMPM",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                    if (_ls9960Data.DmFirstData == null)
                    {
                        len = 0;
                    }
                    else
                    {
                        len = _ls9960Data.DmFirstData.Length;
                    }
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  ((uint)((ushort)((AddressMapping.Scanner_DmFirstAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmFirstAddr), _ls9960Data.DmFirstData, "SetScanner_DMFirst",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                    if (_ls9960Data.DmSecondData == null)
                    {
                        len = 0;
                    }
                    else
                    {
                        len = _ls9960Data.DmSecondData.Length;
                    }
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  ((uint)((ushort)((AddressMapping.Scanner_DmSecondAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmSecondAddr), _ls9960Data.DmSecondData, "SetScanner_DMSecond",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    // LS9929, LS9935, LS9930 and LS9926 first copy their PM and first DM arrays
                    // into _ls9918Data, which the shared code after this chain reads. Those fields
                    // therefore keep this chip's arrays after the call returns. Each chip's second
                    // DM array goes to the third-A address, and its third array goes to the first
                    // DM address.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        _ls9918Data.PmData = _ls9929Data.PmData;
                        _ls9918Data.DmFirstData = _ls9929Data.DmFirstData;
                        int len = 0;
                        if (_ls9929Data.DmSecondData == null)
                        {
                            len = 0;
                        }
                        else
                        {
                            len = _ls9929Data.DmSecondData.Length;
                        }
                        // The second DM address is not written in this branch; it receives the PM
                        // array later, in the shared code below.
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmThirdAAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmThirdAAddr), _ls9929Data.DmSecondData, "SetScanner_DMPM",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                        
                        int len1 = 0;
                        if (_ls9929Data.DmThridData == null)
                        {
                            len1 = 0;
                        }
                        else
                        {
                            len1 = _ls9929Data.DmThridData.Length;
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmFirstAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmFirstAddr), _ls9929Data.DmThridData, "SetScanner_DMFirst",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        _ls9918Data.PmData = _ls9935Data.PmData;
                        _ls9918Data.DmFirstData = _ls9935Data.DmFirstData;
                        int len = 0;
                        if (_ls9935Data.DmSecondData == null)
                        {
                            len = 0;
                        }
                        else
                        {
                            len = _ls9935Data.DmSecondData.Length;
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmThirdAAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmThirdAAddr), _ls9935Data.DmSecondData, "SetScanner_DMPM",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));

                        int len1 = 0;
                        if (_ls9935Data.DmThridData == null)
                        {
                            len1 = 0;
                        }
                        else
                        {
                            len1 = _ls9935Data.DmThridData.Length;
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmFirstAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmFirstAddr), _ls9935Data.DmThridData, "SetScanner_DMPM",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        _ls9918Data.PmData = _ls9930Data.PmData;
                        _ls9918Data.DmFirstData = _ls9930Data.DmFirstData;
                        int len = 0;
                        if (_ls9930Data.DmSecondData == null)
                        {
                            len = 0;
                        }
                        else
                        {
                            len = _ls9930Data.DmSecondData.Length;
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmThirdAAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmThirdAAddr), _ls9930Data.DmSecondData, "SetScanner_DMPM",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));

                        int len1 = 0;
                        if (_ls9930Data.DmThridData == null)
                        {
                            len1 = 0;
                        }
                        else
                        {
                            len1 = _ls9930Data.DmThridData.Length;
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmFirstAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmFirstAddr), _ls9930Data.DmThridData, "SetScanner_DMFirst",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                    {
                        _ls9918Data.PmData = _ls9926Data.PmData;
                        _ls9918Data.DmFirstData = _ls9926Data.DmFirstData;
                        int len = 0;
                        if (_ls9926Data.DmSecondData == null)
                        {
                            len = 0;
                        }
                        else
                        {
                            len = _ls9926Data.DmSecondData.Length;
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmThirdAAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmThirdAAddr), _ls9926Data.DmSecondData, "SetScanner_DMPM",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));

                        int len1 = 0;
                        if (_ls9926Data.DmThridData == null)
                        {
                            len1 = 0;
                        }
                        else
                        {
                            len1 = _ls9926Data.DmThridData.Length;
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmFirstAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmFirstAddr), _ls9926Data.DmThridData, "SetScanner_DMFirst",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }

                    // Reads _ls9918Data.PmData.Length directly, so PmData must be non-null for all
                    // five of these chips. lsTemp holds the first half of it by integer division;
                    // for example, a 257-byte table gives 128 bytes.
                    int lsLen = _ls9918Data.PmData.Length;
                    byte[] lsTemp = new byte[lsLen / 2];
                    for (int lsIndex = 0; lsIndex < (lsLen / 2); lsIndex++)
                    {
                        lsTemp[lsIndex] = _ls9918Data.PmData[lsIndex];
                    }
                    // Only LS9918 itself sends the half-length copy. The other four chips send the
                    // full PM array, copied in above, to the second DM address.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 ||
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        int len = 0;
                        if (_ls9918Data.PmData == null)
                        {
                            len = 0;
                        }
                        else
                        {
                            len = _ls9918Data.PmData.Length;
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmSecondAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmSecondAddr), _ls9918Data.PmData, "SetScanner_DMSecond",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                    else
                    {
                        int len = 0;
                        if (lsTemp == null)
                        {
                            len = 0;
                        }
                        else
                        {
                            len = lsTemp.Length;
                        }
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          ((uint)((ushort)((AddressMapping.Scanner_DmSecondAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmSecondAddr), lsTemp, "SetScanner_DMSecond",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }

                    int lsDmFirstLen = 0;
                    if (_ls9918Data.DmFirstData == null)
                    {
                        lsDmFirstLen = 0;
                    }
                    else
                    {
                        lsDmFirstLen = _ls9918Data.DmFirstData.Length;
                    }
                    // The first DM array of _ls9918Data goes to the WSP address. For the other
                    // four chips, this is the array copied in at the start of this branch.
                    threadSend.EnqueueTask(
                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                      ((uint)((ushort)((AddressMapping.Scanner_DmWSPAAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmWSPAAddr), _ls9918Data.DmFirstData, "SetScanner_DMWSP",
                                      DeviceTypes.Sender, SendType.WriteData, null, false));
                }

                // The GW6808 block reads ScanBoardProp rather than _scanBdProperty. The as cast
                // yields null when ChipPropey is a different type, and the ConfigArray read would
                // then throw, so the chip type and the extension property must agree. A null or
                // empty config array sends nothing.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                {
                    byte[] gw6808Data = null;
                    gw6808Data = (ScanBoardProp.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigArray;
                    if (gw6808Data != null && gw6808Data.Length > 0)
                    {
                        int len = 0;
                        if (gw6808Data == null)
                        {
                            len = 0;
                        }
                        else
                        {
                            len = gw6808Data.Length;
                        }
                        // The config array is written to the RAM B address, which the RAM table
                        // writes further down also target.
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                            ((uint)((ushort)((AddressMapping.Scanner_MutiChipRamBAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_MutiChipRamBAddr), gw6808Data, "SetScanner_MutiChipRamB",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                }
                #endregion

                #region
                // For MY9866 chips the IC count is the number of six-unit groups, rounded up,
                // times 3. For example, 13 shift units give 13 / 6 = 2, plus 1 for the remainder,
                // so 3 groups and an ICNumber of 9. The byte cast wraps results above 255. The
                // value is stored back on ScanBoardProp and then patched into a buffer sized by
                // the delay-time occupancy.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866)
                {

                    ScanBoardProp.ICNumber = (byte)((ScanBoardProp.ShiftUnitNum / 6 + ((ScanBoardProp.ShiftUnitNum % 6) == 0 ? 0 : 1)) * 3);

                    byte[] finalBuffera;
                    PatchDataWithoutUnLockCodes(out finalBuffera, AddressMapping.DelayTimeOccupancy, ScanBoardProp.ICNumber);

                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  (((uint)(ushort)(AddressMapping.DelayTimeAddr >> 16)) << 16) | (ushort)(AddressMapping.Scanner_MutiChipRamBAddr), finalBuffera, "SetScanner_MutiChipRamB",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                #endregion

                string ramFileName = ConstValue.CHIP_RAMTABLE_FILENAME;
                if (ScanBoardProp.IsOpenClearBlankLine)
                {
                    ramFileName = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
                }
                // When GetRamData returns a list, it must hold at least four buffers; entries 0 to
                // 3 go to the RAM A, B, C and D addresses in that order. A null list skips all
                // four writes.
                List<byte[]> ramData = ScannerPropertyDataProcess.Instance.GetRamData(ref _scanBdProperty);

                if (ramData != null)
                {
                    byte[] buffertta = ramData[0];
                    threadSend.EnqueueTask(
                   new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                 AddressMapping.Scanner_MutiChipRamAAddr, buffertta, "SetScanner_MutiChipRamA", DeviceTypes.Sender,
                                 SendType.WriteData, null, false));

                    byte[] buffer2tta = ramData[1];
                    int lsDmFirstLen = 0;
                    if (buffer2tta == null)
                    {
                        lsDmFirstLen = 0;
                    }
                    else
                    {
                        lsDmFirstLen = buffer2tta.Length;
                    }
                    threadSend.EnqueueTask(
                   new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                 AddressMapping.Scanner_MutiChipRamBAddr, buffer2tta, "SetScanner_MutiChipRamB", DeviceTypes.Sender,
                                 SendType.WriteData, null, false));

                    byte[] buffer3tta = ramData[2];
                    int lsDmFirstLen1 = 0;
                    if (buffer3tta == null)
                    {
                        lsDmFirstLen1 = 0;
                    }
                    else
                    {
                        lsDmFirstLen1 = buffer3tta.Length;
                    }
                    threadSend.EnqueueTask(
                   new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                 AddressMapping.Scanner_MutiChipRamCAddr, buffer3tta, "SetScanner_MutiChipRamC", DeviceTypes.Sender,
                                 SendType.WriteData, null, false));

                    byte[] buffer4tta = ramData[3];
                    int lsDmFirstLen2 = 0;
                    if (buffer4tta == null)
                    {
                        lsDmFirstLen2 = 0;
                    }
                    else
                    {
                        lsDmFirstLen2 = buffer4tta.Length;
                    }
                    threadSend.EnqueueTask(
                   new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                 AddressMapping.Scanner_MutiChipRamDAddr, buffer4tta, "SetScanner_MutiChipRamD", DeviceTypes.Sender,
                                 SendType.WriteData, null, false));
                }


                #region//ICN2038S按通道配置BLANK伏安值
                // Both blank optimization addresses receive the same value in the first byte of a
                // buffer sized by the occupancy constant, with the rest left zero. The value is
                // the level times four, so level 3 gives 12; the byte cast wraps, so level 64
                // gives 0. ICN2038S and SM16237 use the 2038S addresses, and the five chips in the
                // next branch use the 9868A addresses.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
                {
                    byte[] data = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
                    data[0] = (byte)(_scanBdProperty.BlankOptimizationLevel * 4);
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    ((uint)((ushort)((AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1), data, "Set2038SBlankOptimizationLevel1",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                    byte[] data1 = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
                    data1[0] = (byte)(_scanBdProperty.BlankOptimizationLevel * 4);
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    ((uint)((ushort)((AddressMapping.Scanner_2038SBlankOptimizationLevelAddr2) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_2038SBlankOptimizationLevelAddr2), data1, "Set2038SBlankOptimizationLevel2",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
                {
                    byte[] data2 = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
                    data2[0] = (byte)(_scanBdProperty.BlankOptimizationLevel * 4);
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    ((uint)((ushort)((AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1), data2, "Set9868ABlankOptimizationLevel1",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                    byte[] data3 = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
                    data3[0] = (byte)(_scanBdProperty.BlankOptimizationLevel * 4);
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                    ((uint)((ushort)((AddressMapping.Scanner_9868ABlankOptimizationLevelAddr2) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_9868ABlankOptimizationLevelAddr2), data3, "Set9868ABlankOptimizationLevel2",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                #endregion


                #region 扫描板的延时数据
                // MBI5125 and MBI5125A read OEPlusWidth from a Chip5125RGBVExtendPropey, so
                // ChipPropey must be that type. The width is patched into a delay-time buffer and
                // written to DelayTimeAddr.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125 ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A)
                {
                    int lsDelay = (ScanBoardProp.ChipPropey as Chip5125RGBVExtendPropey).OEPlusWidth;
                    byte[] finalBuffera;
                    PatchDataWithoutUnLockCodes(out finalBuffera, AddressMapping.DelayTimeOccupancy, lsDelay);

                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  (((uint)(ushort)(AddressMapping.DelayTimeAddr >> 16)) << 16) | (ushort)AddressMapping.DelayTimeAddr, finalBuffera, "Set2038SDelayTime",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }

                #endregion

                // The scan sequence is sent only when NewScanABCDCode is set and the converter
                // returns bytes.
                if (_scanBdProperty.StandardLedModuleProp.NewScanABCDCode != null)
                {
                    byte[] scanABCDData = CommonCaculator.NewScanABCDCodeToBytes(_scanBdProperty.StandardLedModuleProp);
                    if (scanABCDData != null)
                    {
                        threadSend.EnqueueTask(
                             new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                             AddressMapping.Module_ScanSequenceInfoAddr, scanABCDData, "SetModuleScanSequenceInfo",
                                           DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                }

                // Must run before the next enqueue, because the task below passes
                // StandardLedModuleProp.PointTableData straight from the property.
                ScannerPropertyDataProcess.Instance.GetPointTableData1(ref _scanBdProperty);//实例化pointtabledata

                // Queued as a file write: the module run-line file path travels together with the
                // point table data.
                threadSend.EnqueueTask(
                  new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        AddressMapping.ModuleRunLineTableAddr, _scanBdProperty.StandardLedModuleProp.PointTableData
                      , "SetModuleRunLineTable", DeviceTypes.Sender, SendType.WriteFile, ConstValue.TEMP_MODULE_RUNLINE_FILE, false));
            }

            // The gamma-only path sends nothing but the irregular scanner run-line file. For the
            // last card, success is reported directly whenever no file is queued: for a regular
            // card, a missing file or an unchanged MD5.
            if (scanBoardDataType == ScanBoardDataType.GammaData)
            {

                // A regular card skips all of the file logic on this path.
                if (_scanBdProperty.IsIrRegular)
                {
                    // 扫描板点表
                    if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                    {
                        // This key puts the port name last, while the RefreshData path below puts
                        // it first. The two paths therefore keep separate MD5 entries for the
                        // same card.
                        String scannerId = string.Format("{0}-{1}-{2}@{3}", senderAddr, portAddr, scanBdAddr, _selectedPortName);
                        // The table is hashed and compared with the hash stored under this key. A
                        // first call finds no entry, md5Def stays null, and the file is sent. The
                        // stored hash is updated before the task is queued, so a later call with
                        // identical table data skips the resend.
                        string md5 = Global.GetMD5Hash(_scanBdProperty.PointTableData);
                        string md5Def = null;
                        if (Global.PointTableMD5List.ContainsKey(scannerId))
                        {
                            md5Def = Global.PointTableMD5List[scannerId];
                        }
                        if (md5 != md5Def)
                        {
                            if (Global.PointTableMD5List.ContainsKey(scannerId))
                            {
                                Global.PointTableMD5List[scannerId] = md5;
                            }
                            else
                            {
                                Global.PointTableMD5List.Add(scannerId, md5);
                            }
                            // Only the last card gets a function name and a true final argument;
                            // every other card sends with an empty name and false. When the file
                            // is queued, this path makes no direct success call.
                            string funcName = string.Empty;
                            bool func = false;
                            if (isLastOne)
                            {
                                funcName = "SetScanBoardRunLineTableNew";
                                func = true;
                            }
                            // The file at TEMP_SCANNER_RUNLINE_FILE is sent to the newer run-line
                            // address, with no data array.
                            threadSend.EnqueueTask(
                                new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                              AddressMapping.ScanBoardRunLineTableAddrNew, null,
                                              funcName,
                                              DeviceTypes.Sender, SendType.WriteFile, ConstValue.TEMP_SCANNER_RUNLINE_FILE, func));
                        }
                        else if (isLastOne)
                        {
                            InvokeCallBack(WriteConfigRes.Succeed);
                        }
                    }
                    else if (isLastOne)
                    {
                        InvokeCallBack(WriteConfigRes.Succeed);
                    }
                }
                else if (isLastOne)
                {
                    InvokeCallBack(WriteConfigRes.Succeed);
                }
            }

            // This is the second half of the non-gamma path. It begins with the irregular scanner
            // run-line table, which is sent only for RefreshData and only when its MD5 has
            // changed.
            if (scanBoardDataType != ScanBoardDataType.GammaData)
            {
                #region 点表下发发送地址400000点表文件，401000点表文件发送方式改变
                if (_scanBdProperty.IsIrRegular && scanBoardDataType == ScanBoardDataType.RefreshData)                   //扫描板是否异型
                {
                    if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                    {
                        // A null or empty point table is neither hashed nor sent on this path.
                        if ((_scanBdProperty.PointTableData != null) && (_scanBdProperty.PointTableData.Length > 0))
                        {
                            String scannerId = string.Format("{0}-{1}-{2}-{3}", _selectedPortName, senderAddr, portAddr, scanBdAddr);
                            string md5 = Global.GetMD5Hash(_scanBdProperty.PointTableData);
                            string md5Def = null;
                            if (Global.PointTableMD5List.ContainsKey(scannerId))
                            {
                                md5Def = Global.PointTableMD5List[scannerId];
                            }
                            if (md5 != md5Def)
                            {
                                if (Global.PointTableMD5List.ContainsKey(scannerId))
                                {
                                    Global.PointTableMD5List[scannerId] = md5;
                                }
                                else
                                {
                                    Global.PointTableMD5List.Add(scannerId, md5);
                                }
                                // Written to the older run-line address with a fixed function name
                                // and false, so this send never carries the completion flag.
                                threadSend.EnqueueTask(
                                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                  AddressMapping.ScanBoardRunLineTableAddr, null,
                                                  "SetScanBoardRunLineTable",
                                                  DeviceTypes.Sender, SendType.WriteFile, ConstValue.TEMP_SCANNER_RUNLINE_FILE, false));
                            }
                        }
                    }
                }
                #endregion
                // 异形物理数据组个数
                if (_scanBdProperty.IsIrRegular)
                {
                    // For these two irregular modes, the group count is PhysicalDataGroupNum and
                    // the group list is the identity mapping 0 to n-1; for example, 4 groups send
                    // 0, 1, 2, 3. The count and the entries are cast to byte, so values over 255
                    // wrap.
                    if (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.None_1PhyData4Grp ||
                        _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Got_4PhyData4Grp)
                    {
                        SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.PhysicalDataGroupNum);


                        byte[] lsData = new byte[_scanBdProperty.PhysicalDataGroupNum];
                        for (int ii = 0; ii < _scanBdProperty.PhysicalDataGroupNum; ii++)
                        {
                            lsData[ii] = (byte)ii;
                        }
                        threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, AddressMapping.IrRegular_RealPhysicalGroupsAddr,
                                                           lsData,
                                                           "SetIrregularCabinetRealGroup",
                                                           DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                    else
                    {
                        // Other irregular modes send RealPhysicalGroupNum. The group list comes
                        // from GetRealPhysicalGroup and is used only when that call returns true
                        // and the list is not empty.
                        SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.RealPhysicalGroupNum);

                        List<byte> groupData = null;
                        if (GetRealPhysicalGroup(out groupData, ref _scanBdProperty))
                        {
                            byte[] lsData = groupData.ToArray();
                            if (lsData.Length != 0)
                            {
                                threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, AddressMapping.IrRegular_RealPhysicalGroupsAddr,
                                                                   lsData,
                                                                   "SetIrregularCabinetRealGroup",
                                                                   DeviceTypes.Sender, SendType.WriteData, null, false));
                            }
                        }
                    }
                }
                else
                {
                    // A regular card sends only the physical group count, with no group list.
                    SendRealPhysicalNum(bBroadcast, senderAddr, portAddr, scanBdAddr, (byte)_scanBdProperty.PhysicalDataGroupNum);
                }

                if (_scanBdProperty.IsIrRegular)// 发送异型物理数据组连接信息
                {
                    byte[] transferBuffer = null;
                    // The output info is computed from a clone of the property rather than from
                    // _scanBdProperty itself. A null result sends nothing.
                    transferBuffer = CommonCaculator.GetIrCabinetGroupDataOutputOnfo((ScanBoardProperty)this._scanBdProperty.Clone());
                    if (transferBuffer != null)
                    {
                        threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr, AddressMapping.IrRegular_DataGroupOutputInfoAddr,
                                                           transferBuffer, "SetIrregularCabinetDataGroupOutputInfo", DeviceTypes.Sender, SendType.WriteData,
                                                           null, false));
                    }   
                }

                // With 64-group output, the first 32 bytes of GroupSwapInfo are left out and only
                // the tail is sent; for example, 64 bytes give a 32-byte payload made of bytes 32
                // to 63. A GroupSwapInfo of 32 bytes or fewer sends nothing.
                if (_scanBdProperty.Is64DataGroup && _scanBdProperty.GroupSwapInfo.Length > 32)// 扫描板的64组数据
                {

                    int gsiLen = _scanBdProperty.GroupSwapInfo.Length - 32;
                    byte[] gsiValue = new byte[gsiLen];
                    Array.Copy(_scanBdProperty.GroupSwapInfo, 32, gsiValue, 0, gsiLen);
                    threadSend.EnqueueTask(new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                        AddressMapping.Data64GroupOutputInfoAddr,
                                                        gsiValue,
                                                        "SetCabinetData64GroupOutputInfo", DeviceTypes.Sender, SendType.WriteData, null,
                                                        false));
                }

                #region OE表参数发送
                // LS9960 sends its third DM array, and the five LS99xx chips below send their own
                // OE array to the OE-A address. Every other chip goes through the regular OE table
                // builder.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    int len = 0;
                    if (_ls9960Data.DmThridData == null)
                    {
                        len = 0;
                    }
                    else
                    {
                        len = _ls9960Data.DmThridData.Length;
                    }
                    threadSend.EnqueueTask(
                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                        ((uint)((ushort)((AddressMapping.Scanner_DmThirdAAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmThirdAAddr), _ls9960Data.DmThridData, "SetScanner_DMThird",
                                        DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    // Each of the five chips selects the OE array that belongs to its own data
                    // object, matched by chip type.
                    byte[] lsOeData = new byte[512];
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                    {
                        lsOeData = _ls9918Data.LS9918OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        lsOeData = _ls9929Data.LS9929OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        lsOeData = _ls9935Data.LS9935OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                    {
                        lsOeData = _ls9926Data.LS9926OEData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        lsOeData = _ls9930Data.LS9930OEData;
                    }
                    int lsDmFirstLen = 0;
                    if (lsOeData == null)
                    {
                        lsDmFirstLen = 0;
                    }
                    else
                    {
                        lsDmFirstLen = lsOeData.Length;
                    }
                    threadSend.EnqueueTask(
                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                      ((uint)((ushort)((AddressMapping.Scanner_OEAAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_OEAAddr), lsOeData, "SetScanner_DMThird",
                                      DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                else
                {
                    byte[] oeTempBytes = null;
                    //发送OE表
                    if (ScannerPropertyDataProcess.Instance.GetOEData(_minOE, isSmartMode, ConstValue.TEMP_OE_FILE, ref _scanBdProperty, out oeTempBytes))
                    {
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                        AddressMapping.OETableAddr, null,
                                        "SetModuleRunLineTable",
                                        DeviceTypes.Sender, SendType.WriteFile, ConstValue.TEMP_OE_FILE, false));

                        if ((oeTempBytes != null) && (oeTempBytes.Length != 0))
                        {
                            threadSend.EnqueueTask(
                                new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                              AddressMapping.NewOETableAddr, oeTempBytes,
                                              "SetScanner_NewOETable",
                                              DeviceTypes.Sender, SendType.WriteData, null, false));
                        }
                    }
                    else
                    {
                        this.OutputDebugInfo(this._scanBdProperty.StandardLedModuleProp.DriverChipType.ToString() + "不发送OE表");
                    }
                }
                #endregion

                #region 18bit相关参数发送
                // The 18-bit parameters are sent through a helper that receives the same card
                // addressing.
                Send18BitModel(bBroadcast, senderAddr, portAddr, scanBdAddr);
                #endregion

                // The red table is computed first and sent from TEMP_GAMMA_FILE.
                ScannerPropertyDataProcess.Instance.GetGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);//亮度表数据计算
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.RedGammaTableAddr, null,
                                  "SetRedGammaTable",
                                  DeviceTypes.Sender, SendType.WriteFile, ConstValue.TEMP_GAMMA_FILE, false));
                // When GetGammaType is true, green and blue each get their own computed table and
                // file, and each is computed right before its own send. Otherwise, green and blue
                // are both sent from TEMP_GAMMA_FILE, the same file the red table used.
                if (ScannerPropertyDataProcess.Instance.GetGammaType(_scanBdProperty))
                {

                    // 正常显示效果要先发绿色gamma,再发蓝色的gamma.
                    // 异常现象:
                    //   大屏幕(异形)数据扫描板数量较多时,红色,蓝色一直轮流点亮.真灰度矫正出现异常区域的亮度的不均匀性加大.
                    //附现象下的原因分析:
                    //   要先发gamma表文件。计算色度点的时候是读取电脑上的临时gamma表来计算系数的，之后改变gamma的值才会发送gamma表文件。
                    //   此时如果绿色gamma表根据色度点计算会系数会出现错误，然后才发送计算成正确系数之后的gamma表文件。所以会形成和白平衡不匹配的情况，就出现了红色，蓝色轮流点亮的情况。
                    ScannerPropertyDataProcess.Instance.GetGreenGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.GreenGammaTableAddr, null,
                                  "SetGreenGammaTable",
                                  DeviceTypes.Sender, SendType.WriteFile, ConstValue.TEMP_GREEN_GAMMA_FILE, false));
                    ScannerPropertyDataProcess.Instance.GetBlueGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.BlueGammaTableAddr, null,
                                  "SetBlueGammaTable",
                    DeviceTypes.Sender, SendType.WriteFile, ConstValue.TEMP_BLUE_GAMMA_FILE, false));
                }
                else
                {
                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                    AddressMapping.GreenGammaTableAddr, null,
                                    "SetGreenGammaTable",
                                    DeviceTypes.Sender, SendType.WriteFile, ConstValue.TEMP_GAMMA_FILE, false));

                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                AddressMapping.BlueGammaTableAddr, null,
                                "SetBlueGammaTable",
                    DeviceTypes.Sender, SendType.WriteFile, ConstValue.TEMP_GAMMA_FILE, false));
                }

                #region 1038S、FM6126A有功能
                // LS9960 sends its WSP array. Every other chip sends the low-gray code table, but
                // only when GetLowGrayQueryData returns one.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    int lsWspLen = 0;
                    if (_ls9960Data.WspData == null)
                    {
                        lsWspLen = 0;
                    }
                    else
                    {
                        lsWspLen = _ls9960Data.WspData.Length;
                    }
                    threadSend.EnqueueTask(
                   new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  ((uint)((ushort)((AddressMapping.Scanner_DmWSPAAddr) >> 16))) << 16 | (ushort)(AddressMapping.Scanner_DmWSPAAddr), _ls9960Data.WspData, "SetScanner_DMWSP",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                else
                {
                    byte[] lowGrayCodeTableData = ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref _scanBdProperty);
                    if (lowGrayCodeTableData != null)
                    {
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.LowGrayCodeTableAddr, lowGrayCodeTableData, "SetScanner_NewOETable",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                }
                #endregion

                #region 针对5359发送特性寄存器数据
                // MBI5359 gets its register mask from the configuration object that the factory
                // picks for this property.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    ChipRegistorConfigBase lsChipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty);
                    byte[] lsRegData;
                    lsChipRegistorConfig.GetMask(out lsRegData);

                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.Register5359Addres, lsRegData, "Set5359ConfigRegister",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                #endregion  
                #region//ICN2038S//发送扫描板的延时数据

                // These three ICN chips read RDelayTime from a ChipICN2038SExtendProperty, so
                // ChipPropey must be that type. The value is patched into a delay-time buffer and
                // written to DelayTimeAddr.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                    ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common)
                {
                    int lsDelay = (ScanBoardProp.ChipPropey as ChipICN2038SExtendProperty).RDelayTime;

                    byte[] finalBuffera;
                    PatchDataWithoutUnLockCodes(out finalBuffera, AddressMapping.DelayTimeOccupancy, lsDelay);

                    threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.DelayTimeAddr, finalBuffera, "Set2038SDelayTime",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }

                #endregion


                #region//扫描板MBI5252的自动复位时间信息      
                // 扫描板MBI5252的自动复位时间信息
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
                {
                    // Builds three bytes for the MBI5252 auto reset. Bit 7 of the first byte is
                    // the auto switch. Hour, minute and interval are each written with their
                    // decimal digits read as hex, so hour 23 becomes 0x23 and minute 45 becomes
                    // 0x45; auto on with hour 9 gives 0x80 | 0x09 = 0x89. An interval of 100
                    // parses to 0x100, and the byte cast keeps 0x00.
                    byte[] finalBuffera = new byte[3];
                    finalBuffera[0] = (byte)((ScanBoardProp.AutoOrManual5252ResetSwitch ? 128 : 0)
                            | (int.Parse(ScanBoardProp.Auto5252ResetTime.Hour.ToString(),
                                System.Globalization.NumberStyles.HexNumber)));
                    finalBuffera[1] = (byte)int.Parse(ScanBoardProp.Auto5252ResetTime.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);
                    finalBuffera[2] = (byte)int.Parse(ScanBoardProp.IntervalDate5252.ToString(), System.Globalization.NumberStyles.HexNumber);

                    int len = 0;
                    if (finalBuffera == null)
                    {
                        len = 0;
                    }
                    else
                    {
                        len = finalBuffera.Length;
                    }
                    // Written to the MBI5252 auto reset address, rebuilt from its upper and lower
                    // halves.
                    threadSend.EnqueueTask(
                   new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        ((uint)((ushort)((AddressMapping.MBI5252SetAutoResetTimeAddr) >> 16))) << 16 | (ushort)(AddressMapping.MBI5252SetAutoResetTimeAddr),
                        finalBuffera,
                                  "SetMBI5252AutoResetTime", DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                #endregion

                #region//发送扫描板的闪烁调节                
                // ICND2200 sends its register list only when the extension property is a
                // Chip2200ExtendProperty and the list is set.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                {
                    Chip2200ExtendProperty chipExt = ScanBoardProp.ChipPropey as Chip2200ExtendProperty;
                    if (chipExt != null && chipExt.RegisterList != null)
                    {
                        if (chipExt.RegisterList != null)
                        {
                            threadSend.EnqueueTask(
                                new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                              (((uint)((ushort)(AddressMapping.WriteConfigRegisterAddrFor2200>> 16))) << 16) | (ushort)(AddressMapping.WriteConfigRegisterAddrFor2200), chipExt.RegisterList, "SetConfigRegisterWrite2200",
                                              DeviceTypes.Sender, SendType.WriteData, null, false));

                        }
                    }
                }


                #region 发送扫描箱闪烁参数
                // The current gain and mask registers are skipped for ICND2055 and SM16169S. A
                // null result, or IsSuccess false, sends nothing. Otherwise each of the four parts
                // is sent only if its own IsSuccess is true, in this order: one-driver mask,
                // one-driver gain, two-driver mask, two-driver gain.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICND2055 && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16169S)
                {

                    ScannerPropertyDataProcess.DriverChipCurrentGainInfo result = ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(ChipBuildInAttributeDict, ref _scanBdProperty);
                    if (result != null)
                    {
                        if (result.IsSuccess)
                        {
                            if (result.OneDriverMask.IsSuccess)
                            {
                                // The one-driver mask goes to WriteConfigRegisterAddr unless it is
                                // an extended command. For an extended command, SM16237 and
                                // SM16237P still use that address, and every other chip uses
                                // ConfigRegisterWriteType2Addr.
                                if (!result.OneDriverMask.IsExtendCfgCmd)
                                {
                                    threadSend.EnqueueTask(
                                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                      AddressMapping.WriteConfigRegisterAddr,
                                                      result.OneDriverMask.Data, "SetConfigRegister", DeviceTypes.Sender,
                                                      SendType.WriteData, null, false));
                                }
                                else
                                {

                                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
                                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                                    {
                                        threadSend.EnqueueTask(
                                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                  AddressMapping.WriteConfigRegisterAddr,
                                                  result.OneDriverMask.Data, "SetConfigRegister", DeviceTypes.Sender,
                                                  SendType.WriteData, null, false));
                                    }
                                    else
                                    {
                                        threadSend.EnqueueTask(
                                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                          AddressMapping.ConfigRegisterWriteType2Addr,
                                                          result.OneDriverMask.Data, "SetConfigRegister", DeviceTypes.Sender,
                                                          SendType.WriteData, null, false));
                                    }
                                }
                            }
                            if (result.OneDriverGain.IsSuccess)
                            {
                                if (!result.OneDriverGain.IsExtendCfgCmd)
                                {
                                    threadSend.EnqueueTask(
                                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                      AddressMapping.WriteConfigRegisterAddr,
                                                      result.OneDriverGain.Data, "SetConfigRegister", DeviceTypes.Sender,
                                                      SendType.WriteData, null, false));
                                }
                                else
                                {

                                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
                                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                                    {
                                        threadSend.EnqueueTask(
                                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                  AddressMapping.WriteConfigRegisterAddr,
                                                  result.OneDriverGain.Data, "SetConfigRegister", DeviceTypes.Sender,
                                                  SendType.WriteData, null, false));
                                    }
                                    else
                                    {
                                        threadSend.EnqueueTask(
                                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                                          AddressMapping.WriteConfigRegisterAddr,
                                                          result.OneDriverGain.Data, "SetConfigRegister", DeviceTypes.Sender,
                                                          SendType.WriteData, null, false));
                                    }
                                }
                            }
                            // Both two-driver parts go to ConfigRegisterWrite3Addr, with no
                            // extended-command choice.
                            if (result.TwoDriverMask.IsSuccess)
                            {
                                threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                    AddressMapping.ConfigRegisterWrite3Addr,
                                    result.TwoDriverMask.Data,
                                          "SetConfigRegisterWriteType3", DeviceTypes.Sender, SendType.WriteData, null, false));
                            }
                            if (result.TwoDriverGain.IsSuccess)
                            {
                                threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                    AddressMapping.ConfigRegisterWrite3Addr,
                                    result.TwoDriverGain.Data,
                                          "SetConfigRegisterWriteType3", DeviceTypes.Sender, SendType.WriteData, null, false));
                            }
                        }
                    }
                }
                #endregion
                #endregion

                #region 异型箱体配置
                // The irregular cabinet data is built from a clone that ResetCabinetInfo resets,
                // so the reset is applied to the local copy and not to _scanBdProperty. The data
                // is sent only when isIrregularity is false and the result is non-null and at most
                // 4096 bytes. Longer data is dropped without notice.
                ScanBoardProperty cabinetProp = (ScanBoardProperty)this._scanBdProperty.Clone();
                ResetCabinetInfo(ref cabinetProp);
                if (!isIrregularity)
                {
                    byte[] irData = ScannerPropertyDataProcess.Instance.GetIrData(ref cabinetProp);
                    if (irData != null && irData.Length <= 4096)
                    {
                        threadSend.EnqueueTask(
                            new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.ScannerIrCanbinetCfgAddr, irData, "SetScannerIrCabientCfg",
                                          DeviceTypes.Sender, SendType.WriteData, null, false));
                    }
                }
                #endregion

                // The light plank flash topology is sent on every non-gamma call, with no null
                // check on the returned buffer.
                byte[] flashTopologyData = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref _scanBdProperty);
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.LightPlankFlashTopologyAddr, flashTopologyData, "SetLightPlankFlashTopology",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                #region 箱体信息
                // Cabinet data goes out only in non-smart mode when isSendSomeScanbdParam is true.
                // The swap buffer is four bytes longer than MonitorGroupSwapInfo. Byte 0 holds 5
                // when swapping is enabled and 0 otherwise, bytes 1 to 3 stay zero, and the info
                // starts at byte 4, so 32 bytes of info give a 36-byte buffer.
                // MonitorGroupSwapInfo must be non-null.
                if (!isSmartMode & isSendSomeScanbdParam)
                {
                    int swapLen = _scanBdProperty.MonitorGroupSwapInfo.Length + 4;
                    byte[] swapData = new byte[swapLen];
                    swapData[0] = (byte)(_scanBdProperty.MonitorGroupSwapEnable ? 5 : 0);
                    Array.Copy(_scanBdProperty.MonitorGroupSwapInfo, 0, swapData, 4, _scanBdProperty.MonitorGroupSwapInfo.Length);
                    threadSend.EnqueueTask(
                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                      AddressMapping.MonitorGroupSwapInfoAndEnAddr, swapData, "SendGroupSwapInfo",
                                      DeviceTypes.Sender, SendType.WriteData, null, false));

                    // GetCabinetByteInfo turns CabinetInfo into the payload for the cabinet
                    // address.
                    byte[] cabinetData = GetCabinetByteInfo(_scanBdProperty.CabinetInfo);
                    threadSend.EnqueueTask(
                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                      AddressMapping.CabinetAddr, cabinetData, "SendCabinetInfo",
                                      DeviceTypes.Sender, SendType.WriteData, null, false));

                    // The 0x05 write to the flash cabinet address is queued after both the swap
                    // info and the cabinet data.
                    byte[] saveData = new byte[] { 0x05 };
                    threadSend.EnqueueTask(
                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                      AddressMapping.FlashCabinetAddr, saveData, "SaveCabinetInfo",
                                      DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                #endregion

                #region//升降频参数
                // For the listed chips, the single TinyAfterglowMoment byte is written to both the
                // afterglow address and the line-feed address, using the same array. The byte cast
                // wraps values above 255.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6127 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16218 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2028)
                {
                    byte[] data = new byte[]
                                      {
                                          (byte)_scanBdProperty.TinyAfterglowMoment
                                      };
                    int lsDmFirstLen1 = 0;
                    if (data == null)
                    {
                        lsDmFirstLen1 = 0;
                    }
                    else
                    {
                        lsDmFirstLen1 = data.Length;
                    }
                    threadSend.EnqueueTask(
             new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        ((uint)((ushort)((AddressMapping.ReadRT5958TinyAfterglowAddr) >> 16))) << 16 | (ushort)(AddressMapping.ReadRT5958TinyAfterglowAddr), data,
                          "SendTinyMomentParams",
                  DeviceTypes.Sender, SendType.WriteData, null, false));

                    int lsDmFirstLen2 = 0;
                    if (data == null)
                    {
                        lsDmFirstLen2 = 0;
                    }
                    else
                    {
                        lsDmFirstLen2 = data.Length;
                    }
                    threadSend.EnqueueTask(
             new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        ((uint)((ushort)((AddressMapping.ReadRT5958TinyLineFeedAddr) >> 16))) << 16 | (ushort)(AddressMapping.ReadRT5958TinyLineFeedAddr), data,
                  "SendTinyMomentParams",
                  DeviceTypes.Sender, SendType.WriteData, null, false));
                }
                #endregion

                #region//发送标准半导体的驱动芯片解锁配置参数
                // The unlock value is sent before its mask, followed by the decode parameters. All
                // three go through helpers with the same addressing.
                SetConfigRegisterWrite3_Value(bBroadcast, senderAddr, portAddr, scanBdAddr);
                SetConfigRegisterWrite3_Mask(bBroadcast, senderAddr, portAddr, scanBdAddr);
                #endregion
                SendDecodeParam(bBroadcast, senderAddr, portAddr, scanBdAddr);

                //发送高速开关参数
                byte[] finalBuffer;
                // Kill mode and lock mode each get a buffer patched from values supplied by
                // ScannerPropertyDataProcess and sized by their occupancy constants. finalBuffer
                // is reused for every patch from here on.
                PatchDataWithoutUnLockCodes(out finalBuffer, AddressMapping.KillModeOccupancy, ScannerPropertyDataProcess.Instance.GetSetKillModeData);
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.KillModeAddr, finalBuffer, "SetKillMode",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                int occ = AddressMapping.LockModeOccupancy;
                PatchDataWithoutUnLockCodes(out finalBuffer, AddressMapping.LockModeOccupancy, ScannerPropertyDataProcess.Instance.GetSetLockModeData);
                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.LockModeAddr, finalBuffer, "SetLockMode",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                //发送扫描板工作模式信息
                string funcNameTW = "";
                // Only the second self-test write carries the completion tag. For the last card it
                // is _strSmartCompleteTag in smart mode or SetSelfTestMode_Complete otherwise;
                // every other card uses the plain SetSelfTestMode name.
                if (isLastOne)
                {
                    if (isSmartMode)
                    {
                        funcNameTW = _strSmartCompleteTag;
                    }
                    else
                    {
                        funcNameTW = "SetSelfTestMode_Complete";
                    }
                }
                else
                {
                    funcNameTW = "SetSelfTestMode";
                }
                int occ1 = AddressMapping.SelfTestModeOccupancy;


                // Two writes go to the same self-test mode address: the Reserved1 data first, then
                // the Reserved2 data with the tag chosen above, so the tagged packet is the last
                // of the pair.
                PatchDataWithoutUnLockCodes(out finalBuffer, AddressMapping.SelfTestModeOccupancy, (int)ScannerPropertyDataProcess.Instance.GetReserved1_ModeData);

                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.SelfTestModeAddr, finalBuffer, "SetSelfTestMode",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                PatchDataWithoutUnLockCodes(out finalBuffer, AddressMapping.SelfTestModeOccupancy, (int)ScannerPropertyDataProcess.Instance.GetReserved2_ModeData);

                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.SelfTestModeAddr, finalBuffer, funcNameTW,
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                // Half frequency mode is written with a zero value, in a buffer sized by the total
                // data group occupancy constant.
                PatchDataWithoutUnLockCodes(out finalBuffer, AddressMapping.PhysicalTotalDataGroupNumOccupancy, 0);

                threadSend.EnqueueTask(
                    new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                  AddressMapping.HalfFreqSetModeAddr, finalBuffer, "SetHalfFreqSetMode",
                                  DeviceTypes.Sender, SendType.WriteData, null, false));

                // Direct mode enable is sent for every card. In smart mode, the linear run-line
                // table generation address is then written with a zero value.
                SendDirectModeEnable(bBroadcast, senderAddr, portAddr, scanBdAddr);
                if (isSmartMode)
                {
                    byte[] finalBuffer1;
                    PatchDataWithoutUnLockCodes(out finalBuffer1, AddressMapping.GenLinearScanBoardRunLineTableOccupancy, 0);
                    threadSend.EnqueueTask(
                        new ModelSend(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                                      AddressMapping.GenLinearScanBoardRunLineTableAddr, finalBuffer1, "SetGenLinearScanBoardRunLineTable",
                                      DeviceTypes.Sender, SendType.WriteData, null, false));
                }

                // Success is reported once, for the last card, as soon as its packets are queued,
                // before they are actually sent.
                if (isLastOne)
                {
                    InvokeCallBack(WriteConfigRes.Succeed);
                }

            }
        }

    }
}
