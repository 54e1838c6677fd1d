/*
 * Builds scan-board configuration writes and queues them as ModelSend tasks on the shared
 * threadSend queue. Each task is addressed through _selectPortName and the sender, port and
 * scan-board indexes of the given ScanBoardPosition. Gain register groups, decode parameters, chip
 * scan parameters and readout-mode commands each have their own helper. Writes go out in the order
 * the EnqueueTask calls run. Two helpers also change the board or chip state they read: the gain
 * helper calls UpdateParamer, and the decode helper can reset EliminateMode. A byte-splitting
 * helper and a file writer for irregular point tables sit alongside.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.Ls9926;
using SyveTra.GigabitSystem.ChipDataClass.Ls9929;
using SyveTra.GigabitSystem.ChipDataClass.Ls9930;
using SyveTra.GigabitSystem.ChipDataClass.Ls9935;
using SyveTra.GigabitSystem.ChipDataClass.SmartGlobal;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.CorrectionDataDefine;
using SyveTra.GigabitSystem.Common.GammaStaff;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using SyveTra.GigabitSystem.SupperDisplayConstruct;
using SyveTra.GigabitSystem.SystemLog;
using SyveTra.GigabitSystem.XmlDataControl;
using AddressMapping = Nova.Equipment.Protocol.TGProtocol.AddressMapping;
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 设置屏体配置的接口封装
    /// </summary>
    public partial class ScannerPropertyAccessorNew
    {
        #region 函数封装

        /// <summary>
        /// Splits data into length bytes, lowest byte first. For example, data 0x01020304 with
        /// length 3 gives [0x04, 0x03, 0x02].
        /// </summary>
        private static void PatchDataWithoutUnLockCodes(out byte[] bytes, int length, int data)
        {
            bytes = new byte[length];
            var offset = 0;
            for (var i = 0; i < length; i++)
            {
                // The byte cast keeps only the low 8 bits of the shifted value, so each step takes
                // the next byte up.
                bytes[i] = (byte)(data >> offset);
                offset += 8;
            }
        }

        //保存线表数据到文件
        private bool SavePointTableDataToFile(ScanBoardProperty scanBoardProp, string filePath, byte[] data)
        {
            // Only irregular boards are written. For any other board the method returns false
            // without touching the file.
            if (scanBoardProp.IsIrRegular)
            {
                FileStream fsSave = null;
                try
                {
                    // Any existing file is removed first, so the file ends up holding exactly the
                    // bytes in data.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }

                    // FileShare.None keeps other opens of the file out while it is being written.
                    fsSave = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    fsSave.Write(data, 0, data.Length);
                    fsSave.Close();
                    fsSave.Dispose();
                }
                catch (Exception ex)
                {
                    // Any failure, including a null data array reaching data.Length, is logged to
                    // debug output. The stream is then closed if it was opened, and the method
                    // reports false.
                    Debug.WriteLine("写接收卡线表异常！" + ex);
                    if (fsSave != null)
                    {
                        fsSave.Close();
                        fsSave.Dispose();
                    }
                    return false;
                }
            }
            else
            {
                return false;
            }
            // Returns true only for an irregular board whose write finished without an exception.
            return true;
        }
        /// <summary>
        /// Chooses the gain writes by the interfaces the chip property implements. A chip-domain
        /// chip gets one write per register tag and nothing else. Otherwise every implemented group
        /// interface, first through seventh, adds one write in that order. A chip that implements
        /// none of them gets no writes.
        /// </summary>
        private void GetGroupGainPackageNew(ScanDBAccessParams accessParam, AllScanDBSendParam sendData,
                                              ScanBoardPosition scanBd)
        {
            if (accessParam.ScanBdProperty.ChipPropey is IChipDomainProperties)
            {
                IChipDomainProperties regParams = accessParam.ScanBdProperty.ChipPropey as IChipDomainProperties;
                foreach (var item in regParams.UseRegTagsAddr0x02)
                {
                    // The chip supplies both the register bytes and the command tag for each tag.
                    // All of these writes share the second-group gain address.
                    byte[] loopbyte = regParams.GetRegisterBufferByTag(item);
                    string loopGainCmdTag = regParams.GetSendGainCmdTag(item);

                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.SecondGroupRegistorGainAddr, loopbyte, loopGainCmdTag, DeviceTypes.Sender, SendType.WriteData));

                    OutputDebugInfo("SendGroupGain : ChipDomain SendGainLoop Tag:" + item);
                }
                // Returning here keeps a chip-domain chip from also getting the per-group writes
                // below.
                return;
            }

            if (accessParam.ScanBdProperty.ChipPropey is IFirstGroupRegistor)
            {
                //先修改系数值，重新生成byte，注意，第一组系数为单字节组。
                accessParam.ScanBdProperty.ChipPropey.UpdateParamer(accessParam.ScanBdProperty);
                // UpdateParamer has already refreshed the chip's values from the board property,
                // so the first-group bytes read here reflect the current settings.
                IFirstGroupRegistor regParams = accessParam.ScanBdProperty.ChipPropey as IFirstGroupRegistor;
                byte[] regParamsbyte = regParams.GetFirstGroupBytes();
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.FirstGroupRegistorGainAddr, regParamsbyte, "SetConfigRegister", DeviceTypes.Sender, SendType.WriteData));
            }
            if (accessParam.ScanBdProperty.ChipPropey is ISecondGroupRegistor)
            {
                ISecondGroupRegistor regParams = accessParam.ScanBdProperty.ChipPropey as ISecondGroupRegistor;
                byte[] regParamsbyte = regParams.GetSecondGroupBytes();
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.SecondGroupRegistorGainAddr, regParamsbyte, "SetConfigRegisterWrite2", DeviceTypes.Sender, SendType.WriteData));
            }
            if (accessParam.ScanBdProperty.ChipPropey is IThirdGroupRegistor)
            {
                IThirdGroupRegistor regParams = accessParam.ScanBdProperty.ChipPropey as IThirdGroupRegistor;
                byte[] regParamsbyte = regParams.GetThirdGroupBytes();
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ThirdGroupRegistorGainAddr, regParamsbyte, "SetConfigRegisterWrite3", DeviceTypes.Sender, SendType.WriteData));
            }
            if (accessParam.ScanBdProperty.ChipPropey is IFourthGroupRegistor)
            {
                IFourthGroupRegistor regParams = accessParam.ScanBdProperty.ChipPropey as IFourthGroupRegistor;
                byte[] regParamsbyte = regParams.GetFourthGroupBytes();
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.FourthGroupRegistorGainAddr, regParamsbyte, "SetConfigRegisterWrite4", DeviceTypes.Sender, SendType.WriteData));
            }
            if (accessParam.ScanBdProperty.ChipPropey is IFifthGroupRegistor)
            {
                IFifthGroupRegistor regParams = accessParam.ScanBdProperty.ChipPropey as IFifthGroupRegistor;
                byte[] regParamsbyte = regParams.GetFifthGroupBytes();
                //此处封装地址的时候进行了一次移位操作，和之前旧版本的会有差别。
                uint sendAddr = (uint)(((IFifthGroupRegistor)(accessParam.ScanBdProperty.ChipPropey)).FifthRegisterAddr +
                                            ((IFifthGroupRegistor)(accessParam.ScanBdProperty.ChipPropey)).FifthStartIndex);
                // The address is split into 16-bit halves and joined back, which gives the same
                // value as sendAddr. For example, register address 0x00120000 plus start index
                // 0x10 gives 0x00120010, with high half 0x0012 and low half 0x0010, and rejoining
                // them yields 0x00120010 again.
                ushort addrhight = (ushort)((sendAddr & 0xFFFF0000) >> 16);
                ushort addrlow = (ushort)(sendAddr & 0x0000FFFF);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, (uint)((addrhight << 16) | addrlow), regParamsbyte, "SetConfigRegisterWrite5", DeviceTypes.Sender, SendType.WriteData));
            }
            // Same scheme as the fifth group: the sixth register address plus its start index
            // becomes the write address.
            if (accessParam.ScanBdProperty.ChipPropey is ISixthGroupRegistor)
            {
                ISixthGroupRegistor regParams = accessParam.ScanBdProperty.ChipPropey as ISixthGroupRegistor;
                byte[] regParamsbyte = regParams.GetSixthGroupBytes();
                //此处封装地址的时候进行了一次移位操作，和之前旧版本的会有差别。
                uint sendAddr = (uint)(((ISixthGroupRegistor)(accessParam.ScanBdProperty.ChipPropey)).SixthRegisterAddr +
                                            ((ISixthGroupRegistor)(accessParam.ScanBdProperty.ChipPropey)).SixthStartIndex);
                ushort addrhight = (ushort)((sendAddr & 0xFFFF0000) >> 16);
                ushort addrlow = (ushort)(sendAddr & 0x0000FFFF);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, (uint)((addrhight << 16) | addrlow), regParamsbyte, "SetConfigRegisterWrite6", DeviceTypes.Sender, SendType.WriteData));
            }
            // Same scheme again for the seventh group, sent with the tag SetConfigRegisterWrite7.
            if (accessParam.ScanBdProperty.ChipPropey is ISeventhGroupRegistor)
            {
                ISeventhGroupRegistor regParams = accessParam.ScanBdProperty.ChipPropey as ISeventhGroupRegistor;
                byte[] regParamsbyte = regParams.GetSeventhGroupBytes();
                //此处封装地址的时候进行了一次移位操作，和之前旧版本的会有差别。
                uint sendAddr = (uint)(((ISeventhGroupRegistor)(accessParam.ScanBdProperty.ChipPropey)).SeventhRegisterAddr +
                                            ((ISeventhGroupRegistor)(accessParam.ScanBdProperty.ChipPropey)).SeventhStartIndex);
                ushort addrhight = (ushort)((sendAddr & 0xFFFF0000) >> 16);
                ushort addrlow = (ushort)(sendAddr & 0x0000FFFF);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, (uint)((addrhight << 16) | addrlow), regParamsbyte, "SetConfigRegisterWrite7", DeviceTypes.Sender, SendType.WriteData));
            }
        }
        /// <summary>
        /// Packs one decode byte according to the module's decode type and writes it to the
        /// auto-linear-table start address. Decode types not matched below send nothing.
        /// </summary>
        private void GetDecodeParamPackageNew(ScanDBAccessParams accessParam, AllScanDBSendParam sendData,
                                                ScanBoardPosition scanBd)
        {
            byte[] decodeByte = { 0x00 };
            if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.NewGenericMethodB ||
                accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.LB1933LowBrightnessMethod ||
                accessParam.ScanBdProperty.StandardLedModuleProp.DecType ==
                DecodeType.LB1933FullGrayLedType)
            {
                // This default covers NewGenericMethodB. For example, mode 1 and potential 2 give
                // (1<<2)|2 = 0x06.
                decodeByte[0] = (byte)((accessParam.ScanBdProperty.EliminateMode << 2) | accessParam.ScanBdProperty.EliminatePotential);
                if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType ==
                    DecodeType.LB1933LowBrightnessMethod)
                {
                    // For low-brightness LB1933 the byte carries only the mode value.
                    decodeByte[0] = (byte)accessParam.ScanBdProperty.EliminateMode;
                }
                else if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType ==
                    DecodeType.LB1933FullGrayLedType)
                {
                    // Mode 2 is not kept for full-gray LB1933. It is written back to the board
                    // property as 0, so the change persists after this call.
                    if (accessParam.ScanBdProperty.EliminateMode == 2)
                    {
                        accessParam.ScanBdProperty.EliminateMode = 0;
                    }

                    // Here the mode sits in bit 1 and the potential from bit 2 up. For example,
                    // mode 2 becomes 0, and with potential 1 the byte is 0x04.
                    decodeByte[0] = (byte)((accessParam.ScanBdProperty.EliminateMode << 1) |
                                           (accessParam.ScanBdProperty.EliminatePotential << 2));
                }

                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.StartAutoLinearTableAddr, new byte[] { decodeByte[0] }, "SetSatrtScan1", DeviceTypes.Sender, SendType.WriteData));
            }
            else if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType ==
                     DecodeType.GlobalProceMethod)
            {
                // In the enhanced case the level is added to 8, so level 3 gives 0x0B. Otherwise
                // the level is OR-ed with 0x10, so level 3 gives 0x13.
                if (accessParam.ScanBdProperty.ShadowEliminationEnhancedEnable)
                {
                    decodeByte[0] = 0;
                    decodeByte[0] = (byte)(decodeByte[0] + accessParam.ScanBdProperty.ShadowEliminationPotentialLevel + 8);
                }
                else
                {
                    decodeByte[0] = (byte)(decodeByte[0] | 0x10);
                    decodeByte[0] = (byte)(decodeByte[0] | accessParam.ScanBdProperty.ShadowEliminationPotentialLevel);
                }

                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.StartAutoLinearTableAddr, new byte[] { decodeByte[0] }, "SendScannerParamsDecodeData", DeviceTypes.Sender, SendType.WriteData));
            }
            else if (accessParam.ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.KinghomeType)
            {
                //在低5位保存值
                decodeByte[0] = (byte)(decodeByte[0] | (accessParam.ScanBdProperty.StartScan2 & 0x1F));
                // Only the low 5 bits of StartScan2 are used, so 0x25 is sent as 0x05.
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.StartAutoLinearTableAddr, new byte[] { decodeByte[0] }, "SendScannerParamsDecodeData", DeviceTypes.Sender, SendType.WriteData));
            }
        }

        //下传驱动芯片相关的信息到对应的输出卡的输出端口上
        private void GetScanParamSendPackageListNew(ScanDBAccessParams accessParam, AllScanDBSendParam sendData,
                                                    ScanBoardPosition scanBd)
        {
            // When the parameters, board property or chip property are missing, nothing is queued.
            if (accessParam != null && accessParam.ScanBdProperty != null && accessParam.ScanBdProperty.ChipPropey != null)
            {
                List<ScanParamRegisterSendCmd> scanParamPackageList = new List<ScanParamRegisterSendCmd>();
                // LS-specific entries come first. The chip's generic scan-parameter entries are
                // appended after them, which sets the send order.
                if (accessParam.ScanBdProperty.ChipPropey is ILSChipParamRegistor)
                {
                    //首先获取LS芯片相关的参数的列表，根据具体的驱动芯片的类型返回相关的列表
                    scanParamPackageList = (accessParam.ScanBdProperty.ChipPropey as ILSChipParamRegistor).GetScanParamPackageList();
                }
                //获取相关的参数列表是否正常
                List<ScanParamRegisterSendCmd> tempScanParam = accessParam.ScanBdProperty.ChipPropey.GetScanParamSendPackageList();
                if (tempScanParam != null && tempScanParam.Count > 0)
                {
                    foreach (ScanParamRegisterSendCmd tempscan in tempScanParam)
                    {
                        scanParamPackageList.Add(tempscan);
                    }
                }
                // An empty combined list sends nothing.
                if (scanParamPackageList != null && scanParamPackageList.Count != 0)
                {
                    List<PackageBase> tempacketlist = new List<PackageBase>();
                    // Each entry becomes one write whose address is its high half shifted left 16
                    // and joined with its low half. For example, high 0x0003 and low 0x1000 give
                    // 0x00031000.
                    for (int i = 0; i < scanParamPackageList.Count; i++)
                    {
                        //封装成数据包的格式
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, (uint)((scanParamPackageList[i].Address.HightAddress << 16) | scanParamPackageList[i].Address.LowAddress), scanParamPackageList[i].ScanParamDataBytes, "SendScannerDecodeParams", DeviceTypes.Sender, SendType.WriteData));
                    }
                }
            }
        }
        //下传读出方式命令
        private void GetReadoutCommandPackageNew(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // Kill mode and lock mode are both cleared with a single zero byte before the
            // self-test sequence starts.
            byte[] allClsData = { 0x00 };
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.KillModeAddr, allClsData, "SetKillMode", DeviceTypes.Sender, SendType.WriteData));
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.LockModeAddr, allClsData, "SetLockMode", DeviceTypes.Sender, SendType.WriteData));

            string testMode = "";
            // Only the tag of the second self-test write depends on whether this is the last send.
            // A last send uses SmartComplete in smart mode and SetSelfTestMode_Complete otherwise.
            if (sendData.IsLastSend == false)
            {
                testMode = "SetSelfTestMode";
            }
            else
            {
                testMode = accessParam.IsSmartMode == true ? "SmartComplete" : "SetSelfTestMode_Complete";
            }
            // The self-test mode address is written 0 and then 1, in that order. The second write
            // carries the tag chosen above.
            allClsData = new byte[1];
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.SelfTestModeAddr, allClsData, "SetSelfTestMode", DeviceTypes.Sender, SendType.WriteData));
            allClsData = new byte[] { 0x01 };
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.SelfTestModeAddr, allClsData, testMode, DeviceTypes.Sender, SendType.WriteData));
            allClsData = new byte[1];
            // Half-frequency mode is cleared last, after the self-test writes.
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.HalfFreqSetModeAddr, allClsData, "SetHalfFreqSetMode", DeviceTypes.Sender, SendType.WriteData));
        }
        #endregion

    }
}
