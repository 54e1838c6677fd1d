/*
 * Builds the byte payloads and register groups that configure a scan board, all read from the
 * ScanBoardProperty carried in a ScanDBAccessParams. Each private method turns one aspect of that
 * property into bytes, GroupData records or temporary files: flash topology, irregular cabinets,
 * RAM tables, gamma and OE tables, point tables, refresh rate, cabinet details and decoder
 * parameters. Several methods also write back into accessParam.ScanBdProperty (RAM data,
 * ShiftUnitNum, PointNumberPerDriver, IsSupportChipAutoRate), so later calls that use the same
 * params object see those values. The shared _chipScannerConfig field supplies the chip-specific
 * gamma, OE, smart-mode and property-update logic.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Evtavo.Platform.DAL.Player.Access;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessorBase;
using SyveTra.GigabitSystem.Log;
using Appication = SyveTra.GigabitSystem.Common.ConstValue;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.AsyncDeviceMessageProxy;
using SyveTra.Message.Client;
using SyveTra.Message.Client.Engine;
using Nova.LCTDomainData;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Class is used to access the Properties of ScanBoard from DataBase.
    /// </summary>
    public partial class ScannerPropertyAccessorNew
    {
        /// <summary>
        /// Get LightPalnk's flash topology bytes seqs.
        /// </summary>
        /// <param name="accessParam">
        /// Scanboard which could be used to access the property in database.
        /// </param>
        /// <returns>
        /// The flash topology bytes.
        /// </returns>
        private byte[] GetLightPlankFlashData(ScanDBAccessParams accessParam)
        {
            // Stays null when the board has no flash topology, so callers must accept a null
            // payload.
            byte[] retBytes = null;
            FlashTopology flashTopText = accessParam.ScanBdProperty.FlashPTopology;
            if (flashTopText == null)
            {
                return retBytes;
            }

            FlashPublicTopology pubTopText = flashTopText.FlashPubTopology;
            // The default payload is only the 16-byte header record. It is enlarged only when both
            // valid markers match the invalid-mode values and a per-flash list exists.
            retBytes = new byte[16];

            // The flash count is rows times columns, and any product above 0xff is replaced by
            // 0xe1. For example, 16 rows by 20 columns gives 320, which becomes 225, so the
            // enlarged buffer is (225 + 1) * 16 = 3616 bytes.
            int flashNums = pubTopText.FlashRows * pubTopText.FlashCols;
            flashNums = flashNums > 0xff ? 0xe1 : flashNums;
            if (pubTopText.TopoInfoValidL == (int)FlashTopologyInValidMode.InValidLowAddress
                && pubTopText.TopoInfoValidH == (int)FlashTopologyInValidMode.InvalidHighAddress
                && flashTopText.FlashTopologyAndMeaasges != null)
            {
                // The buffer holds one header plus one 16-byte record per flash. For example, 2
                // rows by 3 columns gives (6 + 1) * 16 = 112 bytes.
                retBytes = new byte[(flashNums + 1) * 16];
            }

            // Header bytes 0 to 3 are the two valid markers, the row count and the column count,
            // each truncated to one byte. Header bytes 4 to 15 stay zero.
            retBytes[0] = (byte)pubTopText.TopoInfoValidL;
            retBytes[1] = (byte)pubTopText.TopoInfoValidH;
            retBytes[2] = (byte)pubTopText.FlashRows;
            retBytes[3] = (byte)pubTopText.FlashCols;

            // Record i starts at byte 16 * i, so the 1-based index puts the first record directly
            // after the header.
            int i = 1;
            if (pubTopText.TopoInfoValidL == (int)FlashTopologyInValidMode.InValidLowAddress
                && pubTopText.TopoInfoValidH == (int)FlashTopologyInValidMode.InvalidHighAddress
                && flashTopText.FlashTopologyAndMeaasges != null)
            {
                // The loop writes one record per list entry, starting at offset 16. Entries beyond
                // the capped flashNums are not written. Bytes
                // 1, 14 and 15 of each record stay zero.
                foreach (var perFlashInf in flashTopText.FlashTopologyAndMeaasges)
                {
                    // This stops a list that is longer than flashNums from writing past the
                    // buffer. A shorter list leaves the trailing records all zero.
                    if (i > flashNums)
                    {
                        break;
                    }

                    // Byte 0 of each record is the existence flag.
                    retBytes[16 * i] = perFlashInf.ThisFlashExist ? (byte)FlashTopologyPerFlashExistMode.ExistEnable : (byte)FlashTopologyPerFlashExistMode.ExistDisable;
                    retBytes[16 * i + 2] = (byte)perFlashInf.SerialNumOfThisBus;
                    retBytes[16 * i + 3] = (byte)perFlashInf.TotalFlashCascadedOnThisBus;
                    retBytes[16 * i + 4] = (byte)perFlashInf.FlashSerialNumOnThisBus;
                    retBytes[16 * i + 5] = (byte)perFlashInf.StartXOfThisFlash;
                    // The 16-bit fields are stored low byte first. For example, a StartX of 300
                    // (0x012C) is written as 0x2C, 0x01, and any bits above 16 are dropped.
                    retBytes[16 * i + 6] = (byte)(perFlashInf.StartXOfThisFlash >> 8);
                    retBytes[16 * i + 7] = (byte)perFlashInf.StartYOfThisFlash;
                    retBytes[16 * i + 8] = (byte)(perFlashInf.StartYOfThisFlash >> 8);
                    retBytes[16 * i + 9] = (byte)perFlashInf.PixelColsOfThisFlash;
                    retBytes[16 * i + 10] = (byte)(perFlashInf.PixelColsOfThisFlash >> 8);
                    retBytes[16 * i + 11] = (byte)perFlashInf.PixelRowsOfThisFlash;
                    retBytes[16 * i + 12] = (byte)(perFlashInf.PixelRowsOfThisFlash >> 8);
                    retBytes[16 * i + 13] = (byte)perFlashInf.GroupNumInModule;
                    i++;
                }
            }

            return retBytes;
        }

        private byte[] GetIrCabinetData(ScanDBAccessParams accessParam)
        {
            byte[] irData = null;

            // ResetCabinetInfo is applied to the object returned by Clone(), not to
            // accessParam.ScanBdProperty itself.
            ScanBoardProperty scanProp = (ScanBoardProperty)accessParam.ScanBdProperty.Clone();
            this.ResetCabinetInfo(ref scanProp);
            // irData stays null only if the clone kept a null IrCabinetProp, because the reset
            // branch always assigns one.
            if (scanProp.IrCabinetProp != null)
            {
                CustomTransform.SaveIrCabinetPropToData(scanProp.IrCabinetProp, out irData);
            }

            // The array is formatted through its ToString, so the log shows a type name, or
            // nothing when null, rather than the bytes.
            string info = string.Format("{0}: GetIrCabinetData // irData = {1}", "ScannerPropertyAccessor", irData);
            SystemLogCtrl.Debug(info);
            return irData;
        }

        private void ResetCabinetInfo(ref ScanBoardProperty scanBoardProp)
        {
            // The cabinet is rebuilt unless IsIrRegular is true and the mode is neither Irregular
            // nor Disperse. A non-irregular board, an Irregular mode or a Disperse mode each get a
            // fresh single-module cabinet built from StandardLedModuleProp.
            if (!(scanBoardProp.IsIrRegular && CommonIrCabinetType.Irregular != scanBoardProp.CommonIrCabinetMode)
                || (CommonIrCabinetType.Disperse == scanBoardProp.CommonIrCabinetMode))
            {
                // Any existing IrCabinetProp on the passed object is replaced rather than edited.
                scanBoardProp.IrCabinetProp = new IrRegularCabinetProperty();
                IrRegularCabinetProperty.ModuleInIrRegularCabinet tempModuleIrReg = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
                tempModuleIrReg.ModuleProperty = scanBoardProp.StandardLedModuleProp;
                scanBoardProp.IrCabinetProp.ModuleListInCabinet.Add(tempModuleIrReg);
            }
        }

        private byte[] GetDoubleLock(ScanDBAccessParams accessParam)
        {
            var islock = accessParam.ScanBdProperty.IsStartDoubleLock;
            var CurrentPosition = accessParam.ScanBdProperty.CurrentPosition;
            var currentPhase = accessParam.ScanBdProperty.CurrentPhase;
            int reserve = 0x00;
            // The reserve bits sit above bit 4, the position is shifted left by 2 and the phase is
            // ORed in unshifted. For example, position 1 and phase 2 give 0x06. Nothing is masked,
            // so a phase or position above 3 overlaps the neighbouring field.
            var sendByte = (byte)((reserve << 4) | (CurrentPosition << 2) | currentPhase);
            return new byte[] { sendByte };
        }

        private byte[] GetRegGoups(ScanDBAccessParams accessParam)
        {
            byte[] data = null;

            // Returns null for a missing property or a missing chip property.
            if (accessParam.ScanBdProperty == null
                || accessParam.ScanBdProperty.ChipPropey == null)
            {
                return null;
            }

            // Only chip properties that implement ISpecialGroupRegistor produce bytes; every other
            // chip yields null.
            if (accessParam.ScanBdProperty.ChipPropey is ISpecialGroupRegistor)
            {
                data = ((ISpecialGroupRegistor)accessParam.ScanBdProperty.ChipPropey).GetSpecialGroupBytes();
                return data;
            }

            return null;
        }

        /// <summary>
        /// 刷新率 自动调节 参数.
        /// GroupData00.
        /// </summary>
        /// <param name="accessParam">
        /// Scanboard which could be used to access the property in database.
        /// </param>
        /// <returns>
        /// The auto adjust parameter bytes.
        /// </returns>
        private byte[] GetAutoAdjustRefreshRateData(ScanDBAccessParams accessParam)
        {
            byte[] data = null;

            // Follows the same pattern as GetRegGoups: null unless the parameter object exists and
            // implements IChipAutoAdjustRefreshRateConfig.
            if (accessParam.ScanBdProperty == null
                || accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam == null)
            {
                return null;
            }

            if (accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
            {
                data = ((IChipAutoAdjustRefreshRateConfig)accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam).GetAutoAdjustParamBytes();
                return data;
            }

            return null;
        }

        /// <summary>
        /// Get Low Grayscale(每管芯缓变查询点) data.
        /// </summary>
        /// <param name="accessParam">
        /// Scanboard which could be used to access the property in database.
        /// </param>
        /// <returns>
        /// The low gray query data.
        /// </returns>
        private byte[] GetLowGrayQueryData(ScanDBAccessParams accessParam)
        {
            byte[] data = null;

            byte grayDepth = accessParam.ScanBdProperty.GrayDepth;
            LowGrayQueryMode lowMode = accessParam.ScanBdProperty.LowGrayQuery;
            GrayRealizeType grayType = accessParam.ScanBdProperty.GrayRealize;

            // Data is produced for low-time gray realisation, or when the low-gray query mode is
            // Enable or Config. Every other combination returns null.
            if (grayType == GrayRealizeType.LowTimeGrayRealize
                    || lowMode == LowGrayQueryMode.Enable || lowMode == LowGrayQueryMode.Config)
            {
                data = LowGrayQueryFileCreateor.GetLowGrayQueryData(grayDepth, lowMode, grayType);
            }

            string info = string.Format("{0}: GetLowGrayQueryData // data = {1}", "ScannerPropertyAccessor", data);
            SystemLogCtrl.Debug(info);
            return data;
        }

        /// <summary>
        /// GetLocalCreateGammaFileData.
        /// </summary>
        /// <param name="accessParam">Access params.</param>
        /// <returns>data.</returns>
        private byte[] GetLocalCreateGammaFileData(ScanDBAccessParams accessParam)
        {
            // Besides returning the table bytes, the chip configuration receives TEMP_GAMMA_FILE
            // as the red file path.
            byte[] data = _chipScannerConfig.GetGammaTableCreateFile(
                                accessParam.IsSmartMode,
                                accessParam.IsInCalibration,
                                Appication.TEMP_GAMMA_FILE,
                                accessParam.ScanBdProperty);

            // red file
            if (!File.Exists(Appication.TEMP_GAMMA_FILE))
            {
                GammaFileCreator.WriteGammaTable(
                         Appication.TEMP_GAMMA_FILE,
                         accessParam.ScanBdProperty.RedGammaTable,
                         true);
            }

            // green file
            if (!File.Exists(Appication.TEMP_GREEN_GAMMA_FILE))
            {
                GammaFileCreator.WriteGammaTable(
                         Appication.TEMP_GREEN_GAMMA_FILE,
                         accessParam.ScanBdProperty.GreenGammaTable,
                         true);
            }

            // blue file
            if (!File.Exists(Appication.TEMP_BLUE_GAMMA_FILE))
            {
                GammaFileCreator.WriteGammaTable(
                         Appication.TEMP_BLUE_GAMMA_FILE,
                         accessParam.ScanBdProperty.BlueGammaTable,
                         true);
            }

            return data;
        }

        private bool GetOEData(ScanDBAccessParams accessParam)
        {
            // Returns the chip configuration's success flag for creating TEMP_OE_FILE, not the
            // table itself.
            return _chipScannerConfig.GetOETableCreateFile(Appication.TEMP_OE_FILE, accessParam.ScanBdProperty);
        }

        private void WriteDefaultOETable(string fileName)
        {
            // The table is 512 bytes, and only bytes 0 and 2 are non-zero.
            byte[] filedata = new byte[512];
            filedata[0] = 0xf0;
            filedata[2] = 0xe0;

            FileStream fileStream = null;
            try
            {
                // The target directory is created first, because FileStream does not create
                // missing folders.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create truncates any existing file, so the default table fully replaces
                // it.
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fileStream.Write(filedata, 0, filedata.Length);
                fileStream.Close();
            }
            catch (Exception ex)
            {
                // Any failure is traced and swallowed, so callers get no signal that the file was
                // not written.
                if (fileStream != null)
                {
                    fileStream.Close();
                }

                Trace.WriteLine(ex.Message);
            }
        }

        private byte[] GetNewOEData(ScanDBAccessParams accessParam)
        {
            // MinOE from the access params is passed alongside the property to build the OE table
            // in memory.
            return _chipScannerConfig.GetNewOETable(accessParam.ScanBdProperty, accessParam.MinOE);
        }

        private byte[] GetScanBDPointTable(ScanDBAccessParams accessParam)
        {
            byte[] byteSeqs = null;

            bool isGotRealData = accessParam.ScanBdProperty.IsIrRegular;
            string info = string.Empty;

            // Boards that are not marked IsIrRegular get a null table, and the runline file is
            // left untouched.
            if (!isGotRealData)
            {
                info = string.Format("{0}: GetScanBDPointTable // !isIrRegular // data = {1}", "ScannerPropertyAccessor", byteSeqs);
                SystemLogCtrl.Debug(info);
                return byteSeqs;
            }

            // FileMode.Create truncates the previous runline file, and FileShare.None blocks other
            // opens while writing. The returned array is the same PointTableData that was written.
            using (FileStream pointFileWriteStream = new FileStream(
                     Appication.TEMP_SCANNER_RUNLINE_FILE,
                     FileMode.Create,
                     FileAccess.ReadWrite,
                     FileShare.None))
            {
                int finalLength = 0;
                byteSeqs = accessParam.ScanBdProperty.PointTableData;
                finalLength = byteSeqs.Length;
                pointFileWriteStream.Write(byteSeqs, 0, finalLength);
            }

            info = string.Format("{0}: GetScanBDPointTable // isIrRegular // data = {1}", "ScannerPropertyAccessor", byteSeqs);
            SystemLogCtrl.Debug(info);
            return byteSeqs;
        }

        /// <summary>
        /// 获取FlashRunLineTable数据 并保存.
        /// </summary>
        /// <param name="accessParam">
        /// Scanboard which could be used to access the property in database.
        /// </param>
        private byte[] GetFlashPointTable(ScanDBAccessParams accessParam)
        {
            byte[] byteSeqs = null;

            // Unlike the scan-board table, this always writes the module's point table. The
            // explicit Flush and Close sit inside the using block, which disposes the stream
            // again.
            using (FileStream pointFileWriteStream =
                     new FileStream(
                     Appication.TEMP_MODULE_RUNLINE_FILE,
                     FileMode.Create,
                     FileAccess.ReadWrite,
                     FileShare.None))
            {
                int finalLength = 0;
                byteSeqs = accessParam.ScanBdProperty.StandardLedModuleProp.PointTableData;
                finalLength = byteSeqs.Length;
                pointFileWriteStream.Write(byteSeqs, 0, finalLength);
                pointFileWriteStream.Flush();
                pointFileWriteStream.Close();
            }

            string info = string.Format("{0}: GetFlashPointTable // data = {1}", "ScannerPropertyAccessor", byteSeqs);
            SystemLogCtrl.Debug(info);

            return byteSeqs;
        }

        private List<byte[]> GetRamTable(ScanDBAccessParams accessParam)
        {
            List<byte[]> retBytes = null;
            // The file name is only read in the multi-chip branch below. Enabling clear-blank-line
            // switches it to the new RAM table file.
            string chipRamTableFile = Appication.CHIP_RAMTABLE_FILENAME;
            ScanBoardProperty sbProp = accessParam.ScanBdProperty;

            bool isOpenClearBlankLineCmdFunc = accessParam.ScanBdProperty.IsOpenClearBlankLine;
            if (isOpenClearBlankLineCmdFunc)
            {
                chipRamTableFile = Appication.CHIP_NEWRAMTABLE_FILENAME;
            }

            // Three sources are tried in order: chip-domain data, the multi-chip file for chip
            // types up to AM050001, and otherwise special IC data or zero tables.
            bool isSupport = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)sbProp.StandardLedModuleProp.DriverChipType);
            ChipSpecialICDataBase chipSpecialICData = ChipDataMaker.GetChipSpecialICDataBase(sbProp.StandardLedModuleProp.DriverChipType);
            IDictionary<string, byte[]> ramtables = isSupport ? ChipDomainHWCore.DataSP.GetRamTable((int)sbProp.StandardLedModuleProp.DriverChipType) : null;
            if (isSupport)
            {
                retBytes = new List<byte[]>();
                // The dictionary must contain the keys Ram_A to Ram_D, and these arrays replace
                // the property's own arrays.
                accessParam.ScanBdProperty.RamAData = ramtables["Ram_A"];
                accessParam.ScanBdProperty.RamBData = ramtables["Ram_B"];
                accessParam.ScanBdProperty.RamCData = ramtables["Ram_C"];
                accessParam.ScanBdProperty.RamDData = ramtables["Ram_D"];
                accessParam.ScanBdProperty.ICRamAData = new byte[256];
                // These zeroed IC tables are overwritten after the branches, because the final IC
                // assignment always runs.
                accessParam.ScanBdProperty.ICRamDData = new byte[256];

                retBytes.Add(accessParam.ScanBdProperty.RamAData);
                retBytes.Add(accessParam.ScanBdProperty.RamBData);
                retBytes.Add(accessParam.ScanBdProperty.RamCData);
                retBytes.Add(accessParam.ScanBdProperty.RamDData);
            }
            else if (sbProp.ChipPropey.ChipType <= ChipType.AM050001)
            {
                Dictionary<ChipType, List<byte[]>> dicRamtables;
                ushort fileType;
                var readResult = MultipleChip.GetMultipleChipInfo(chipRamTableFile, out dicRamtables, out fileType);
                // The conversion to a hardware chip type is done on a clone, so the board's module
                // property keeps its real chip type.
                var tempModuleProp = (LEDModuleProperty)accessParam.ScanBdProperty.StandardLedModuleProp.Clone();
                CustomTransform.RealChipTypeToHWChipType(ref tempModuleProp);
                var chipType = tempModuleProp.DriverChipType;
                // At least five tables are required, although only the first four are used. On any
                // failure retBytes stays null for this branch.
                if (readResult == MultipChipFileResult.NoError && dicRamtables.ContainsKey(chipType) && dicRamtables[chipType].Count >= 5)
                {
                    retBytes = new List<byte[]>();

                    byte[] curRamTabale = dicRamtables[chipType][0];
                    // This copies into the property's existing RAM arrays, which must already
                    // exist and be at least as long as the file tables. The list receives the file
                    // arrays themselves.
                    Array.Copy(curRamTabale, accessParam.ScanBdProperty.RamAData, curRamTabale.Length);
                    retBytes.Add(curRamTabale);

                    curRamTabale = dicRamtables[chipType][1];
                    Array.Copy(curRamTabale, accessParam.ScanBdProperty.RamBData, curRamTabale.Length);
                    retBytes.Add(curRamTabale);

                    curRamTabale = dicRamtables[chipType][2];
                    Array.Copy(curRamTabale, accessParam.ScanBdProperty.RamCData, curRamTabale.Length);
                    retBytes.Add(curRamTabale);

                    curRamTabale = dicRamtables[chipType][3];
                    Array.Copy(curRamTabale, accessParam.ScanBdProperty.RamDData, curRamTabale.Length);
                    retBytes.Add(curRamTabale);
                }
            }
            else
            {
                // This branch always returns four tables, either from chip-specific strings or as
                // 256-byte zero tables.
                retBytes = new List<byte[]>();
                ////RamTable获取,如果存在特定的芯片则以该RamTable的值为主作为A、B、C、D的值
                if ((chipSpecialICData != null))
                {
                    accessParam.ScanBdProperty.RamAData = chipSpecialICData.GetRamTableValue(chipSpecialICData.RamAStr);
                    accessParam.ScanBdProperty.RamBData = chipSpecialICData.GetRamTableValue(chipSpecialICData.RamBStr);
                    accessParam.ScanBdProperty.RamCData = chipSpecialICData.GetRamTableValue(chipSpecialICData.RamCStr);
                    accessParam.ScanBdProperty.RamDData = chipSpecialICData.GetRamTableValue(chipSpecialICData.RamDStr);
                }
                else
                {
                    accessParam.ScanBdProperty.RamAData = new byte[256];
                    accessParam.ScanBdProperty.RamBData = new byte[256];
                    accessParam.ScanBdProperty.RamCData = new byte[256];
                    accessParam.ScanBdProperty.RamDData = new byte[256];
                }

                retBytes.Add(accessParam.ScanBdProperty.RamAData);
                retBytes.Add(accessParam.ScanBdProperty.RamBData);
                retBytes.Add(accessParam.ScanBdProperty.RamCData);
                retBytes.Add(accessParam.ScanBdProperty.RamDData);
            }

            // The IC RAM A and D tables are set for every branch, from special IC data when
            // available and zeroed otherwise.
            if (chipSpecialICData == null)
            {
                accessParam.ScanBdProperty.ICRamAData = new byte[256];
                accessParam.ScanBdProperty.ICRamDData = new byte[256];
            }
            else
            {
                accessParam.ScanBdProperty.ICRamAData = chipSpecialICData.GetRamTableValue(chipSpecialICData.ICRamAStr);
                accessParam.ScanBdProperty.ICRamDData = chipSpecialICData.GetRamTableValue(chipSpecialICData.ICRamDStr);
            }

            return retBytes;
        }

        private int GetScaleInfo(ScanDBAccessParams accessParam)
        {
            // Always 0, whatever the input.
            return 0;
        }

        private List<GroupData> GetGroupDataList(ScanDBAccessParams accessParam)
        {
            var groupDatas = new List<GroupData>();

            ushort tempIndex = 0;
            // The counts and addresses below describe slices of the serialized property. For every
            // slice copied from totalDataBytes, AddrLow equals the array offset, under AddrHigh
            // 0x0200.
            int sendValue1Count = 83;

            ushort specialPageGroup8DataAddrHigh = 0x0200;
            ushort specialPageGroup8DataAddrLow = 0x0000;

            if (!accessParam.IsSmartMode)
            {
                // fmtCtrl根据内存表计算当前的PointCountPerDriver,值为从内存表中计算的移位时钟数/3
                accessParam.ScanBdProperty.ShiftUnitNum = CustomTransform.ShiftUnitNumCalculate(accessParam.ScanBdProperty);
                if (accessParam.ScanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Disperse
                         || accessParam.ScanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Irregular)
                {
                    if (accessParam.ScanBdProperty.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SeparateData)
                    {
                        // Separate-data drive divides by 3 with integer division. For example, 48
                        // gives 16 and 50 also gives 16.
                        accessParam.ScanBdProperty.PointNumberPerDriver = accessParam.ScanBdProperty.ShiftUnitNum / 3;
                    }
                    else
                    {
                        accessParam.ScanBdProperty.PointNumberPerDriver = accessParam.ScanBdProperty.ShiftUnitNum;
                    }
                }
            }
            else
            {
                // Smart mode only disables scan-sequence adjustment and leaves the shift values as
                // they are.
                accessParam.ScanBdProperty.ScanSequenceAdjustEn = false;
            }

            var scanProp = accessParam.ScanBdProperty;
            // Changes made to the object in place reach accessParam.ScanBdProperty. If the callee
            // assigns a different object to the local, ToArray below still reads
            // accessParam.ScanBdProperty.
            _chipScannerConfig.UpdateScanBoardPropertyConfig(accessParam.IsSmartMode, ref scanProp);

            // Every slice below indexes this array up to 0x1ed, so it must be at least 494 bytes
            // long.
            byte[] totalDataBytes = accessParam.ScanBdProperty.ToArray();

            // 寄存器Reg01-Reg20
            var chipType = accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType;
            var chipCol = accessParam.ScanBdProperty.StandardLedModuleProp.DriverTypePro;

            // A group-manager chip is resolved to its concrete member by group id and
            // DriverTypePro before its package is written.
            if (ChipGroupManagerCore.IsVaildGroupManagerChip(chipType))
            {
                var chipGroup = ChipGroupManagerCore.GetChipGroup(chipType);
                chipType = ChipGroupManagerCore.GetChipByIndex((ChipType)chipGroup.Id, chipCol);
            }

            // Both writers receive totalDataBytes before any slice is taken, so whatever they
            // place in the array is included in the groups.
            ChipGroupManagerCore.Hardware.PackageWriter(totalDataBytes, (int)chipType);

            // SpecialPage计数选择-Reg124-Reg126
            var decType = accessParam.ScanBdProperty.StandardLedModuleProp.DecType;
            var decTypePro = accessParam.ScanBdProperty.StandardLedModuleProp.DecodeTypePro;

            if (DecodeChipGroupManagerCore.IsVaildGroupManagerChip(decType))
            {
                var decodeChipGroup = DecodeChipGroupManagerCore.GetChipGroup(decType);
                decType = DecodeChipGroupManagerCore.GetChipByIndex((DecodeType)decodeChipGroup.Id, decTypePro);
            }

            DecodeChipGroupManagerCore.Hardware.DecodePackageWriter(totalDataBytes, decType);

            // ////需要注意的处数据,需要多拆出一组,防止在使用后面的函数时出错
            var sendValue1 = new byte[sendValue1Count];
            // The first slice covers offsets 0x00 to 0x52 (83 bytes).
            Array.Copy(totalDataBytes, tempIndex, sendValue1, 0, sendValue1.Length);
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = specialPageGroup8DataAddrLow, Data = sendValue1 });

            // ///关于specialpage7的处理,specialpage7的前38位是2,4,6,等偶数从specialpage的bit7~bit0的顺序排列
            //// 关于specialpage7的处理,specialpage的后38位是3,5,7,等奇数从specialpage的bit7~bit0的顺序排列
            // highbyte
            specialPageGroup8DataAddrLow = 0x54;
            sendValue1Count = 0x46;
            tempIndex = 0x54;
            var sendValue1_High = new byte[sendValue1Count];
            // Offsets 0x54 to 0x99 (70 bytes); offsets 0x53 and 0x9a are not sent.
            Array.Copy(totalDataBytes, tempIndex, sendValue1_High, 0, sendValue1_High.Length);
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = specialPageGroup8DataAddrLow, Data = sendValue1_High });

            // ///移位通道方式
            tempIndex = 0x9b;
            // The length is 0xff - 0x9b = 100, so offsets 0x9b to 0xfe are sent.
            sendValue1Count = 0xff - tempIndex;
            specialPageGroup8DataAddrLow = (ushort)tempIndex;
            var sendValue2 = new byte[sendValue1Count];
            Array.Copy(totalDataBytes, tempIndex, sendValue2, 0, sendValue2.Length);
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = specialPageGroup8DataAddrLow, Data = sendValue2 });

            ////7-33通道改变模式
            tempIndex = 0x130;
            // 0x172 - 0x130 = 66 bytes, covering offsets 0x130 to 0x171.
            sendValue1Count = 0x172 - tempIndex;
            specialPageGroup8DataAddrLow = (ushort)tempIndex;
            var sendValue3 = new byte[sendValue1Count];
            Array.Copy(totalDataBytes, tempIndex, sendValue3, 0, sendValue3.Length);
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = specialPageGroup8DataAddrLow, Data = sendValue3 });

            // 快速初始化
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = 0x01d9, Data = new[] { totalDataBytes[0x01d9] } });

            // 夜视清屏
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = 0x018e, Data = new[] { totalDataBytes[0x18e], totalDataBytes[0x18f], totalDataBytes[0x190], totalDataBytes[0x191] } });

            // 清屏优化
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = 0x019c, Data = new[] { totalDataBytes[0x19c] } });

            // 22bit选择
            if (accessParam.ScanBdProperty.Support22BitModel)//// 22bit模式
            {
                // These zero bytes are added after the slice that already covers 0x130, so the
                // list carries both values for that address, with the zero later.
                groupDatas.Add(new GroupData { AddrHigh = 0x0200, AddrLow = 0x0130, Data = new byte[1] });
                groupDatas.Add(new GroupData { AddrHigh = 0x0200, AddrLow = 0x0172, Data = new byte[1] });
            }

            // MaxOE极限
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = 0x01ca, Data = new[] { totalDataBytes[0x1ca] } });

            // 亮度重映射比例//OE1使能//P8、P9专用OE高位控制//扫描序列
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = 0x01a9, Data = new[] { totalDataBytes[0x01a9] } });
            groupDatas.Add(new GroupData { AddrHigh = specialPageGroup8DataAddrHigh, AddrLow = 0x0192, Data = new[] { totalDataBytes[0x0192] } });

            // Offsets 0x1f7 and 0x1f8 are sent as one two-byte group.
            groupDatas.Add(new GroupData { AddrHigh = 0x0200, AddrLow = 0x01f7, Data = new byte[2] { totalDataBytes[0x01f7], totalDataBytes[0x01f8] } });

            // DCLK输出选择//AB面选择//行列模式//母板相关//////////区域FILLER下移一行///////灰阶刷新频率包裹数量
            var chipInfo = ChipDataMaker.GetChipInfo(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType);
            // TBS chips get these four register bytes computed from the chip info instead of
            // copied from the serialized property.
            if (chipInfo != null && chipInfo.IsForTBS)
            {
                byte[] bytes = new byte[4];
                // Byte 0 is 0x05 only for sixty-three-line output, byte 1 is RegNum truncated to a
                // byte, and byte 2 stays zero.
                bytes[0] = (byte)(chipInfo.RegConfigMode == RegConfigMode.SixtyThreeLineOutput ? 0x05 : 0x00);
                bytes[1] = (byte)chipInfo.RegNum;
                var value = chipInfo.DclkIsSeriesOutput ? 0x01 : 0x00;
                bytes[3] = (byte)value;
                value = chipInfo.IsDDRMode ? 0x01 : 0x00;
                // Byte 3 holds the serial-DCLK flag in bit 0, DDR in bit 2 (the 0xF3 mask clears
                // bits 2 and 3) and double-edge count in bit 4 (the 0xCF mask clears bits 4 and
                // 5). With all three set it is 0x15.
                bytes[3] = (byte)((bytes[3] & 0xF3) | (value << 2));
                value = chipInfo.IsDoubleEdgeCount ? 0x01 : 0x00;
                bytes[3] = (byte)((bytes[3] & 0xCF) | (value << 4));
                groupDatas.Add(new GroupData { AddrHigh = 0x0200, AddrLow = 0x01ea, Data = bytes });

                if (chipInfo.RegDataIsIn02Addr)
                {
                    // for TBS
                    byte[] tempByteValues = new byte[46];
                    Array.Copy(totalDataBytes, 141, tempByteValues, 0, 8);
                    Array.Copy(totalDataBytes, 234, tempByteValues, 8, 8);
                    Array.Copy(totalDataBytes, 113, tempByteValues, 16, 8);
                    Array.Copy(totalDataBytes, 245, tempByteValues, 24, 6);
                    Array.Copy(totalDataBytes, 344, tempByteValues, 32, 6);
                    Array.Copy(totalDataBytes, 350, tempByteValues, 40, 6);
                    groupDatas.Add(new GroupData { AddrHigh = 0x1b00, AddrLow = 0x00, Data = tempByteValues });
                }
            }
            else
            {
                // Non-TBS chips send serialized offsets 0x1ea to 0x1ed unchanged.
                groupDatas.Add(new GroupData { AddrHigh = 0x0200, AddrLow = 0x01ea, Data = new byte[4] { totalDataBytes[0x1ea], totalDataBytes[0x1eb], totalDataBytes[0x1ec], totalDataBytes[0x1ed] } });
            }

            return groupDatas;
        }

        private byte[] CopyRegValueToSpecialReg(byte[] scanBdData)
        {
            // Uses the same six ranges and strides as the TBS block, but returns 48 bytes, so the
            // last two stay zero.
            int newDataLength = 6 * 8;
            byte[] newData = new byte[newDataLength];
            Array.Copy(scanBdData, 141, newData, 0, 8);
            Array.Copy(scanBdData, 234, newData, 8, 8);
            Array.Copy(scanBdData, 113, newData, 16, 8);
            Array.Copy(scanBdData, 245, newData, 24, 6);
            Array.Copy(scanBdData, 344, newData, 32, 6);
            Array.Copy(scanBdData, 350, newData, 40, 6);
            return newData;
        }

        private byte GetSmartSetMode(ScanDBAccessParams accessParam)
        {
            // Delegates to the chip configuration using the smart flag and the module's drive
            // type.
            var sendByte = _chipScannerConfig.GetSmartMode(accessParam.IsSmartMode, accessParam.ScanBdProperty.StandardLedModuleProp.ScreenDriveType);

            return sendByte;
        }

        /// <summary>
        /// 组成刷新率相关的SeqData.
        /// </summary>
        /// <param name="accessParam">
        /// Scanboard which could be used to access the property in database.
        /// </param>
        /// <returns>
        /// The refresh rate bytes.
        /// </returns>
        private byte[] GetAutoRefreshRate(
                 ScanDBAccessParams accessParam,
                 List<ILEDDisplayInfo> ledDisplay)
        {
            ILCTServerBaseProxy proxy = PD.ApplicationService.Instance().GetProxy(Nova.Lct.Framework.Common.SoftwareSystemType.MasterSystem);

            Dictionary<ScannerFunctionListEnum, bool> functions = null;
            // Each iteration replaces functions, so only the last display's function list is used.
            // An empty display list leaves it null.
            foreach (var vardisplay in ledDisplay)
            {
                functions = FunctionListAccessor.GetScanFunction(
                 proxy,
                 accessParam.SelectPortName,
                 vardisplay);
            }

            List<AutoRateParameters> chipAranList = null;

            try
            {
                // If the list lacks the OC key, the indexer throws, the catch logs it, and control
                // falls through to the non-chip path.
                if (functions != null && functions.Count > 0 && functions[ScannerFunctionListEnum.Support_Function_OC])// 是否支持芯片自动刷新率
                {
                    accessParam.ScanBdProperty.IsSupportChipAutoRate = true;
                    HWAccessorCalculator.SetVariousScanBdRefreshRates(
                             accessParam.ScanBdProperty,
                             accessParam.IsSmartMode,
                             ref chipAranList);
                    return HWAccessorCalculator.GetAutoRefreshRateBytesSeqs(chipAranList);
                }
            }
            catch (Exception ex)
            {
                Nova.Lct.Framework.Common.Log.ChipLog.LogError(ex.Message);
            }

            // This path is reached when OC is unsupported and after any exception, so the flag set
            // to true above is reset here too.
            accessParam.ScanBdProperty.IsSupportChipAutoRate = false;
            List<AutoAdjustRefreshRateParameters> paraList;
            HWAccessorCalculator.SetVariousScanBdRefreshRate(
                     accessParam.ScanBdProperty,
                     accessParam.IsSmartMode,
                     out paraList);
            return HWAccessorCalculator.GetAutoRefreshRateBytesSeq(paraList);
        }

        private TestMode GetParaFreezeData(ScanDBAccessParams accessParam)
        {
            // Always reports the test mode as closed.
            return TestMode.Close;// 测试功能模式暂时设置为关
        }

        private byte GetSendByte(float value, bool preByte = true)
        {
            // With preByte the integer part is parsed directly, so a negative value or one above
            // 255 throws.
            var num = ((int)value).ToString("0");
            if (preByte)
            {
                return byte.Parse(num);
            }
            else
            {
                // Otherwise the fractional part is formatted to three decimals, the leading digit
                // and separator are removed, and the first two digits are kept. For example,
                // 12.345 gives "0.345", then "345", then 34. A fraction that rounds up to 1.000
                // gives 0.
                var subNum = (value - (int)value).ToString("0.000").Remove(0, 2).Substring(0, 2);
                return byte.Parse(subNum);
            }
        }

        private byte[] GetCabinetByteInfo(ScanDBAccessParams accessParam)
        {
            byte[] retBytes = null;
            // Without cabinet info the payload is null rather than zero-filled.
            if (accessParam.ScanBdProperty.CabinetInfo == null)
            {
                return null;
            }

            var cabinetInfo = accessParam.ScanBdProperty.CabinetInfo;
            var length = 16;
            retBytes = new byte[length];

            try
            {
                // 重量
                retBytes[0] = Convert.ToByte(this.GetSendByte(cabinetInfo.Weight));
                retBytes[1] = Convert.ToByte(this.GetSendByte(cabinetInfo.Weight, false));

                // 功耗
                retBytes[2] = Convert.ToByte(this.GetSendByte(cabinetInfo.Power));
                retBytes[3] = Convert.ToByte(this.GetSendByte(cabinetInfo.Power, false));

                // 电压
                retBytes[4] = Convert.ToByte(this.GetSendByte(cabinetInfo.Voltage));
                retBytes[5] = Convert.ToByte(this.GetSendByte(cabinetInfo.Voltage, false));

                // 宽
                retBytes[6] = Convert.ToByte(this.GetSendByte(cabinetInfo.Width));
                retBytes[7] = Convert.ToByte(this.GetSendByte(cabinetInfo.Width, false));

                // 高
                retBytes[8] = Convert.ToByte(this.GetSendByte(cabinetInfo.Height));
                retBytes[9] = Convert.ToByte(this.GetSendByte(cabinetInfo.Height, false));

                // 像素横坐标
                retBytes[10] = (byte)(cabinetInfo.PixelWidth >> 8);
                retBytes[11] = (byte)(cabinetInfo.PixelWidth);

                // 像素纵坐标
                retBytes[12] = (byte)(cabinetInfo.PixelHeight >> 8);
                retBytes[13] = (byte)(cabinetInfo.PixelHeight);
                retBytes[14] = 0x00;
                retBytes[15] = 0x00;

                return retBytes;
            }
            catch
            {
                // On a parse failure the partly filled array is returned: fields written before
                // the failure are kept and the rest stay zero.
                return retBytes;
            }
        }

        private List<ScanParamRegisterSendCmd> GetDecodeParamList(ScanDBAccessParams accessParam)
        {
            // Returns null when the board has no extended decoder parameters.
            if (accessParam.ScanBdProperty.DecodeChipParamExtendProp != null)
            {
                return accessParam.ScanBdProperty.DecodeChipParamExtendProp.GetDecodeParamSendList();
            }

            return null;
        }
    }
}
