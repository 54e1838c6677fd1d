/*
 * Builds the write queue that configures one scanner card, selected by sender, port and card index
 * on the chosen port. One method reads a parameter object and a send-data object and turns each
 * setting into a ModelSend task on threadSend, either as a direct byte write or as a write from a
 * temp file. The card-data type picks the path. ScanBoardData sends only the data point table,
 * while the other types send the full setup: modes, scan parameters, RAM tables, gamma, cabinet,
 * flash and chip packages. Point tables are skipped when their MD5 matches the hash stored for
 * that card in the shared Global.PointTableMD5List. Tasks are enqueued in the order the code runs,
 * and several comments below rely on that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Files;



namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Send 设置扫描板相关信息的类
    /// </summary>
    public partial class ScannerPropertyAccessorNew
    {
        /// <summary>
        /// Enqueues tasks only and waits for no reply. The first block runs for every type except
        /// ScanBoardData, the second only for ScanBoardData, and the third again for every other
        /// type. So a ScanBoardData call sends at most one task, the point table, and any other
        /// type sends the full setup list. Sub-steps are delegated to GetGroupGainPackageNew,
        /// GetDecodeParamPackageNew, GetScanParamSendPackageListNew and
        /// GetReadoutCommandPackageNew, which get the same accessParam, sendData and scanBd, so
        /// their output lands at fixed points in the queue.
        /// </summary>
        private void MakeAllScanDBSendPackageListNew(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd, ScanBoardDataType scanBoardDataType)
        {
            // The temp file name joins the port name and the three indexes with separators, so
            // each card gets its own name. Colons and dots are
            // replaced so the port name is usable as a file name.
            string fileName = (_selectPortName + "_" + scanBd.SenderIndex.ToString() + "_" + scanBd.PortIndex.ToString() + "_" + scanBd.ScanBdIndex.ToString()).Replace(":", "_").Replace(".", "_") + ".tmp";
            // CreateDirectory does nothing if the folder already exists, so it is safe to call on
            // every run. Every temp file path below is built under this folder.
            Directory.CreateDirectory(ConstValue.TEMP_FOLDER + "IrrgularFile\\");
            // Set before each WriteFile task and reused for the next, so each task gets the path
            // that was current when it was created.
            string filePath = null;
            // Runs before any task is enqueued, so whatever it resets for this card is in place
            // before the first send.
            ResetScanBdRdNoSendParamsList(accessParam, sendData, scanBd);

            //1,21bit发送
            byte[] scanner22bitEnableData = null;

            // Setup block for every type other than ScanBoardData. Its tasks go out before the
            // shared OE and gamma section further down.
            if (scanBoardDataType != ScanBoardDataType.ScanBoardData)
            {
                //发送语句-发送坐标表之前 扫描板的相关信息

                //设置扫描板允许接收21位扫描码
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner22bitEnableAddr, new byte[] { 100 }, "GetImageEngine22BitSendPackages", DeviceTypes.Scanner, SendType.WriteData));


                #region 自检模式发送

                //设置扫描板自检模式
                if (!accessParam.IsSmartMode)
                {
                    // The helper fills the out buffer from the occupancy constant and the
                    // test-mode value. That buffer, not the raw enum, is what gets written to
                    // SelfTestModeAddr. In smart mode this write is left out.
                    PatchDataWithoutUnLockCodes(out scanner22bitEnableData, AddressMapping.SelfTestModeOccupancy, (Int32)sendData.TestMode);
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.SelfTestModeAddr, scanner22bitEnableData, "SetSelfTestMode", DeviceTypes.Scanner, SendType.WriteData));
                }

                // AutoRefreshRate is passed through as given, with no patching, unlike the
                // self-test mode above.
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.AutoRefreshRateAddr, sendData.AutoRefreshRate, "SetScanner_AutoRefreshRate", DeviceTypes.Scanner, SendType.WriteData));

                byte[] SmartSetModeData = null;
                PatchDataWithoutUnLockCodes(out SmartSetModeData, AddressMapping.SmartSetModeOccupancy, sendData.SmartSetMode);
                // Writes SmartSetMode as a single raw byte to SmartSetModeAddr.
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.SmartSetModeAddr, new byte[] { sendData.SmartSetMode }, "SetSmartSetMode", DeviceTypes.Scanner, SendType.WriteData));
                // Logs the mode value that was just queued.
                OutputDebugInfo("设置SetSmartSetMode（当前工作模式）：" + sendData.SmartSetMode.ToString());


                #endregion


                //扫描参数
                #region 扫描参数发送
                if (sendData.GroupDataList != null && sendData.GroupDataList.Count > 0)
                {
                    // Each group entry becomes one write. An empty or null list sends nothing
                    // here.
                    for (int i = 0; i < sendData.GroupDataList.Count; i++)
                    {
                        GroupData data = sendData.GroupDataList[i];
                        // The 32-bit target is AddrHigh shifted left 16 and OR'd with AddrLow. The
                        // loop index goes into the task name (SendScannerParams0,
                        // SendScannerParams1, …) so each group can be told apart in responses or
                        // logs.
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, (uint)data.AddrHigh << 16 | data.AddrLow, data.Data, "SendScannerParams" + i.ToString(), DeviceTypes.Scanner, SendType.WriteData)); 
                    }
                }


                // The address is split into 16-bit halves and rejoined at the send, so the value
                // that reaches ModelSend is the same as the constant.
                int tmpAddres = 0x02000105;
                ushort tmpAddresHigh = (ushort)(tmpAddres >> 16);
                ushort tmpAddresLow = (ushort)tmpAddres;

                // Only the chip's ICNumber, as one byte, is written here, and the task name
                // SendScannerParams4 is fixed.
                byte[] scannerOvertimeData = new byte[] { accessParam.ScanBdProperty.ICNumber };
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex,
                    ((UInt32)tmpAddresHigh << 16) | tmpAddresLow,
                    scannerOvertimeData, "SendScannerParams4", DeviceTypes.Scanner, SendType.WriteData));
                // The message has no value in it. It only marks in the log that the scan-parameter
                // writes were queued.
                OutputDebugInfo("设置SendScannerParams" );
                #endregion

                //低灰慢扫RegGroups
                #region 低灰慢扫参数发送
                if (sendData != null && sendData.RegGoups != null && sendData.RegGoups.Length > 0)
                {
                    //以下修改了协议，将状态机配置信息改为临时RAM配置
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Register5359Addres, sendData.RegGoups, "SetRegGoupsPackage", DeviceTypes.Scanner, SendType.WriteData));
                } 
                #endregion

                #region  数码管 芯片扫描参数设置发送
                //数码管参数数据需要在发送完毕扫描参数之后才可以设置，否则会出现内存溢出
                //这些数据不能被缓存，必须直接设置，否则会造成内存冲突，数据顺序出现错乱
                if (sendData != null && sendData.DecodeChipParam != null && sendData.DecodeChipParam.Count > 0)
                {
                    // One write per decode-chip entry. Each uses its own split address (high << 16
                    // | low) and its ScanParamDataBytes. Because the block comes after the
                    // scan-parameter writes, these entries go out after them in the queue.
                    for (int num = 0; num < sendData.DecodeChipParam.Count; num++)
                    {
                        // All entries share the task name SendScannerDecodeParams, so responses
                        // for them cannot be told apart by name.
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, (uint)sendData.DecodeChipParam[num].Address.HightAddress << 16 | sendData.DecodeChipParam[num].Address.LowAddress, sendData.DecodeChipParam[num].ScanParamDataBytes, "SendScannerDecodeParams", DeviceTypes.Scanner, SendType.WriteData));
                    }
                } 
                #endregion

                #region 刻度信息发送
                // The scale value is cast to one byte, so only its low 8 bits are sent.
                byte[] ScaleInfo = new byte[1]{(byte)sendData.ScaleInfo};
                // The scale byte is written only in smart mode.
                if (accessParam.IsSmartMode && ScaleInfo != null)
                {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ScaleInfoAddr, ScaleInfo, "SetScanner_MutiChipRamA", DeviceTypes.Scanner, SendType.WriteData));
                } 
                #endregion

                #region 发送芯片RamA表相应数据
                //设置SetScanner_MutiChipRamA(多芯片RamA表)

                List<byte[]> ramTable = sendData.RamTable;
                // When ramTable is present, the code reads indexes 0 to 3 without a count check,
                // so the list must hold at least four arrays or the index access throws.
                if (ramTable != null)
                {
                    // The file name picked here is used only in the debug messages below. The RAM
                    // data itself comes from ramTable, whichever name is chosen.
                    string chipFileName = ConstValue.CHIP_RAMTABLE_FILENAME;
                    if (accessParam.ScanBdProperty.IsOpenClearBlankLine)//打开不计算消除空白行，采用新数据
                    {
                        chipFileName = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
                    }
                    // RamA, RamB, RamC and RamD go to four separate addresses in that order, one
                    // task each.
                    byte[] ramA = ramTable[0];
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipRamAAddr, ramA, "SetScanner_MutiChipRamA", DeviceTypes.Scanner, SendType.WriteData));
                    OutputDebugInfo("设置SetScanner_MutiChipRamA(多芯片RamA表):" + chipFileName);

                    //设置SetScanner_MutiChipRamB(多芯片RamB表)区域
                    byte[] ramB = ramTable[1];
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipRamBAddr, ramB, "SetScanner_MutiChipRamB", DeviceTypes.Scanner, SendType.WriteData));
                    OutputDebugInfo("设置SetScanner_MutiChipRamB(多芯片RamB表):" + chipFileName);

                    //设置SetScanner_MutiChipRamC(多芯片RamC表)区域
                    byte[] ramC = ramTable[2];
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipRamCAddr, ramC, "SetScanner_MutiChipRamC", DeviceTypes.Scanner, SendType.WriteData));
                    OutputDebugInfo("设置SetScanner_MutiChipRamC(多芯片RamC表):" + chipFileName);

                    //设置SetScanner_MutiChipRamD(多芯片RamD表)区域
                    byte[] ramD = ramTable[3];
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipRamDAddr, ramD, "SetScanner_MutiChipRamD", DeviceTypes.Scanner, SendType.WriteData));
                    OutputDebugInfo("设置SetScanner_MutiChipRamD(多芯片RamD表):" + chipFileName);

                    //ICRam数据区
                    byte[] ICRamAData = accessParam.ScanBdProperty.ICRamAData;
                    // The ICRamA table is queued only when IsNotAllZero returns true for it. The
                    // same test guards ICRamD below. Both depend on ramTable being non-null, since
                    // they sit inside this block.
                    if (IsNotAllZero(ICRamAData))
                    {
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipICRamAAddr, ICRamAData, "SetScanner_MutiChipICRamA", DeviceTypes.Scanner, SendType.WriteData));
                        OutputDebugInfo("设置SetScanner_MutiChipICRamA(多芯片ICRamA表):" + chipFileName);
                    }

                    // Same gate as ICRamA, but for the D table and its own address.
                    byte[] ICRamDData = accessParam.ScanBdProperty.ICRamDData;
                    if (IsNotAllZero(ICRamDData))
                    {
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Scanner_MutiChipICRamDAddr, ICRamDData, "SetScanner_MutiChipICRamD", DeviceTypes.Scanner, SendType.WriteData));
                        OutputDebugInfo("设置SetScanner_MutiChipICRamD(多芯片ICRamD表):" + chipFileName);
                    }
                }
                #endregion

                #region 发送模块走线表

                //设置SetModuleRunLineTable区域
                filePath = ConstValue.TEMP_FOLDER + "IrrgularFile\\SetModuleRunLineTable" + fileName;
                // The flash point table is first saved to a per-card temp file. The WriteFile task
                // then carries both the array and that path.
                SavePointTableDataToFile(accessParam.ScanBdProperty, filePath, sendData.FlashPointTable);
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ModuleRunLineTableAddr, sendData.FlashPointTable, "SetModuleRunLineTable", DeviceTypes.Scanner, SendType.WriteFile, filePath));

                // Builds a debug string of the table with a dash after each byte. For example {3,
                // 0, 12} becomes "3-0-12-". Because string += runs once per byte, long tables cost
                // time to log. Access to FlashPointTable.Length assumes the array is not null.
                string LineTable = string.Empty;
                for (int i = 0; i < sendData.FlashPointTable.Length; i++)
                {
                    LineTable += sendData.FlashPointTable[i].ToString() + "-";
                }
                OutputDebugInfo("走线表：" + LineTable); 
                #endregion
            }

            // Data-only path. For ScanBoardData, this is the only task the method can enqueue.
            if ((scanBoardDataType == ScanBoardDataType.ScanBoardData))
            {
                #region 设置数据走线表
                // A null or empty point table sends nothing, and it leaves the stored hash
                // untouched.
                if (sendData.ScanBDPointTable != null && sendData.ScanBDPointTable.Length > 0)
                {
                    // This key puts the port name last, unlike the OEData key further down, so the
                    // two keep separate entries while cards on different ports do not share one.
                    string key = string.Format("{0}-{1}-{2}@{3}", scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, _selectPortName);
                    // The MD5 of the table is compared with the last hash stored for this key. If
                    // they match, the table is not resent. The first call for a key always sends,
                    // because lastMd5Hash stays null.
                    string md5Hash = Global.GetMD5Hash(sendData.ScanBDPointTable);
                    string lastMd5Hash = null;
                    if (Global.PointTableMD5List.ContainsKey(key))
                    {
                        lastMd5Hash = Global.PointTableMD5List[key];
                    }

                    // The new hash is stored as soon as the task is queued, not after the card
                    // answers. A send that fails later still counts as sent for the next
                    // comparison.
                    if (md5Hash != lastMd5Hash)
                    {
                        //如果当前的坐标表与上次发送成功的不相同 则发送数据信息
                        if (Global.PointTableMD5List.ContainsKey(key))
                        {
                            Global.PointTableMD5List[key] = md5Hash;
                        }
                        else
                        {
                            Global.PointTableMD5List.Add(key, md5Hash);
                        }

                        // The response method name and the last-send flag are set only when
                        // sendData.IsLastSend is true. Otherwise the task goes out with an empty
                        // name and false.
                        string responseMethodName = string.Empty;
                        Boolean isLastSend = false; ;
                        if (sendData.IsLastSend)
                        {
                            responseMethodName = "SetScanBoardRunLineTableNew";
                            isLastSend = true;
                        }

                        // The file prefix SetScanBoardRunLineTableNew keeps this temp file apart
                        // from the OE path's SetScanBoardRunLineTable file for the same card.
                        filePath = ConstValue.TEMP_FOLDER + "IrrgularFile\\SetScanBoardRunLineTableNew" + fileName;
                        SavePointTableDataToFile(accessParam.ScanBdProperty, filePath, sendData.ScanBDPointTable);
                        // This call passes the table, the file and isLastSend, and writes to
                        // ScanBoardRunLineTableAddrNew, not the older address used in the OE path.
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ScanBoardRunLineTableAddrNew, sendData.ScanBDPointTable, responseMethodName, DeviceTypes.Scanner, SendType.WriteFile, filePath, isLastSend));
                    }
                }
                #endregion
            } 

            #region 设置其他信息
            // Shared section for every non-ScanBoardData type. Point-table and OE writes depend on
            // flags, while gamma, cabinet, chip and readout writes follow.
            if (scanBoardDataType != ScanBoardDataType.ScanBoardData)
            {
                // Only the OEData type re-sends the point table here, with the same hash skip as
                // above but under its own key.
                if (scanBoardDataType == ScanBoardDataType.OEData)//非调亮度模式
                {
                    #region 设置数据走线表

                    // The key format is port first, so the hash stored for a card here is separate
                    // from the one the ScanBoardData path stores for the same card.
                    if (sendData.ScanBDPointTable != null && sendData.ScanBDPointTable.Length > 0)
                    {
                        // This key includes the port name, so it never collides with the
                        // port-last keys used by the ScanBoardData branch in the same dictionary.
                        string key = string.Format("{0}-{1}-{2}-{3}", _selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex);
                        string md5Hash = Global.GetMD5Hash(sendData.ScanBDPointTable);
                        string lastMd5Hash = null;
                        if (Global.PointTableMD5List.ContainsKey(key))
                        {
                            lastMd5Hash = Global.PointTableMD5List[key];
                        }

                        if (md5Hash != lastMd5Hash)
                        {
                            //如果当前的坐标表与上次发送成功的不相同 则发送数据信息
                            if (Global.PointTableMD5List.ContainsKey(key))
                            {
                                Global.PointTableMD5List[key] = md5Hash;
                            }
                            else
                            {
                                Global.PointTableMD5List.Add(key, md5Hash);
                            }

                            filePath = ConstValue.TEMP_FOLDER + "IrrgularFile\\SetScanBoardRunLineTable" + fileName;
                            SavePointTableDataToFile(accessParam.ScanBdProperty, filePath, sendData.ScanBDPointTable);
                            // The data argument is null, so the card gets the table only through
                            // the temp file saved just before.
                            threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ScanBoardRunLineTableAddr, null, "SetScanBoardRunLineTable", DeviceTypes.Scanner, SendType.WriteFile, filePath));
                        }
                    }
                    #endregion
                }

                // With IsOEData set, an empty OE table file is written first and then the new OE
                // data, if any.
                if (sendData.IsOEData)
                {
                    //发送语句-发送OE数据之前 扫描板的相关信息

                    byte[] oeData = sendData.NewOEData;
                    //发送语句-发送OE数据区域

                    //原大小反馈表   
                    filePath = ConstValue.TEMP_FOLDER + "IrrgularFile\\SetOETable" + fileName;
                    // Passing null makes the helper write an empty file at this path, which the
                    // next task then sends to OETableAddr.
                    SavePointTableDataToFile(accessParam.ScanBdProperty, filePath, null);//创建空文件
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.OETableAddr, null, "SetOETable", DeviceTypes.Scanner, SendType.WriteFile, filePath));

                    //OE大小反馈表      
                    if (oeData != null && oeData.Length > 0)
                    {
                        // New OE data is sent only when it is non-null and non-empty. The
                        // original-size table above is queued either way.
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.NewOETableAddr, oeData, "SetScanner_NewOETable", DeviceTypes.Scanner, SendType.WriteData));
                    }
                }



                //添加伽玛表
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.RedGammaTableAddr, null, "SetRedGammaTable", DeviceTypes.Scanner, SendType.WriteFile, ConstValue.TEMP_GAMMA_FILE));

                //添加多色彩伽玛表
                bool isRealGamma2x = false, isRealGamma22 = false, isRealGamma28 = false;
                // The gamma value is mapped to three flags, and only isRealGamma2x is used below.
                CustomTransform.RealGammaToLogicalGamma(accessParam.ScanBdProperty.GammaValue, out isRealGamma2x, out isRealGamma22, out isRealGamma28);
                // Green and blue gamma are sent only when the IC supports multicolor gamma and the
                // real-2.0 flag is set. Otherwise only the red table is sent.
                if (accessParam.ScanBdProperty.isSupportMulticolorGamma && isRealGamma2x)//当是支持真2.0Gamma并且IC支持多彩色Gamma才发送多彩色Gamma
                {
                    //绿色
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, accessParam.ScanBdProperty.GreenGammaTable, true);
                    // The green file is rewritten from GreenGammaTable just before this task. The
                    // red and blue paths are sent as they stand on disk, with no write in this
                    // method.
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.GreenGammaTableAddr, null, "SetGreenGammaTable", DeviceTypes.Scanner, SendType.WriteFile, ConstValue.TEMP_GREEN_GAMMA_FILE));
                    //蓝色
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.BlueGammaTableAddr, null, "SetBlueGammaTable", DeviceTypes.Scanner, SendType.WriteFile, ConstValue.TEMP_BLUE_GAMMA_FILE));
                }

                //发送低灰校正表
                if (sendData.LowGrayQueryData != null)
                {
                    // The low-gray table is sent only when present. It reuses the task name
                    // SetScanner_NewOETable, so by name its response looks like the OE one.
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.LowGrayCodeTableAddr, sendData.LowGrayQueryData, "SetScanner_NewOETable", DeviceTypes.Scanner, SendType.WriteData));
                }

                //发送扫描板组数据
                GetGroupGainPackageNew(accessParam, sendData, scanBd);

                //变态箱配置数据
                byte[] irCabinetData = sendData.IrCabinetData;
                // Cabinet config is sent only when it is present and at most 4096 bytes long.
                // Larger arrays are dropped with no message.
                if (irCabinetData != null && irCabinetData.Length <= 4096)
                {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ScannerIrCanbinetCfgAddr, irCabinetData, "SetScannerIrCabientCfg", DeviceTypes.Scanner, SendType.WriteData));
                }

                //亮板灰度拓扑配置数据
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.LightPlankFlashTopologyAddr, sendData.LightPlankFlashData, "SetLightPlankFlashTopology", DeviceTypes.Scanner, SendType.WriteData));

                #region 设置控件交换
                // Swap info, cabinet info and the save command below all need the same condition:
                // not smart mode and IsSmartNoSend set.
                if (!accessParam.IsSmartMode && accessParam.IsSmartNoSend)
                {
                    // Builds a 4-byte header before the swap info. For example, 8 bytes of info
                    // give a 12-byte buffer. Byte 0 is 0x05 when swap is enabled and 0x00 when it
                    // is not, and bytes 1 to 3 are always 0.
                    int length = accessParam.ScanBdProperty.MonitorGroupSwapInfo.Length + 4;
                    byte[] datas = new byte[length];
                    if (accessParam.ScanBdProperty.MonitorGroupSwapEnable)
                    {
                        datas[0] = 0x05;
                        datas[1] = 0x00;
                        datas[2] = 0x00;
                        datas[3] = 0x00;
                    }
                    else
                    {
                        datas[0] = 0x00;
                        datas[1] = 0x00;
                        datas[2] = 0x00;
                        datas[3] = 0x00;
                    }
                    // The swap info is copied right after the header, from offset 4.
                    Array.Copy(accessParam.ScanBdProperty.MonitorGroupSwapInfo, 0, datas, 4, accessParam.ScanBdProperty.MonitorGroupSwapInfo.Length);
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.MonitorGroupSwapInfoAndEnAddr, datas, "SendGroupSwapInfo", DeviceTypes.Scanner, SendType.WriteData));
                } 
                #endregion

                #region 柜体信息的保存
                // Cabinet info is written only when present, under the same condition as the swap
                // block.
                if (!accessParam.IsSmartMode && accessParam.IsSmartNoSend && sendData.CabinetInfo != null)
                {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.CabinetAddr, sendData.CabinetInfo, "SendCabinetInfo", DeviceTypes.Scanner, SendType.WriteData));
                }

                if (!accessParam.IsSmartMode && accessParam.IsSmartNoSend)
                {
                    // The single-byte 0x05 to FlashCabinetAddr is queued after the cabinet info,
                    // so the save command comes after the data it stores. It is sent even when
                    // CabinetInfo was null.
                    byte[] releaseData = new byte[] { 0x05 };
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.FlashCabinetAddr, releaseData, "SaveCabinetInfo", DeviceTypes.Scanner, SendType.WriteData));
                } 
 

                #endregion
                #region 柜体变更信息

                // The group-count byte depends on the cabinet type. Regular cabinets use
                // PhysicalDataGroupNum. Irregular cabinets use PhysicalDataGroupNum for the
                // 64-to-32 and LS-parallel modes, and RealPhysicalGroupNum for all other modes.
                byte realPhysicalByte = 0x00;
                if (accessParam.ScanBdProperty.IsIrRegular)
                {
                    if (accessParam.ScanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.IR_CABINET_TYPE_64Group_TO_32Group || accessParam.ScanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.IR_CABINET_TYPE_LSPARALLEL)//设置驱动芯片数据组数 需根据变态箱等数据二次规整
                    {
                        realPhysicalByte = (Byte)accessParam.ScanBdProperty.PhysicalDataGroupNum;
                    }
                    else
                    {
                        realPhysicalByte = (Byte)accessParam.ScanBdProperty.RealPhysicalGroupNum;
                    }
                }
                else//设置驱动芯片数据组数 不做二次规整
                {
                    realPhysicalByte = (Byte)accessParam.ScanBdProperty.PhysicalDataGroupNum;
                }

                byte[] RealPhysicalGroupNum = new Byte[1]{realPhysicalByte};
                // Reuses the task name SetScanner_NewOETable, although the target is
                // RealPhysicalGroupNumAddr.
                threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.RealPhysicalGroupNumAddr, RealPhysicalGroupNum, "SetScanner_NewOETable", DeviceTypes.Scanner, SendType.WriteData));
                #region 变态箱数据发送和64数据寄存器的发送（mark）
                if (accessParam.ScanBdProperty.IsIrRegular)
                {
                    List<byte> realPhysicalGroup;
                    // The group list is sent only when GetRealPhysicalGroup returns true. On false
                    // the list is ignored.
                    if (GetRealPhysicalGroup(out realPhysicalGroup, accessParam.ScanBdProperty))
                    {
                        byte[] realPhysicalGroupArray = realPhysicalGroup.ToArray();
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.IrRegular_RealPhysicalGroupsAddr, realPhysicalGroupArray, "IrRegular_RealPhysicalGroupsAddr", DeviceTypes.Scanner, SendType.WriteData));
                    }
                }

                if (accessParam.ScanBdProperty.IsIrRegular)//设置当前不规则物理排布下对应的驱动芯片数据
                {
                    // The calculator gets a clone of the property object, not the live one. A null
                    // result skips the write.
                    byte[] physicalPointsNum = CommonCaculator.GetIrCabinetGroupDataOutputOnfo(accessParam.ScanBdProperty.Clone() as ScanBoardProperty);
                    if (physicalPointsNum != null)
                    {
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.IrRegular_DataGroupOutputInfoAddr, physicalPointsNum, "SetIrregularCabinetDataGroupOutputInfo", DeviceTypes.Scanner, SendType.WriteData));
                    }
                }

                if (accessParam.ScanBdProperty.Is64DataGroup)//M100_31的新增需求
                {
                    // Only the part beyond the first 32 bytes is sent. For example, 48 bytes of
                    // GroupSwapInfo send the 16 bytes at offsets 32 to 47. With 32 bytes or fewer,
                    // nothing is sent.
                    if (accessParam.ScanBdProperty.GroupSwapInfo.Length > 32)
                    {
                        int len = accessParam.ScanBdProperty.GroupSwapInfo.Length - 32;
                        byte[] info = new byte[len];
                        Array.Copy(accessParam.ScanBdProperty.GroupSwapInfo, 32, info, 0, len);
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Data64GroupOutputInfoAddr, info, "SetCabinetData64GroupOutputInfo", DeviceTypes.Scanner, SendType.WriteData));
                    }
                }
                #endregion


                #region  设置标准模组扫描IC的扫描顺序
                // The scan-order bytes are derived from the standard module settings and sent only
                // when the converter returns non-null.
                byte[] moduleScanSequenceInfo = CommonCaculator.NewScanABCDCodeToBytes(accessParam.ScanBdProperty.StandardLedModuleProp);
                if (moduleScanSequenceInfo != null)
                {
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Module_ScanSequenceInfoAddr, moduleScanSequenceInfo, "SetModuleScanSequenceInfo", DeviceTypes.Scanner, SendType.WriteData));
                }
                #endregion

                #region 设置IC芯片开关信息
                if (accessParam != null && accessParam != null && accessParam.ScanBdProperty != null)
                {
                    // Sends the module's ChannelData under the null check on accessParam and
                    // ScanBdProperty. StandardLedModuleProp itself is not checked.
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.Module_RemoveChipChannelAddr, accessParam.ScanBdProperty.StandardLedModuleProp.ChannelData, "SetRemoveChipChannelData", DeviceTypes.Scanner, SendType.WriteData));
                }
                #endregion

                #region FLASH数据发送
                byte[] flashSpeed = new byte[1];
                // A speed of 0 skips this write. The float values map to codes: 0.75 gives 3, 1.5
                // gives 2, 3 gives 0 and 6 gives 1. Any other nonzero speed leaves the byte at its
                // default 0, the same code as 3, and is still sent.
                if (accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed != 0)
                {
                    if (accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75f)
                    {
                        flashSpeed[0] = 0x03;
                    }
                    else if (accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5f)
                    {
                        flashSpeed[0] = 0x02;
                    }
                    else if (accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed == 3)
                    {
                        flashSpeed[0] = 0x00;
                    }
                    else if (accessParam.ScanBdProperty.FlashPTopology.FlashWriteSpeed == 6)
                    {
                        flashSpeed[0] = 0x01;
                    }

                    // Sent with an empty response name.
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.ScannerSpiSpeedAdjustAddr, flashSpeed, "", DeviceTypes.Scanner, SendType.WriteData));
                }
                #endregion 
                #endregion
                // Decode parameters are queued after the flash speed and before the scan
                // parameters.
                GetDecodeParamPackageNew(accessParam, sendData, scanBd);//设置扫描板的译码参数

                // Scan parameters, such as the IC options and current level, come after the decode
                // parameters in the queue.
                GetScanParamSendPackageListNew(accessParam, sendData, scanBd);//发送扫描参数（修改ic下拉菜单选项、电流档位）

                #region 发送扩展包各款芯片通用包
                List<SendWriteDataPackages> otherSendPackages = null;
                // Extension packages come from the chip configuration. A null or empty list adds
                // nothing.
                otherSendPackages = _chipScannerConfig.GetOtherSendWriteDataPackages();
                if (otherSendPackages != null && otherSendPackages.Count > 0)
                {
                    foreach (SendWriteDataPackages package in otherSendPackages)
                    {
                        // This shifts the high address by 16 bits like the other split
                        // addresses above. For example, high 0x0200 and low 0x0105 give 0x02000105.
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, (uint)package.HighAddr << 16 | package.LowAddr, package.SendData, "", DeviceTypes.Scanner, SendType.WriteData));
                    }
                }
                #endregion

                #region 智能清零
                // In smart mode, a patched zero value is written to the linear run-line address.
                // The task is marked as last unless _isTestMode is set.
                if (accessParam.IsSmartMode)
                {
                    byte[] globalTestMask = null;
                    PatchDataWithoutUnLockCodes(out globalTestMask, AddressMapping.GenLinearScanBoardRunLineTableOccupancy, 0);
                    bool isLast = false;
                    if (!_isTestMode)
                    {
                        isLast = true;
                    }
                    // This task passes null for the file path, together with the isLast flag.
                    threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, AddressMapping.GenLinearScanBoardRunLineTableAddr, globalTestMask, "SetGenLinearScanBoardRunLineTable", DeviceTypes.Scanner, SendType.WriteData, null, isLast));
                }
                #endregion

                #region 芯片自动调节刷新率处理

                // Runs only when the refresh-rate parameter exists and implements
                // IChipAutoAdjustRefreshRateConfig.
                if (accessParam != null && accessParam != null && accessParam.ScanBdProperty != null && accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam != null && accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
                {
                    Byte[] autoAdjustRefreshParam = (accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).GetAutoAdjustParamBytes();
                    UInt32 autoAdjustParamAddress = 0x2D000000u;

                    // The target address is taken from the config object. Both the bytes and the
                    // address come from the same cast object.
                    autoAdjustParamAddress = (accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).AutoAdjustParamAddress;
                    // Empty or null parameter bytes skip the write.
                    if (autoAdjustRefreshParam != null && autoAdjustRefreshParam.Length > 0)
                    {
                        threadSend.EnqueueTask(new ModelSend(_selectPortName, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ScanBdIndex, autoAdjustParamAddress, autoAdjustRefreshParam, "SendChipAutoRefreshData", DeviceTypes.Scanner, SendType.WriteData));
                    }
                }
                #endregion
                // The readout command is the last thing queued for this card, after every write
                // above.
                GetReadoutCommandPackageNew(accessParam, sendData, scanBd);//发送芯片读取命令
            }
            #endregion
        }
    }
}
