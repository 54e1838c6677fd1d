/*
 * Queues, in a fixed order, the configuration writes for one scan board, which is addressed by the
 * selected port name plus its sender, port and board indexes. Each write is a ModelSend task on
 * threadSend: either raw bytes for an address, or a temp file that is written first and then named
 * by the task. Every data type except ScanBD first gets mode, refresh, group-parameter, RAM-table
 * and module run-line writes. The scan-board run-line table is sent only when its MD5 differs from
 * the one cached for that board in the global PointTableMD5List. ScanBD stops after that table;
 * the other types go on with OE, gamma, gain, cabinet, group, flash-speed and chip-specific
 * writes, and helper methods add their own packages between these steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using Nova.Lct.Framework.Global;
using LCT.DataManager;

namespace SyveTra.GigabitSystem.HWConfigAccessor {
    public class ScannerPropertyAccessorNew : HWConfigAccessorBase {
        /// <summary>
        /// Builds the send queue for one board. The non-ScanBD block runs first, then the run-line
        /// tables, then the tail that ScanBD skips. Because each step enqueues in turn, moving a
        /// step changes where its packages sit in the queue.
        /// </summary>
        private void MakeAllScanDBSendPackageListNew(ScanDBAccessParams accessParam, global::SyveTra.GigabitSystem.HWConfigAccessor.AllScanDBSendParam sendData, ScanBoardPosition scanBd, ScanBoardDataType scanBoardDataType) {
            // Builds a per-board suffix for temp file names by joining the port name and the three
            // indexes with no separator, replacing ':' and '.' with '_', and adding ".tmp". For
            // example, "COM3" with sender 0, port 1 and board 2 gives "COM3012.tmp".
            string text = (_selectPortName + scanBd.SenderIndex.ToString() + scanBd.PortIndex.ToString() + scanBd.ScanBdIndex.ToString()).Replace(":", "_").Replace(".", "_") + ".tmp";
            // The temp files below are written into this folder, so it has to exist before any
            // SavePointTableDataToFile call. The call is repeated on every run and does nothing
            // when the folder is already there.
            Directory.CreateDirectory(ConstValue.TEMP_FOLDER + "IrrgularFile\\");
            string filePathName = null;
            // The reset runs before anything is queued for this board.
            ResetScanBdRdNoSendParamsList(accessParam, sendData, scanBd);
            // Only the chip auto-refresh step at the end assigns this.
            byte[] data = null;
            // Everything in this block is skipped for ScanBD data; that type only goes through the
            // run-line table step and then returns.
            if (scanBoardDataType != ScanBoardDataType.ScanBD) {
                if (!accessParam.IsSmartMode) {
                    // The kill-mode write is queued only outside smart mode.
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.RcfgxKillModeAddr, new byte[1] { AddressMapping.RcfgxKillModeValue }, "SetKillMode_BlackScreen"));
                }
                // A fixed single byte of 100 is written to the 22-bit enable address for every
                // non-ScanBD call.
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner22bitEnableAddr, new byte[1] { 100 }, "GetImageEngine22BitSendPackages"));
                if (!accessParam.IsSmartMode) {
                    // The self-test mode value is TestMode cast to int, patched into a buffer for
                    // its occupancy; like the kill-mode write, it is queued only outside smart
                    // mode.
                    PatchDataWithoutUnLockCodes(out var data2, AddressMapping.SelfTestModeOccupancy, (int)sendData.TestMode);
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.SelfTestModeAddr, data2, "SetSelfTestMode"));
                }
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.AutoRefreshRateAddr, sendData.AutoRefreshRate, "SetScanner_AutoRefreshRate"));
                PatchDataWithoutUnLockCodes(out var data3, AddressMapping.SmartSetModeOccupancy, sendData.SmartSetMode);
                // SmartSetMode is written as a single raw byte.
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.SmartSetModeAddr, new byte[1] { sendData.SmartSetMode }, "SetSmartSetMode"));
                OutputDebugInfo("设置SetSmartSetMode（当前工作模式）：" + sendData.SmartSetMode.ToString());
                // Each group entry gets its own address, formed from a high and a low 16-bit half.
                // For example, AddrHigh 0x0200 and AddrLow 0x0105 give 0x02000105. The loop index
                // is added to the package name, giving "SendScannerParams0", "SendScannerParams1"
                // and so on.
                if (sendData.GroupDataList != null && sendData.GroupDataList.Count > 0) {
                    for (int i = 0; i < sendData.GroupDataList.Count; i++) {
                        GroupData groupData = sendData.GroupDataList[i];
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, ((uint)groupData.AddrHigh << 16) | groupData.AddrLow, groupData.Data, "SendScannerParams" + i.ToString()));
                    }
                }
                // The fixed address is split into halves and joined again, in the same way as the
                // group entries. 33554693 >> 16 gives 512 (0x0200), the low 16 bits are 261
                // (0x0105), and (512 << 16) | 261 gives back 33554693.
                int num = 33554693;
                ushort addrHigh = (ushort)(num >> 16);
                ushort addrLow = (ushort)num;
                // The payload is the IC number as one byte.
                byte[] data4 = new byte[1] { accessParam.ScanBdProperty.ICNumber };
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, ((uint)addrHigh << 16) | addrLow, data4, "SendScannerParams4"));
                OutputDebugInfo("设置SendScannerParams");
                // The RegGoups block is queued only when it holds at least one byte.
                if (sendData != null && sendData.RegGoups != null && sendData.RegGoups.Length != 0) {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Register5359Addres, sendData.RegGoups, "SetRegGoupsPackage"));
                }
                // Each decode-chip parameter is written to its own address, built from its
                // HightAddress and LowAddress halves, with the same shift-and-or as above.
                if (sendData != null && sendData.DecodeChipParam != null && sendData.DecodeChipParam.Count != 0) {
                    for (int j = 0; j < sendData.DecodeChipParam.Count; j++) {
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, ((uint)sendData.DecodeChipParam[j].Address.HightAddress << 16) | sendData.DecodeChipParam[j].Address.LowAddress, sendData.DecodeChipParam[j].ScanParamDataBytes, "SendScannerDecodeParams"));
                    }
                }
                // The cast keeps only the low 8 bits of ScaleInfo; the value is sent only in smart
                // mode.
                byte[] array = new byte[1] { (byte)sendData.ScaleInfo };
                if (accessParam.IsSmartMode && array != null) {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ScaleInfoAddr, array, "SetScanner_MutiChipRamA"));
                }
                // When a RAM table list is present, entries 0 to 3 go to RAM A, B, C and D in that
                // order. The list must then hold at least four entries, or the indexing throws. In
                // this block filePathName only appears in the debug text.
                List<byte[]> ramTable = sendData.RamTable;
                if (ramTable != null) {
                    filePathName = ConstValue.CHIP_RAMTABLE_FILENAME;
                    if (accessParam.ScanBdProperty.IsOpenClearBlankLine) {
                        filePathName = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
                    }
                    byte[] data5 = ramTable[0];
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipRamAAddr, data5, "SetScanner_MutiChipRamA"));
                    OutputDebugInfo("设置SetScanner_MutiChipRamA(多芯片RamA表):" + filePathName);
                    byte[] data6 = ramTable[1];
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipRamBAddr, data6, "SetScanner_MutiChipRamB"));
                    OutputDebugInfo("设置SetScanner_MutiChipRamB(多芯片RamB表):" + filePathName);
                    byte[] data7 = ramTable[2];
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipRamCAddr, data7, "SetScanner_MutiChipRamC"));
                    OutputDebugInfo("设置SetScanner_MutiChipRamC(多芯片RamC表):" + filePathName);
                    byte[] data8 = ramTable[3];
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipRamDAddr, data8, "SetScanner_MutiChipRamD"));
                    OutputDebugInfo("设置SetScanner_MutiChipRamD(多芯片RamD表):" + filePathName);
                    byte[] data9 = accessParam.ScanBdProperty.ICRamAData;
                    // The IC RAM A, IC RAM D and RamD_100 buffers are each queued only when
                    // IsNotAllZero accepts them.
                    if (IsNotAllZero(data9)) {
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipICRamAAddr, data9, "SetScanner_MutiChipICRamA"));
                        OutputDebugInfo("设置SetScanner_MutiChipICRamA(多芯片ICRamA表):" + filePathName);
                    }
                    data9 = accessParam.ScanBdProperty.ICRamDData;
                    if (IsNotAllZero(data9)) {
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipICRamDAddr, data9, "SetScanner_MutiChipICRamD"));
                        OutputDebugInfo("设置SetScanner_MutiChipICRamD(多芯片ICRamD表):" + filePathName);
                    }
                    byte[] array2 = accessParam.ScanBdProperty.RamD_100Data;
                    if (IsNotAllZero(array2)) {
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipRamD_100Addr, array2, "SetScanner_MutiChipICRamD"));
                        OutputDebugInfo("设置SetScanner_MutiChipICRamD(多芯片ICRamD表):" + filePathName);
                    }
                }
                // The module run-line table is saved to its own per-board temp file before the
                // WriteFile task that names that file is queued. The task's last-package flag is
                // false.
                filePathName = ConstValue.TEMP_FOLDER + "IrrgularFile\\SetModuleRunLineTable" + text;
                SavePointTableDataToFile(accessParam.ScanBdProperty, filePathName, sendData.FlashPointTable);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ModuleRunLineTableAddr, sendData.FlashPointTable, "SetModuleRunLineTable", DeviceTypes.LedController, SendType.WriteFile, filePathName, isLastSendPackage: false));
                // Builds a debug string of the table with a dash after each byte, so {1, 2, 3}
                // becomes "1-2-3-". FlashPointTable must be non-null here.
                string text2 = string.Empty;
                for (int k = 0; k < sendData.FlashPointTable.Length; k++) {
                    text2 = text2 + sendData.FlashPointTable[k].ToString() + "-";
                }
                OutputDebugInfo("走线表：" + text2);
            }
            // The default address is the new scan-board run-line table address. It switches to the
            // three-byte physical table address only when the global three-byte flag and its
            // config flag are both set, packages are being sent, and the twenty-data-group mode is
            // off.
            uint addr = AddressMapping.ScanBoardRunLineTableAddrNew;
            if (global::LCT.Global.Global.CommonGlobal.IsThreeBytesPointTable && global::LCT.Global.Global.CommonGlobal.IsThreeBytesPointTableByConfig && !_isNoSendPackage && !accessParam.ScanBdProperty.TwentyDataGroupEnable) {
                addr = TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData;
            }
            // For ScanBD data, the cache key is "sender-port-board@port name", for example
            // "0-1-2@COM3". If no hash is stored yet, value stays null, so the hash differs and
            // the table is sent. A table whose MD5 matches the stored one is not sent again.
            if (scanBoardDataType == ScanBoardDataType.ScanBD && sendData.ScanBDPointTable != null && sendData.ScanBDPointTable.Length != 0) {
                string key = $"{scanBd.SenderIndex}-{scanBd.PortIndex}-{scanBd.ScanBdIndex}@{_selectPortName}";
                string mD5Hash = Nova.Lct.Framework.Global.Global.GetMD5Hash(sendData.ScanBDPointTable);
                string value = null;
                if (Nova.Lct.Framework.Global.Global.PointTableMD5List.ContainsKey(key)) {
                    value = Nova.Lct.Framework.Global.Global.PointTableMD5List[key];
                }
                if (mD5Hash != value) {
                    if (Nova.Lct.Framework.Global.Global.PointTableMD5List.ContainsKey(key)) {
                        Nova.Lct.Framework.Global.Global.PointTableMD5List[key] = mD5Hash;
                    }
                    else {
                        Nova.Lct.Framework.Global.Global.PointTableMD5List.Add(key, mD5Hash);
                    }
                    // The package name and the last-package flag are set only when IsLastSend is
                    // true. Otherwise the task goes out with an empty name and the flag set to
                    // false.
                    string packageType = string.Empty;
                    bool flag = false;
                    if (sendData.IsLastSend) {
                        packageType = "SetScanBoardRunLineTableNew";
                        flag = true;
                    }
                    // The table is written to its temp file before the task that refers to it is
                    // queued.
                    filePathName = ConstValue.TEMP_FOLDER + "IrrgularFile\\SetScanBoardRunLineTableNew" + text;
                    SavePointTableDataToFile(accessParam.ScanBdProperty, filePathName, sendData.ScanBDPointTable);
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, addr, sendData.ScanBDPointTable, packageType, DeviceTypes.LedController, SendType.WriteFile, filePathName, flag));
                }
            }
            // ScanBD calls end here; the rest of the method applies only to the other data types.
            if (scanBoardDataType == ScanBoardDataType.ScanBD) {
                return;
            }
            // IR cabinet data uses a different key layout, with the port name first and dashes
            // only, for example "COM3-0-1-2". Its cache entries therefore never collide with the
            // ScanBD keys above, even for the same board.
            if (scanBoardDataType == ScanBoardDataType.IrCabinetData && sendData.ScanBDPointTable != null && sendData.ScanBDPointTable.Length != 0) {
                string key2 = $"{_selectPortName}-{scanBd.SenderIndex}-{scanBd.PortIndex}-{scanBd.ScanBdIndex}";
                string mD5Hash2 = Nova.Lct.Framework.Global.Global.GetMD5Hash(sendData.ScanBDPointTable);
                string value2 = null;
                if (Nova.Lct.Framework.Global.Global.PointTableMD5List.ContainsKey(key2)) {
                    value2 = Nova.Lct.Framework.Global.Global.PointTableMD5List[key2];
                }
                if (mD5Hash2 != value2) {
                    if (Nova.Lct.Framework.Global.Global.PointTableMD5List.ContainsKey(key2)) {
                        Nova.Lct.Framework.Global.Global.PointTableMD5List[key2] = mD5Hash2;
                    }
                    else {
                        Nova.Lct.Framework.Global.Global.PointTableMD5List.Add(key2, mD5Hash2);
                    }
                    filePathName = ConstValue.TEMP_FOLDER + "IrrgularFile\\SetScanBoardRunLineTable" + text;
                    SavePointTableDataToFile(accessParam.ScanBdProperty, filePathName, sendData.ScanBDPointTable);
                    // This task carries no byte payload, so the table reaches it only through the
                    // file just saved.
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, addr, null, "SetScanBoardRunLineTable", DeviceTypes.LedController, SendType.WriteFile, filePathName));
                }
            }
            // For OE data, the OE table goes through a temp file saved with null table data. The
            // new OE table is added only when it is non-empty.
            if (sendData.IsOEData) {
                byte[] newOEData = sendData.NewOEData;
                filePathName = ConstValue.TEMP_FOLDER + "IrrgularFile\\SetOETable" + text;
                SavePointTableDataToFile(accessParam.ScanBdProperty, filePathName, null);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.OETableAddr, null, "SetOETable", DeviceTypes.LedController, SendType.WriteFile, filePathName));
                if (newOEData != null && newOEData.Length != 0) {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.NewOETableAddr, newOEData, "SetScanner_NewOETable"));
                }
            }
            // The red gamma task is always queued from the shared temp gamma file. Green and blue
            // follow only when the board supports multicolor gamma and the conversion reports
            // resBlue.
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.RedGammaTableAddr, null, "SetRedGammaTable", DeviceTypes.LedController, SendType.WriteFile, ConstValue.TEMP_GAMMA_FILE));
            bool resBlue = false;
            bool resGreen = false;
            bool needChangeGamma = false;
            // Of the three results from the conversion, only resBlue is used in this method.
            CustomTransform.RealGammaToLogicalGamma(accessParam.ScanBdProperty.GammaValue, out resBlue, out resGreen, out needChangeGamma);
            if (accessParam.ScanBdProperty.isSupportMulticolorGamma && resBlue) {
                // The green gamma file is rewritten from GreenGammaTable before its task is
                // queued.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, accessParam.ScanBdProperty.GreenGammaTable, isRGBGamma: true);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.GreenGammaTableAddr, null, "SetGreenGammaTable", DeviceTypes.LedController, SendType.WriteFile, ConstValue.TEMP_GREEN_GAMMA_FILE));
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.BlueGammaTableAddr, null, "SetBlueGammaTable", DeviceTypes.LedController, SendType.WriteFile, ConstValue.TEMP_BLUE_GAMMA_FILE));
            }
            // The low-gray table is sent whenever it is non-null, under the same package name as
            // the new OE table.
            if (sendData.LowGrayQueryData != null) {
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.LowGrayCodeTableAddr, sendData.LowGrayQueryData, "SetScanner_NewOETable"));
            }
            // Group gain packages are queued here, between the low-gray table and the IR cabinet
            // config.
            GetGroupGainPackageNew(accessParam, sendData, scanBd);
            byte[] irCabinetData = sendData.IrCabinetData;
            // IR cabinet config is sent only when it is present and at most 4096 bytes long; a
            // longer buffer is dropped without any message.
            if (irCabinetData != null && irCabinetData.Length <= 4096) {
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ScannerIrCanbinetCfgAddr, irCabinetData, "SetScannerIrCabientCfg"));
            }
            // The flash topology write is queued on every call, even when LightPlankFlashData is
            // null.
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.LightPlankFlashTopologyAddr, sendData.LightPlankFlashData, "SetLightPlankFlashTopology"));
            // Outside smart mode with IsSmartNoSend set, the swap info gets a 4-byte header whose
            // first byte is 5 when swapping is enabled and 0 otherwise. For example, 32 bytes of
            // swap info give a 36-byte buffer, with the info copied in from offset 4.
            if (!accessParam.IsSmartMode && accessParam.IsSmartNoSend) {
                byte[] data10 = new byte[accessParam.ScanBdProperty.MonitorGroupSwapInfo.Length + 4];
                if (accessParam.ScanBdProperty.MonitorGroupSwapEnable) {
                    data10[0] = 5;
                    data10[1] = 0;
                    data10[2] = 0;
                    data10[3] = 0;
                }
                else {
                    data10[0] = 0;
                    data10[1] = 0;
                    data10[2] = 0;
                    data10[3] = 0;
                }
                Array.Copy(accessParam.ScanBdProperty.MonitorGroupSwapInfo, 0, data10, 4, accessParam.ScanBdProperty.MonitorGroupSwapInfo.Length);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.MonitorGroupSwapInfoAndEnAddr, data10, "SendGroupSwapInfo"));
            }
            // Cabinet info is queued before the single byte 5 sent to FlashCabinetAddr, so the
            // save command comes after the data in the queue. Both steps need the same non-smart,
            // IsSmartNoSend condition.
            if (!accessParam.IsSmartMode && accessParam.IsSmartNoSend && sendData.CabinetInfo != null) {
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.CabinetAddr, sendData.CabinetInfo, "SendCabinetInfo"));
            }
            if (!accessParam.IsSmartMode && accessParam.IsSmartNoSend) {
                byte[] array3 = new byte[1] { 5 };
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.FlashCabinetAddr, array3, "SaveCabinetInfo"));
            }
            // Irregular cabinets report RealPhysicalGroupNum; all others report
            // PhysicalDataGroupNum. The byte cast keeps only the low 8 bits, so 260 would be sent
            // as 4.
            byte b = 0;
            if (accessParam.ScanBdProperty.IsIrRegular) {
                b = (byte)accessParam.ScanBdProperty.RealPhysicalGroupNum;
            }
            else {
                b = (byte)accessParam.ScanBdProperty.PhysicalDataGroupNum;
            }
            byte[] data11 = new byte[1] { b };
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.RealPhysicalGroupNumAddr, data11, "SetScanner_NewOETable"));
            // The real physical group list is sent only for irregular boards, and only when
            // GetRealPhysicalGroup returns true.
            if (accessParam.ScanBdProperty.IsIrRegular && GetRealPhysicalGroup(out var list, accessParam.ScanBdProperty)) {
                byte[] data12 = list.ToArray();
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.IrRegular_RealPhysicalGroupsAddr, data12, "IrRegular_RealPhysicalGroupsAddr"));
            }
            if (accessParam.ScanBdProperty.IsIrRegular) {
                // Each calculator call receives its own Clone() of the board property, and each
                // result is queued only when it is non-null.
                byte[] irCabinetGroupDataOutputOnfo = CommonCaculator.GetIrCabinetGroupDataOutputOnfo((ScanBoardProperty)accessParam.ScanBdProperty.Clone());
                if (irCabinetGroupDataOutputOnfo != null) {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.IrRegular_DataGroupOutputInfoAddr, irCabinetGroupDataOutputOnfo, "SetIrregularCabinetDataGroupOutputInfo"));
                }
                byte[] irCabinetGroupDataOutputOnfoNew = CommonCaculator.GetIrCabinetGroupDataOutputOnfoNew((ScanBoardProperty)accessParam.ScanBdProperty.Clone());
                if (irCabinetGroupDataOutputOnfoNew != null) {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.IrRegular_DataGroupOutputInfoAddrNew, irCabinetGroupDataOutputOnfoNew, "SetIrregularCabinetDataGroupOutputInfoNew"));
                }
            }
            // The thermal compensation switch is always written with a fixed byte of 80.
            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_CloseThermalCompensationSwitchAddr, new byte[1] { 80 }, "CloseThermalCompensationSwitch"));
            // For 64-data-group boards, only the swap info beyond the first 32 bytes goes to the
            // 64-group address. For example, a 64-byte GroupSwapInfo sends bytes 32 to 63, which
            // is 32 bytes.
            if (accessParam.ScanBdProperty.Is64DataGroup && accessParam.ScanBdProperty.GroupSwapInfo.Length > 32) {
                int num2 = accessParam.ScanBdProperty.GroupSwapInfo.Length - 32;
                byte[] array4 = new byte[num2];
                Array.Copy(accessParam.ScanBdProperty.GroupSwapInfo, 32, array4, 0, num2);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Data64GroupOutputInfoAddr, array4, "SetCabinetData64GroupOutputInfo"));
            }
            // The ABCD scan sequence bytes are sent only when the conversion returns a buffer.
            byte[] array5 = CommonCaculator.NewScanABCDCodeToBytes(accessParam.ScanBdProperty.StandardLedModuleProp);
            if (array5 != null) {
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Module_ScanSequenceInfoAddr, array5, "SetModuleScanSequenceInfo"));
            }
            // The module's channel data goes to the remove-chip-channel address whenever the
            // access parameters and the board property are present.
            if (accessParam != null && accessParam.ScanBdProperty != null) {
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Module_RemoveChipChannelAddr, accessParam.ScanBdProperty.StandardLedModuleProp.ChannelData, "SetRemoveChipChannelData"));
            }
            // Maps the flash write speed to a code: 0.75 gives 3, 1.5 gives 2, 3.0 gives 0 and 6.0
            // gives 1. Any other non-zero speed leaves the code at 0, the same as 3.0, and is
            // still sent. A speed of 0 skips the write entirely. All four values are exact in
            // binary floating point, so the equality tests hold for them.
            byte[] array6 = new byte[1];
            if (accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed != 0f) {
                if ((double)accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75) {
                    array6[0] = 3;
                }
                else if ((double)accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5) {
                    array6[0] = 2;
                }
                else if ((double)accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed == 3.0) {
                    array6[0] = 0;
                }
                else if ((double)accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed == 6.0) {
                    array6[0] = 1;
                }
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ScannerSpiSpeedAdjustAddr, array6, ""));
            }
            // Decode parameters and then scan parameters are queued by their helpers at this point
            // in the sequence.
            GetDecodeParamPackageNew(accessParam, sendData, scanBd);
            GetScanParamSendPackageListNew(accessParam, sendData, scanBd);
            // Extra packages from the chip scanner config are each sent to an address formed from
            // HighAddr and LowAddr, with an empty package name.
            List<SendWriteDataPackages> otherSendWriteDataPackages = _chipScannerConfig.GetOtherSendWriteDataPackages();
            if (otherSendWriteDataPackages != null && otherSendWriteDataPackages.Count > 0) {
                foreach (SendWriteDataPackages item in otherSendWriteDataPackages) {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, ((uint)item.HighAddr << 16) | item.LowAddr, item.SendData, ""));
                }
            }
            // In smart mode the linear run-line table generation write is queued. It is marked as
            // the last package unless _isTestMode is set.
            if (accessParam.IsSmartMode) {
                PatchDataWithoutUnLockCodes(out var data13, AddressMapping.GenLinearScanBoardRunLineTableOccupancy, 0);
                bool isLastSendPackage = false;
                if (!_isTestMode) {
                    isLastSendPackage = true;
                }
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.GenLinearScanBoardRunLineTableAddr, data13, "SetGenLinearScanBoardRunLineTable", DeviceTypes.LedController, SendType.WriteData, null, isLastSendPackage));
            }
            // The auto-refresh bytes are queued only when the parameter implements
            // IChipAutoAdjustRefreshRateConfig and returns a non-empty buffer. They go to the
            // address that the config object supplies, not to a fixed mapping.
            if (accessParam != null && accessParam.ScanBdProperty != null && accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam != null && accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig) {
                data = (accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).GetAutoAdjustParamBytes();
                uint addr2 = (accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).AutoAdjustParamAddress;
                if (data != null && data.Length != 0) {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, addr2, data, "SendChipAutoRefreshData"));
                }
            }
            // The readout command packages are the final step queued for this board.
            GetReadoutCommandPackageNew(accessParam, sendData, scanBd);
        }
    }
}
