/*
 * Builds the parameter package for a fourth-generation scan board from a ReceiverCard, and reads
 * and parses module flash header tables from connected equipment. GetBlockData is the entry point
 * for packaging: GetAllScanDBSendData gathers the group buffer, point tables, RAM/OE/gamma tables,
 * chip register bytes, decode registers and refresh-rate bytes into one
 * AllScanBoardObjectSendParam. That object goes to the third-generation accessor in record-only
 * mode, and the recorded register writes come back as Block items. Several tables come from chip
 * scripts run through ChipManager.CallToJs and arrive as strings or JSON. ReadFlashTopMX and
 * ReadFlashTopCX query a device through the self-test tool and decode the reply with two different
 * byte layouts.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.ScanBoard;
using Nova.DMLayer.Common.ScanBoard.Parameters;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ModuleFlash;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SILayer.HardwareWrapper.HardwareBasicServices;
using Nova.SILayer.InternalObject;
using PDLayer.Bin;
using System;
using System.Collections.Generic;
using System.Linq;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using System.Collections.Concurrent;
using BRARARIO.ControllerMode;
using Nova.DMLayer.Object.RegValue;
using Newtonsoft.Json;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    /// 绑定的接收卡的屏幕的属性操作
    /// </summary>
    public class FourthScanBdPropertyMXData : AbstractService<FourthScanBdPropertyMXData>
    {
        /// <summary>
        /// Returns the register writes for one receiver card as address, data, delay and timeout
        /// blocks, without sending anything to hardware.
        /// </summary>
        public List<Block> GetBlockData(ReceiverCard scanboard)
        {
            // Building the send data also changes fields on scanboard itself (IR flag and data
            // group counts), so the caller's object is modified.
            var allScanDBSendParam = GetAllScanDBSendData(scanboard);
            ScanDBSendPackageList(allScanDBSendParam);
            // Reads the accessor singleton's ScanBoardRecordNoSendParamsList after the package
            // call above, which runs with IsRecordNoSend set. Each record maps ScanBdAddr,
            // ParamsData, DelayMillisecond and OverMillisecond onto a Block.
            var list = NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList.Select(r => new Block() { RegisterAddr = r.ScanBdAddr, Data = r.ParamsData, SleepTime = r.DelayMillisecond, OverTime = r.OverMillisecond }).ToList();
            return list;
        }

        /// <summary>
        /// Runs the send data through the third-generation accessor's package builder with fixed
        /// flags and a fixed board position, so the accessor records the writes rather than sending
        /// them.
        /// </summary>
        public void ScanDBSendPackageList(AllScanBoardObjectSendParam sendData)
        {
            // Record-without-send plus grouped parameters; smart mode and calibration are both
            // off.
            ScanBoardObjectAccessParams scanBoardObjectAccessParams = new ScanBoardObjectAccessParams();
            scanBoardObjectAccessParams.IsRecordNoSend = true;
            scanBoardObjectAccessParams.IsGroupParams = true;
            scanBoardObjectAccessParams.IsSmartMode = false;
            scanBoardObjectAccessParams.IsSmartNoSend = true;
            scanBoardObjectAccessParams.IsInCalibration = false;
            // Position is fixed at sender 1, port 1, board 1, whatever card the data came from.
            ScanBoardPosition scanBoardPosition = new ScanBoardPosition()
            {
                PortIndex = 1,
                ScanBdIndex = 1,
                SenderIndex = 1
            };
            var isGroup = scanBoardObjectAccessParams.IsGroupParams;
            List<PackageBase> packageBaseList = new List<PackageBase>();
            List<PackageBase> list = NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.MakeAllScanDBSendPackageList(scanBoardObjectAccessParams, sendData, scanBoardPosition);
            if (list != null && list.Count > 0)
            {
                packageBaseList.AddRange(list);
            }
        }

        /// <summary>
        /// Collects every table the scan board needs into one AllScanBoardObjectSendParam. Most
        /// values are taken from the first module (ModuleInfos[0]), so at least one module info
        /// must exist, or an index exception is thrown.
        /// </summary>
        public AllScanBoardObjectSendParam GetAllScanDBSendData(ReceiverCard scanboard)
        {
            AllScanBoardObjectSendParam structData = new AllScanBoardObjectSendParam();
            structData.ScanBoardObjectPointTable = NormalSingleton<FourthGenerationRunLineDataCalculateService>.Instance.CalculateRunLines(scanboard.ConstData.CabinetConstructionInfo);
            // Side effects on the caller's card: the IR-regular flag is set, and both the physical
            // and logical group counts take the logical count from the construction info.
            scanboard.Scanboard02Info.IsIrRegular = true;
            // The ushort cast truncates large counts; RealPhysicalGroupNum further down reads this
            // value back and casts it to byte.
            scanboard.VarData.PhysicalDataGroupCount = (ushort)scanboard.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;
            scanboard.VarData.LogicalDataGroupCount = (ushort)scanboard.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;

            // Test mode, smart-set mode and scale info are fixed values, not read from the card.
            structData.TestMode = ScanBoardTestModeParameter.Uniform16B;
            structData.SmartSetMode = (byte)0;
            structData.GroupDataList = GetGroupDataList(scanboard);

            structData.ScaleInfo = 0;

            structData.RamTable = GetRamTable(scanboard);

            // Copies the first module's point table element by element, keeping only the low byte
            // of each entry; for example 300 becomes 44.
            structData.FlashPointTable = new byte[scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData.Length];
            for (int i = 0; i < scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData.Length; i++)
            {
                structData.FlashPointTable[i] = (byte)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData[i];
            }

            // IsOEData is true only when the script's OE table has at least one byte.
            structData.IsOEData = GetOETable(scanboard).Length != 0;
            structData.NewOEData = GetOETable(scanboard);
            structData.Gamma = GetGammaTable(scanboard);//得到Gamma表

            structData.LightPlankFlashData = GetLightPlankFlashData(scanboard);

            // Depends on the PhysicalDataGroupCount assignment above having run first; the byte
            // cast keeps only the low 8 bits.
            structData.RealPhysicalGroupNum = (byte)scanboard.VarData.PhysicalDataGroupCount;
            structData.PhysicalGoups = CabinetHelper.GetIrCabinetGroupDataOutputOnfo(scanboard.ConstData.CabinetConstructionInfo);
            structData.RegGoups = GetRegGoups(scanboard);
            structData.DecodeChipParam = GetDecodeParamList(scanboard);
            structData.AutoRefreshRate = GetAutoAdjustRefreshRateData(scanboard);
            return structData;
        }

        /// <summary>
        /// Fills refresh-rate groups for the card through the calculator (the false argument is
        /// passed through as given) and serializes them to a byte sequence. Any exception is logged
        /// and yields null, so AutoRefreshRate may be null.
        /// </summary>
        private byte[] GetAutoAdjustRefreshRateData(ReceiverCard scanboard)
        {
            try
            {
                List<AutoAdjustRefreshRateParameters> autoRefreshRateGroups;
                HWAccessorCalculator.SetVariousScanBoardObjectRefreshRateFourth(scanboard, false, out autoRefreshRateGroups);
                return HWAccessorCalculator.GetAutoRefreshRateBytesSeq(autoRefreshRateGroups);
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log("", "GetAutoAdjustRefreshRateData Exception=" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds decode-chip register writes chosen by the first module's decode chip type. At
        /// most one chip-specific write is added, and the two-byte write at low address 357 is
        /// appended in every case, so the list always has one or two entries.
        /// </summary>
        private List<ScanParamRegisterSendCmd> GetDecodeParamList(ReceiverCard scanboard)
        {
            List<ScanParamRegisterSendCmd> decodeRegisteList = new List<ScanParamRegisterSendCmd>();
            // Byte 398 of this buffer is edited below, and the edited byte becomes the payload of
            // the write.
            var scanBdData = FourthGenerationScanBoardAccessor.Scanboard02Data(scanboard, 0);
            var decodeParam = scanboard.ConstData.DecodeParam;
            if (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType == ModuleDecodeType.MBI_5051P)
            {
                if (decodeParam.IsShadowEliminationEnhance)
                {
                    // Clears the byte, then ORs in level + 8. With ShadowEliminationLevel 3 the
                    // byte becomes 11 (0x0B).
                    scanBdData[398] &= 0;
                    scanBdData[398] = (byte)(scanBdData[398] | (decodeParam.ShadowEliminationLevel + 8));
                    var param = new ScanParamRegisterSendCmd() 
                    { 
                        Address = new ScanBoardRegisterAddress() { HightAddress = 512, LowAddress = 398 },
                        DelayTimeMilllSecond = 0,
                        ScanParamDataBytes = new byte[1] { scanBdData[398] }
                    };
                    decodeRegisteList.Add(param);
                }
                else //增强功能未开启
                {
                    // Sets bit 4 (16) and ORs in the level without clearing the other bits first.
                    // Starting from 0 with level 3 this gives 19 (0x13).
                    scanBdData[398] |= 16;
                    scanBdData[398] = (byte)(scanBdData[398] | decodeParam.ShadowEliminationLevel);
                    var param = new ScanParamRegisterSendCmd()
                    {
                        Address = new ScanBoardRegisterAddress() { HightAddress = 512, LowAddress = 398 },
                        DelayTimeMilllSecond = 0,
                        ScanParamDataBytes = new byte[1] { scanBdData[398] }
                    };
                    decodeRegisteList.Add(param);
                }
            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType == ModuleDecodeType.MBI_5251P)
            {
                // Shift binds tighter than OR, so this is (mode << 2) | potential. Mode 1 and
                // potential 2 give 6. The previous byte value is replaced.
                scanBdData[398] = (byte)(decodeParam.EliminateMode << 2 | decodeParam.EliminatePotential);
                var param = new ScanParamRegisterSendCmd()
                {
                    Address = new ScanBoardRegisterAddress() { HightAddress = 512, LowAddress = 398 },
                    DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = new byte[1] { scanBdData[398] }
                };
                decodeRegisteList.Add(param);
            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType == ModuleDecodeType.MBI_5038A_04)
            {
                // This chip type gets a one-byte write of TinyLineFeedMoment at low address 96;
                // the value is cast to byte.
                var param = new ScanParamRegisterSendCmd()
                {
                    Address = new ScanBoardRegisterAddress() { HightAddress = 512, LowAddress = 96 },
                    DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = new byte[1] { (byte)decodeParam.TinyLineFeedMoment }
                };
                decodeRegisteList.Add(param);
            }

            // Afterglow moment followed by line-feed moment, each truncated to one byte, written
            // as two consecutive bytes from low address 357.
            var param2 = new ScanParamRegisterSendCmd()
            {
                Address = new ScanBoardRegisterAddress() { HightAddress = 512, LowAddress = 357 },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[2] { (byte)decodeParam.TinyAfterglowMoment, (byte)decodeParam.TinyLineFeedMoment }
            };
            decodeRegisteList.Add(param2);

            return decodeRegisteList;
        }


        /// <summary>
        /// Packs the card's chip register groups into the byte layout expected by the driver chip
        /// type. The layout, the buffer size and the number of groups required all differ per chip,
        /// and any other chip type falls through to the default eight-bytes-per-group layout.
        /// </summary>
        private byte[] GetRegGoups(ReceiverCard scanboard)
        {
            if (scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_XM11202G
                || scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_XM10480G)
            {
                // Fixed 2046-byte buffer with 314 groups of 6 bytes (1884 bytes) filled; the rest
                // stays zero. ChipRegisterGroups must hold at least 314 entries, or an index
                // exception is thrown.
                byte[] returnBytes = new byte[2046];
                for (int i = 0; i < 314; i++)
                {
                    // Group i takes bytes 6i..6i+5 as little-endian 16-bit Red, Green and Blue;
                    // group 1, for example, fills bytes 6 to 11.
                    returnBytes[i * 6] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Red & 0xff);
                    returnBytes[i * 6 + 1] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Red & 0xff00) >> 8);
                    returnBytes[i * 6 + 2] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Green & 0xff);
                    returnBytes[i * 6 + 3] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Green & 0xff00) >> 8);
                    returnBytes[i * 6 + 4] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Blue & 0xff);
                    returnBytes[i * 6 + 5] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Blue & 0xff00) >> 8);
                }
                return returnBytes;
            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MY9758)
            {
                // 32 bytes, filled only when exactly 6 groups exist; any other count returns all
                // zeros.
                byte[] returnBytes = new byte[4 * 8];
                if (scanboard.ConstData.ChipRegisterGroups.Length == 6)
                {
                    int index = 0;
                    // Groups 2 to 5 (the first two are skipped) each take an 8-byte slot:
                    // little-endian R, G, B in the first six bytes, with the last two bytes of the
                    // slot left zero. Group 2 lands at 0, group 5 at 24.
                    for (int i = 2; i < scanboard.ConstData.ChipRegisterGroups.Length; i++)
                    {
                        RegValueGroup regValueGroup = scanboard.ConstData.ChipRegisterGroups[i];
                        returnBytes[index] = (byte)(regValueGroup.Red & 0xff);
                        returnBytes[index + 1] = (byte)((regValueGroup.Red >> 8) & 0xff);
                        returnBytes[index + 2] = (byte)(regValueGroup.Green & 0xff);
                        returnBytes[index + 3] = (byte)((regValueGroup.Green >> 8) & 0xff);
                        returnBytes[index + 4] = (byte)(regValueGroup.Blue & 0xff);
                        returnBytes[index + 5] = (byte)((regValueGroup.Blue >> 8) & 0xff);
                        index += 8;
                    }
                }
                return returnBytes;
            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_NT27002S)
            {
                // The first 512 bytes stay zero and the register pairs start at offset 512.
                byte[] returnBytes = new byte[2048 + 32];
                for (int i = 0; i < 512; i++)
                {
                    returnBytes[i] = 0;
                }
                // Groups are taken in pairs and the last two are left out: with 10 groups,
                // (10-2)/2 = 4 pairs cover groups 0 to 7 and fill bytes 512 to 575. Each 16-byte
                // pair block interleaves even and odd groups: R even, R odd, G even, G odd, B
                // even, B odd, VRed even, VRed odd, each little-endian.
                for (int i = 0; i < (scanboard.ConstData.ChipRegisterGroups.Length - 2) / 2; i++)
                {
                    returnBytes[512 + 16 * i] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Red);
                    returnBytes[512 + 16 * i + 1] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Red >> 8);
                    returnBytes[512 + 16 * i + 2] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Red);
                    returnBytes[512 + 16 * i + 3] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Red >> 8);
                    returnBytes[512 + 16 * i + 4] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Green);
                    returnBytes[512 + 16 * i + 5] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Green >> 8);
                    returnBytes[512 + 16 * i + 6] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Green);
                    returnBytes[512 + 16 * i + 7] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Green >> 8);
                    returnBytes[512 + 16 * i + 8] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Blue);
                    returnBytes[512 + 16 * i + 9] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Blue >> 8);
                    returnBytes[512 + 16 * i + 10] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Blue);
                    returnBytes[512 + 16 * i + 11] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Blue >> 8);
                    returnBytes[512 + 16 * i + 12] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].VRed);
                    returnBytes[512 + 16 * i + 13] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].VRed >> 8);
                    returnBytes[512 + 16 * i + 14] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].VRed);
                    returnBytes[512 + 16 * i + 15] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].VRed >> 8);
                }
                return returnBytes;
            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MBI5850)
            {
                // Sized for 6 bytes per group plus 4 per ICVLED entry, but filled only when
                // exactly 8 groups exist; otherwise the buffer is returned all zero.
                byte[] returnBytes = new byte[scanboard.ConstData.ChipRegisterGroups.Length * 6 + scanboard.ConstData.ICVLED.Length * 4];
                if (scanboard.ConstData.ChipRegisterGroups.Length == 8)
                {
                    int index = 0;
                    List<uint> lightingValues = new List<uint>();
                    // The order of values is: full RGB of groups 0 and 1, then the Red of groups 2
                    // to 7, then their Green, then their Blue. That makes 6 + 18 = 24 values,
                    // written as 48 little-endian bytes.
                    for (int i = 0; i < 2; i++)
                    {
                        lightingValues.Add(scanboard.ConstData.ChipRegisterGroups[i].Red);
                        lightingValues.Add(scanboard.ConstData.ChipRegisterGroups[i].Green);
                        lightingValues.Add(scanboard.ConstData.ChipRegisterGroups[i].Blue);
                    }
                    for (int i = 2; i < 8; i++)
                    {
                        lightingValues.Add(scanboard.ConstData.ChipRegisterGroups[i].Red);
                    }
                    for (int i = 2; i < 8; i++)
                    {
                        lightingValues.Add(scanboard.ConstData.ChipRegisterGroups[i].Green);
                    }
                    for (int i = 2; i < 8; i++)
                    {
                        lightingValues.Add(scanboard.ConstData.ChipRegisterGroups[i].Blue);
                    }

                    for (int i = 0; i < lightingValues.Count; i++)
                    {
                        returnBytes[index] = (byte)(lightingValues[i] & 0xff);
                        returnBytes[index + 1] = (byte)((lightingValues[i] >> 8) & 0xff);
                        index += 2;
                    }

                    // Each ICVLED value is written as its two 16-bit halves, low half first, with
                    // each half high byte first. 0x11223344 becomes 0x33, 0x44, 0x11, 0x22.
                    for (int i = 0; i < scanboard.ConstData.ICVLED.Length; i++)
                    {
                        returnBytes[index] = (byte)((scanboard.ConstData.ICVLED[i] & 0xff00) >> 8);
                        returnBytes[index + 1] = (byte)(scanboard.ConstData.ICVLED[i] & 0xff);
                        returnBytes[index + 2] = (byte)((scanboard.ConstData.ICVLED[i] & 0xff000000) >> 24);
                        returnBytes[index + 3] = (byte)((scanboard.ConstData.ICVLED[i] & 0xff0000) >> 16);
                        index += 4;
                    }
                }
                return returnBytes;
            }
            else
            {
                // Default layout: 8 bytes per group, little-endian R, G, B, then Red repeated in
                // the last two bytes.
                byte[] returnBytes = new byte[scanboard.ConstData.ChipRegisterGroups.Length * 8];
                int index = 0;
                foreach (var registerGroup in scanboard.ConstData.ChipRegisterGroups)
                {
                    returnBytes[index] = (byte)(registerGroup.Red & 0xff);
                    returnBytes[index + 1] = (byte)((registerGroup.Red >> 8) & 0xff);
                    returnBytes[index + 2] = (byte)(registerGroup.Green & 0xff);
                    returnBytes[index + 3] = (byte)((registerGroup.Green >> 8) & 0xff);
                    returnBytes[index + 4] = (byte)(registerGroup.Blue & 0xff);
                    returnBytes[index + 5] = (byte)((registerGroup.Blue >> 8) & 0xff);
                    returnBytes[index + 6] = (byte)(registerGroup.Red & 0xff);
                    returnBytes[index + 7] = (byte)((registerGroup.Red >> 8) & 0xff);
                    index = index + 8;
                }
                return returnBytes;
            }
        }

        /// <summary>
        /// Serializes the card's module flash header into 16-byte records, the same layout
        /// GetFlashEntityMX parses. Returns null when there is no flash info and a one-byte array
        /// if anything throws.
        /// </summary>
        public byte[] GetLightPlankFlashData(ReceiverCard scanboard)
        {
            byte[] array = null;
            try
            {
                var flashInfo = scanboard.ConstData.ModuleFlashInfo;
                if (flashInfo == null)
                {
                    return array;
                }

                array = new byte[16];
                // Slot count is rows times columns, capped at 255. For 2 rows and 3 columns, 6
                // slots give a (6+1)*16 = 112-byte array when the header is valid.
                int col = flashInfo.FlashRows * flashInfo.FlashCols;
                col = col > 255 ? 255 : col;
                // Only the marker pair 0x02/0x05 together with a non-null message list gets room
                // for records; otherwise only the 16-byte header is produced.
                if ((flashInfo.TopOInfoValidL == 0x02
                    && flashInfo.TopOInfoValidH == 0x05)
                    && flashInfo.FlashMessages != null)
                {
                    array = new byte[(col + 1) * 16];
                }
                array[0] = (byte)flashInfo.TopOInfoValidL;
                array[1] = (byte)flashInfo.TopOInfoValidH;
                array[2] = flashInfo.FlashRows;
                array[3] = flashInfo.FlashCols;
                // Record k starts at byte 16k; record 0 is the header holding the marker bytes,
                // rows and columns.
                int index = 1;
                if ((flashInfo.TopOInfoValidL == 0x02
                    && flashInfo.TopOInfoValidH == 0x05)
                    && flashInfo.FlashMessages != null)
                {
                    // Each message fills one record. Byte 1, bytes 14 and 15, and the rest of the
                    // header stay zero, and X, Y, width and height are little-endian. More
                    // messages than slots makes an index go out of range, and the catch below then
                    // returns a one-byte array.
                    foreach (var flashMessage in flashInfo.FlashMessages)
                    {
                        // A present flash is stored as 5 and an absent one as 0, matching the == 5
                        // test in GetFlashEntityMX.
                        array[16 * index] = flashMessage.FlashExist ? (byte)5 : (byte)0;
                        array[16 * index + 2] = flashMessage.BusIndex;
                        array[16 * index + 3] = flashMessage.TotalFlashInBus;
                        array[16 * index + 4] = flashMessage.NumOnThisBus;
                        array[16 * index + 5] = (byte)flashMessage.FlashX;
                        array[16 * index + 6] = (byte)(flashMessage.FlashX >> 8);
                        array[16 * index + 7] = (byte)flashMessage.FlashY;
                        array[16 * index + 8] = (byte)(flashMessage.FlashY >> 8);
                        array[16 * index + 9] = (byte)flashMessage.Width;
                        array[16 * index + 10] = (byte)(flashMessage.Width >> 8);
                        array[16 * index + 11] = (byte)flashMessage.Height;
                        array[16 * index + 12] = (byte)(flashMessage.Height >> 8);
                        array[16 * index + 13] = flashMessage.GroupNum;
                        index += 1;
                    }
                }

                return array;
            }
            catch
            {
                return new byte[1];
            }
        }

        /// <summary>
        /// Produces a single GroupData that writes the card's Scanboard02Data buffer at high
        /// address 0x200 (512) and low address 0. Three bytes are overridden first.
        /// </summary>
        public List<GroupData> GetGroupDataList(ReceiverCard scanboard)
        {
            byte[] buffer = FourthGenerationScanBoardAccessor.Scanboard02Data(scanboard, 0);
            // Bytes 130, 1 and 486 are forced to 2, 0 and 0 whatever the card's data holds.
            buffer[130] = 2;//FIND_CNT
            buffer[1] = 0;//启动IR自校准状态
            buffer[486] = 0;//IR校准控制暂时用不到此功能

            GroupData gddd = new GroupData();
            gddd.AddrHigh = 0x200;
            gddd.AddrLow = 0x0;
            gddd.Data = buffer;

            List<GroupData> glist = new List<GroupData>();
            glist.Add(gddd);
            return glist;
        }

        /// <summary>
        /// Runs four chip-script functions for the first module's driver chip and converts each
        /// string result to bytes. The list order is fixed (DCLK, latch, GCLK, PABCD), so consumers
        /// can rely on the position of each table. A null script result would throw
        /// NullReferenceException on ToString, and it is not caught here.
        /// </summary>
        public List<byte[]> GetRamTable(ReceiverCard scanboard)
        {
            List<byte[]> retList = new List<byte[]>();
            object objDclkRam = NormalSingleton<ChipManager>.Instance.CallToJs(scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getDclkRam");
            object objLatchRAM = NormalSingleton<ChipManager>.Instance.CallToJs(scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getLatchRAM");
            object objGclkRAM = NormalSingleton<ChipManager>.Instance.CallToJs(scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getGclkRAM");
            object objPABCDRAM = NormalSingleton<ChipManager>.Instance.CallToJs(scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getPABCDRAM");
            retList.Add(FourthGenerationScanBoardAccessor.GetBytesFromStringLen100(objDclkRam.ToString()));
            retList.Add(FourthGenerationScanBoardAccessor.GetBytesFromStringLen100(objLatchRAM.ToString()));
            retList.Add(FourthGenerationScanBoardAccessor.GetBytesFromStringLen100(objGclkRAM.ToString()));
            retList.Add(FourthGenerationScanBoardAccessor.GetBytesFromStringLen100(objPABCDRAM.ToString()));

            return retList;
        }

        /// <summary>
        /// Gets the OE table from the chip script as JSON text and parses it as a byte array.
        /// </summary>
        public byte[] GetOETable(ReceiverCard scanboard)
        {
            object objOETable = NormalSingleton<ChipManager>.Instance.CallToJs(scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getOETable", scanboard.ConstData.CapabilityParam);
            // Each "null" in the text is replaced by "0" before parsing, so "[1,null,3]" becomes
            // [1,0,3].
            byte[] bytesOETable = JsonConvert.DeserializeObject<byte[]>(objOETable.ToString().Replace("null", "0"));
            return bytesOETable;
        }

        /// <summary>
        /// Builds gamma inputs from the card and fixed settings, asks the chip script for a new
        /// gamma table, and converts the returned JSON uint array into bytes with ToByte. Null
        /// comes back when the script returns null or an empty table.
        /// </summary>
        public byte[] GetGammaTable(ReceiverCard scanboard)
        {
            GammaParameter gammaParameter = new GammaParameter();
            // Only the red channel's gamma value is used for all channels.
            gammaParameter.Gamma = scanboard.VarData.DisplayParam.Gamma.RGammaInfo.Value;//注意，使用的是R通道的!
            gammaParameter.RefNumPerVs = scanboard.ConstData.CapabilityParam.RefNumPerVs;
            gammaParameter.SubFields = scanboard.ConstData.CapabilityParam.SubFields;
            // Source depth, the X-bit flag, cell scale 16 and low-gray setting 16/256 (0.0625) are
            // fixed, not taken from the card.
            gammaParameter.Bit = SourceBitDepth.SevenBits;
            gammaParameter.IsXBit = false;
            gammaParameter.GrayScale = (int)scanboard.ConstData.CapabilityParam.GrayDepth;
            gammaParameter.CellScale = 16;
            gammaParameter.LowGraySet = 16.0 / 256.0;
            // Register groups are attached only when the card has at least one; otherwise that
            // field keeps its default.
            if (scanboard != null && scanboard.ConstData.ChipRegisterGroups != null
                && scanboard.ConstData.ChipRegisterGroups.Length > 0)
            {
                gammaParameter.ChipRegisterGroups = scanboard.ConstData.ChipRegisterGroups;
            }
            object objGammaTable = NormalSingleton<ChipManager>.Instance.CallToJs(scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getNewGammaTable", true, gammaParameter);
            if (objGammaTable != null)
            {
                uint[] gammaTable = JsonConvert.DeserializeObject<uint[]>(objGammaTable.ToString());
                return ToByte(gammaTable);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Writes each entry as two little-endian bytes, keeping only the low 16 bits: 0x1234 gives
        /// 0x34, 0x12, and 0x12345 gives 0x45, 0x23. Null or empty input returns null.
        /// </summary>
        public byte[] ToByte(uint[] gammatable)
        {
            if (gammatable == null || gammatable.Length == 0)
            {
                return null;
            }
            else
            {
                byte[] arry = new byte[gammatable.Length * 2];
                for (int i = 0; i < gammatable.Length; i++)
                {
                    arry[2 * i] = (byte)gammatable[i];
                    arry[2 * i + 1] = (byte)((gammatable[i] >> 8));
                }
                return arry;
            }
        }

        /// <summary>
        /// Reads the flash header of one receiver card from the currently selected device and
        /// parses it with the MX layout. Returns null if the read fails, the reply is empty, or the
        /// marker bytes are not 0x02/0x05.
        /// </summary>
        public ModuleFlashInfo ReadFlashTopMX(int portindex, int cardinxex)
        {
            try
            {
                ModuleFlashInfo flash = new ModuleFlashInfo();
                var dicEquipments = Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentDic();
                // First throws when no equipment matches the port and card index, and the catch
                // below turns that into a logged null result.
                var receiverEquipment = GetMXEquipment(dicEquipments).First(r => r.OutputId == portindex && r.Index == cardinxex);
                if (receiverEquipment == null) { return null; }
                // Read address for this layout: high 0x03002000, low 0x400. The -1 argument
                // differs from the 0 used by the CX read.
                uint addressHigh = (uint)Convert.ToInt32("0x03002000", 16);
                int addressLow = Convert.ToInt32("0x400", 16);
                var paramRead = new SelfTestReadRequestV1((int)receiverEquipment.OutputId, (int)receiverEquipment.Index, addressHigh, addressLow, -1, 0, 0);
                string result = Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(receiverEquipment.IpAddress, paramRead, null);
                byte[] data = null;
                // The device reply is Base64 text and is decoded to raw bytes here.
                if (result != null) { data = Convert.FromBase64String(result); }
                if (data == null) { return null; }
                flash.TopOInfoValidL = data[0];
                flash.TopOInfoValidH = data[1];
                // The first two bytes must be exactly 0x02 then 0x05, or no flash info is
                // returned.
                if (flash.TopOInfoValidL != 0x02 || flash.TopOInfoValidH != 0x05) { return null; }
                GetFlashEntityMX(flash, data);
                return flash;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log("", "ReadFlashTop Exception=" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Parses the MX flash layout: rows at byte 2, columns at byte 3, and one 16-byte record
        /// per module starting at byte 16. data must hold at least (rows*cols+1)*16 bytes, or an
        /// index exception is thrown.
        /// </summary>
        public static void GetFlashEntityMX(ModuleFlashInfo flashInfo, byte[] data)
        {
            flashInfo.FlashRows = data[2];
            flashInfo.FlashCols = data[3];
            flashInfo.FlashMessages = new FlashMessageInfo[flashInfo.FlashRows * flashInfo.FlashCols];
            // Record index starts at 1 because record 0 is the header, and it is stored at index -
            // 1 in the array. With 2x2 flashes, the records at bytes 16, 32, 48 and 64 fill slots
            // 0 to 3.
            for (int index = 1; index <= flashInfo.FlashRows * flashInfo.FlashCols; index++)
            {
                FlashMessageInfo flashMessage = new FlashMessageInfo();
                flashMessage.FlashExist = (data[16 * index] == 5);
                flashMessage.BusIndex = data[16 * index + 2];
                flashMessage.TotalFlashInBus = data[16 * index + 3];
                flashMessage.NumOnThisBus = data[16 * index + 4];
                // Multi-byte fields are little-endian: the low byte plus the high byte shifted
                // left by 8.
                flashMessage.FlashX = (ushort)(data[16 * index + 5] + (data[16 * index + 6] << 8));
                flashMessage.FlashY = (ushort)(data[16 * index + 7] + (data[16 * index + 8] << 8));
                flashMessage.Width = (ushort)(data[16 * index + 9] + (data[16 * index + 10] << 8));
                flashMessage.Height = (ushort)(data[16 * index + 11] + (data[16 * index + 12] << 8));
                flashMessage.GroupNum = data[16 * index + 13];
                flashInfo.FlashMessages[index - 1] = flashMessage;
            }
        }

        /// <summary>
        /// Reads the flash header with the CX address pair (high 0x70, low 0x400) and parses it
        /// with the CX layout. Unlike the MX read, no marker-byte check is made before parsing.
        /// </summary>
        public ModuleFlashInfo ReadFlashTopCX(int portindex, int cardinxex)
        {
            try
            {
                ModuleFlashInfo flash = new ModuleFlashInfo();
                var dicEquipments = Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentDic();
                var receiverEquipment = GetMXEquipment(dicEquipments).First(r => r.OutputId == portindex && r.Index == cardinxex);
                if (receiverEquipment == null) { return null; }
                uint addressHigh = 0x70;
                int addressLow = 0x400;
                var paramRead = new SelfTestReadRequestV1((int)receiverEquipment.OutputId, (int)receiverEquipment.Index, addressHigh, addressLow, 0, 0, 0);
                string result = Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(receiverEquipment.IpAddress, paramRead, null);
                byte[] data = null;
                if (result != null) { data = Convert.FromBase64String(result); }
                if (data == null) { return null; }
                GetFlashEntityCX(flash, data);
                return flash;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log("", "ReadFlashTop Exception=" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Parses the CX flash layout: rows at byte 1, columns at byte 2, and packed 13-byte
        /// records from byte 3. Record i starts at 3 + 13i, so record 2 starts at byte 29. data
        /// must hold at least 3 + 13*rows*cols bytes.
        /// </summary>
        public static void GetFlashEntityCX(ModuleFlashInfo flash, byte[] data)
        {
            flash.FlashRows = data[1];
            flash.FlashCols = data[2];
            int totalFlash = flash.FlashRows * flash.FlashCols;
            flash.FlashMessages = new FlashMessageInfo[totalFlash];
            for (int i = 0; i < totalFlash; i++)
            {
                FlashMessageInfo msg = new FlashMessageInfo();
                // A present flash is stored as 0x05 in the first byte of its record.
                msg.FlashExist = (data[3 + 13 * i] == 0x05);
                msg.BusIndex = data[3 + 13 * i + 1];
                msg.TotalFlashInBus = data[3 + 13 * i + 2];
                msg.NumOnThisBus = data[3 + 13 * i + 3];
                msg.FlashX = (ushort)(data[3 + 13 * i + 4] + (data[3 + 13 * i + 5] << 8));
                msg.FlashY = (ushort)(data[3 + 13 * i + 6] + (data[3 + 13 * i + 7] << 8));
                msg.Width = (ushort)(data[3 + 13 * i + 8] + (data[3 + 13 * i + 9] << 8));
                msg.Height = (ushort)(data[3 + 13 * i + 10] + (data[3 + 13 * i + 11] << 8));
                msg.GroupNum = data[3 + 13 * i + 12];
                flash.FlashMessages[i] = msg;
            }
        }

        /// <summary>
        /// Keeps only direct-mode or access-network equipment whose IP address equals the selected
        /// connection device, so both flash reads search just the current device's receivers.
        /// </summary>
        private List<AbstractEquipment> GetMXEquipment(ConcurrentDictionary<string, AbstractEquipment> elist)
        {
            List<AbstractEquipment> enewlist = new List<AbstractEquipment>();
            foreach (var equipment in elist.Values)
            {
                // An equipment with a null IpAddress would throw on Equals here.
                if ((equipment.ConnectionMode == EquipmentConnectionMode.DirectMode | equipment.ConnectionMode == EquipmentConnectionMode.AccessNetwork)
                    && equipment.IpAddress.Equals(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice))
                {
                    enewlist.Add(equipment);
                }
            }
            return enewlist;
        }
    }
}
