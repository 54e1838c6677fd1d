/*
 * Builds the full parameter bundle for a scan board from one ReceiverCard. It turns the group
 * register image, RAM tables, OE and gamma tables, flash topology, chip register groups,
 * decode-chip commands and refresh-rate data into byte arrays and stores them in an
 * AllScanBoardObjectSendParam. GetAllScanDBSendData and GetAllScanDBSendDataMutiMode are the entry
 * points. Both first change the passed card (IR-regular flag, data group counts), so the private
 * helpers they call afterwards read the updated card. Several tables come from chip scripts
 * through ChipManager.CallToJs as JSON text, which is deserialized here. ScanDBSendPackageList
 * then passes a finished bundle to ThirdGenerationScanBoardAccessorNew to be made into packages.
 */
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SILayer.InternalObject;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using Nova.DMLayer.Common.ScanBoard.Parameters;
using Nova.SampleFrameWork.Log;
using Nova.SILayer.InternalCommonCommon;
using Newtonsoft.Json;
using Nova.SILayer.CommunicationProtocol;
using Nova.SILayer.HardwareWrapper;
using Nova.DMLayer.Common.ScanBoard;
using Nova.DMLayer.Object.RegValue;
using ChipCommon.Helper;
using Nova.DMLayer.Object.ModuleFlash;
using Nova.DMLayer.Object.Cabinet;

namespace ScanBoardAccessor.Opration
{
    //-----向3G带载板发送全部报文类------ 
    public class ScanBoardOperate : AbstractService<ScanBoardOperate>
    {
        //获取全部带载板报文 
        public AllScanBoardObjectSendParam GetAllScanDBSendData(ReceiverCard scanboard, bool isNcp = false, bool isSmartMode = false)
        {
            // SmartSetMode starts as NoSmart in both modes, so smart mode does not change this
            // field here.
            AllScanBoardObjectSendParam sendData = new AllScanBoardObjectSendParam();
            sendData.SmartSetMode = (byte)SmartModeParams.NoSmart;
            // In non-smart mode the card's construction info and group counts are overwritten
            // before any table is built, so every helper called below sees the updated values.
            if (!isSmartMode)
            {
                scanboard.ConstData.CabinetConstructionInfo.Width = scanboard.ConstData.CabinetConstructionInfo.PropertySet.WidthPixel;
                scanboard.ConstData.CabinetConstructionInfo.Height = scanboard.ConstData.CabinetConstructionInfo.PropertySet.HeightPixel;
                // The run-line point table is computed after Width and Height are replaced by the
                // pixel sizes, because CalculateRunLines receives the same construction info
                // object that was just changed.
                sendData.ScanBoardObjectPointTable = NormalSingleton<RunLineDataCalculateOperate>.Instance.CalculateRunLines(scanboard.ConstData.CabinetConstructionInfo);
                scanboard.Scanboard02Info.IsIrRegular = true;
                scanboard.VarData.PhysicalDataGroupCount = (ushort)scanboard.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;
                scanboard.VarData.LogicalDataGroupCount = (ushort)scanboard.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;
                sendData.TestMode = ScanBoardTestModeParameter.MultiModeDisplayCapture;
                sendData.SmartSetMode = (byte) SmartModeParams.NoSmart;
            }
            else
            {
                // In smart mode the card keeps its existing group counts and the point table and
                // test mode stay unset; only the IR-regular flag is cleared.
                scanboard.Scanboard02Info.IsIrRegular = false;
            }

            // The group register image is built from the card as it is after the updates above,
            // and isNcp and isSmartMode decide which bytes of it are patched.
            sendData.GroupDataList = GetGroupDataList(scanboard, isNcp, isSmartMode);
            sendData.ScaleInfo = 0;
            sendData.RamTable = GetRamTable(scanboard);
            // FlashPointTable is a byte-per-entry copy of the first module's point table, so
            // ModuleInfos must have at least one entry or indexing throws.
            sendData.FlashPointTable = new byte[scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData.Length];
            for (int i = 0; i < scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData.Length; i++)
            {
                sendData.FlashPointTable[i] = (byte)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData[i];
            }
            // IsOEData is true only when the OE script returns a non-empty array. An empty result
            // gives false while NewOEData still holds the empty array, and each of these two lines
            // runs the script again.
            sendData.IsOEData = GetOETable(scanboard).Length != 0;
            sendData.NewOEData = GetOETable(scanboard);
            sendData.Gamma = GetGammaTable(scanboard);
            sendData.LightPlankFlashData = GetLightPlankFlashData(scanboard);
            sendData.RealPhysicalGroupNum = (byte)scanboard.VarData.PhysicalDataGroupCount;
            // Physical group output info is derived straight from the construction info,
            // separately from the RealPhysicalGroupNum count set above.
            sendData.PhysicalGoups = CabinetHelper.GetIrCabinetGroupDataOutputOnfo(scanboard.ConstData.CabinetConstructionInfo);
            sendData.RegGoups = GetRegGoups(scanboard);
            sendData.DecodeChipParam = GetDecodeParamList(scanboard, isSmartMode);

            // Refresh-rate and IR cabinet data are filled only in non-smart mode, so in smart mode
            // they keep the defaults of a new AllScanBoardObjectSendParam.
            if (!isSmartMode)
            {
                sendData.AutoRefreshRate = GetAutoAdjustRefreshRateData(scanboard);
                sendData.IrCabinetData = CabinetConvertHelper.GetIrRegularCabinetData(scanboard.ConstData.CabinetConstructionInfo);
            }

            sendData.NoSmareModeLightPlankFlashData = GetLightPlankFlashData1(scanboard); ;
            return sendData;
        }

        /// <summary>
        /// Public entry to the same gamma table the bundle uses; it returns null when the script or
        /// custom table yields an empty array.
        /// </summary>
        public byte[] GetGamma(ReceiverCard scanboard)
        {
            return GetGammaTable(scanboard);
        }

        //获取全部带载板报文 
        public AllScanBoardObjectSendParam GetAllScanDBSendDataMutiMode(ReceiverCard scanboard)
        {
            // Multi-mode variant of the non-smart path. It does not replace Width/Height and
            // builds no run-line point table, RAM table, OE table, flash data or IR cabinet data.
            // GetGroupDataList runs with defaults (not NCP, not smart), so bytes 1 and 486 of the
            // group image are cleared.
            AllScanBoardObjectSendParam sendData = new AllScanBoardObjectSendParam();
            scanboard.Scanboard02Info.IsIrRegular = true;
            scanboard.VarData.PhysicalDataGroupCount = (ushort)scanboard.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;
            scanboard.VarData.LogicalDataGroupCount = (ushort)scanboard.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;
            sendData.TestMode = ScanBoardTestModeParameter.MultiModeDisplayCapture;
            sendData.SmartSetMode = (byte)SmartModeParams.NoSmart;
            // Because the group counts were set on the card just above, the group image,
            // RealPhysicalGroupNum and the refresh-rate data below all see the logical count in
            // both count fields.
            sendData.GroupDataList = GetGroupDataList(scanboard);
            sendData.ScaleInfo = 0;
            sendData.FlashPointTable = new byte[scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData.Length];
            for (int i = 0; i < scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData.Length; i++)
            {
                sendData.FlashPointTable[i] = (byte)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData[i];
            }
            sendData.Gamma = GetGammaTable(scanboard);
            sendData.RealPhysicalGroupNum = (byte)scanboard.VarData.PhysicalDataGroupCount;
            sendData.PhysicalGoups = CabinetHelper.GetIrCabinetGroupDataOutputOnfo(scanboard.ConstData.CabinetConstructionInfo);
            sendData.RegGoups = GetRegGoups(scanboard);
            sendData.DecodeChipParam = GetDecodeParamList(scanboard);
            sendData.AutoRefreshRate = GetAutoAdjustRefreshRateData(scanboard);

            return sendData;
        }

        public void ScanDBSendPackageList(AllScanBoardObjectSendParam sendData, bool isSmartMode = false, bool isMutiMode = false)
        {
            // The access flags ask the accessor to record packages without sending them and to
            // treat the data as group parameters; calibration is off.
            ScanBoardObjectAccessParams scanBoardObjectAccessparams = new ScanBoardObjectAccessParams();
            scanBoardObjectAccessparams.IsRecordNoSend = true;
            scanBoardObjectAccessparams.IsGroupParams = true;
            scanBoardObjectAccessparams.IsSmartMode = false;
            scanBoardObjectAccessparams.IsSmartNoSend = true;
            scanBoardObjectAccessparams.IsInCalibration = false;
            // Packages are always made for sender 1, port 1, scan board 1, whatever card the
            // bundle came from.
            ScanBoardPosition position = new ScanBoardPosition() { PortIndex = 1, ScanBdIndex = 1, SenderIndex = 1 };
            List<PackageBase> totalPackageList = new List<PackageBase>();
            // isSmartMode and isMutiMode are passed straight to the package builder, separate from
            // the IsSmartMode flag set to false in the access params above.
            List<PackageBase> packageList = NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.MakeAllScanDBSendPackageList(scanBoardObjectAccessparams, sendData,
                position, isSmartMode, isMutiMode);

            if (packageList != null && packageList.Count > 0)
            {
                totalPackageList.AddRange(packageList);
            }
        }
        /// <summary>
        /// 获取组数据包
        /// </summary>
        /// <param name="scanboard"></param>
        /// <param name="isSmartMode"></param>
        /// <returns></returns>
        private List<GroupData> GetGroupDataList(ReceiverCard scanboard, bool isNcp = false, bool isSmartMode = false)
        {
            // Scanboard02Data supplies the base register image for the card in the chosen mode.
            // Byte 130 is set to 2 before Helper.ToArray writes card fields into the array by
            // reference, so ToArray can still change that byte.
            byte[] data = NormalSingleton<ReceiverCardOperate>.Instance.Scanboard02Data(scanboard, isSmartMode);
            data[130] = 2;
            Helper.ToArray(scanboard, ref data);
            // For non-NCP cards, bytes 1 and 486 are cleared after ToArray, so whatever ToArray
            // wrote there is replaced with zero.
            if (!isNcp)
            {
                data[1] = 0;
                data[486] = 0x0;
            }
            // Chip override: the first chip is the default, and the selected chip is used only
            // when SelectChipModelIndex lies within 0..Count-1. For example, an index of -1 or one
            // equal to Count falls back to chip 0. A chip that does not implement
            // IReplace02Address makes the cast yield null, and the image is then left as is.
            if (scanboard.ChipList?.Count > 0)
            {
                ChipCommon.Interfaces.IReplace02Address iReplace02Address = scanboard.ChipList[0] as ChipCommon.Interfaces.IReplace02Address;
                if (scanboard.SelectChipModelIndex >= 0 && scanboard.SelectChipModelIndex <= scanboard.ChipList.Count - 1)
                {
                    iReplace02Address = scanboard.ChipList[scanboard.SelectChipModelIndex] as ChipCommon.Interfaces.IReplace02Address;
                }
                if (iReplace02Address != null)
                {
                    iReplace02Address.IReplace02Address(ref data, isSmartMode);
                }
            }
            // The whole image is sent as one group at high address 0x200, low address 0, so its
            // byte offsets are the register offsets.
            var groupData = new GroupData
            {
                AddrHigh = 0x200,
                AddrLow = 0,
                Data = data
            };
            return new List<GroupData> { groupData };
        }

        /// <summary>
        /// 获取Ram表信息
        /// </summary>
        /// <param name="scanboard"></param>
        /// <returns></returns>
        private List<byte[]> GetRamTable(ReceiverCard scanboard)
        {
            // Runs four scripts for the first module's driver chip, in the order DCLK, latch, GCLK
            // and PABCD, and turns each string result into bytes with GetBytesFromStringLen100;
            // list position follows that order.
            List<byte[]> ramList = new List<byte[]>();

            var dclkRam = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo
                .ModuleInfos[0].DriverChipType, "getDclkRam");
            var latchRAM = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo
                .ModuleInfos[0].DriverChipType, "getLatchRAM");
            var gclkRAM = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo
                .ModuleInfos[0].DriverChipType, "getGclkRAM");
            var pabcdRAM = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo
                .ModuleInfos[0].DriverChipType, "getPABCDRAM");
            ramList.Add(Helper.GetBytesFromStringLen100(dclkRam.ToString()));
            ramList.Add(Helper.GetBytesFromStringLen100(latchRAM.ToString()));
            ramList.Add(Helper.GetBytesFromStringLen100(gclkRAM.ToString()));
            ramList.Add(Helper.GetBytesFromStringLen100(pabcdRAM.ToString()));
            return ramList;
        }

        /// <summary>
        /// 获取OE表信息
        /// </summary>
        /// <param name="scanboard"></param>
        /// <returns></returns>
        private byte[] GetOETable(ReceiverCard scanboard)
        {

            // The OE script receives the card's capability parameters. Its JSON result has every
            // "null" text replaced by "0" before being read as a byte array, so null entries
            // become zero bytes instead of making deserialization fail.
            var oeTable = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo
                .ModuleInfos[0].DriverChipType,
                "getOETable", scanboard.ConstData.CapabilityParam);
            byte[] newOETable = JsonConvert.DeserializeObject<byte[]>(oeTable.ToString().Replace("null", "0"));
            return newOETable;
        }

        /// <summary>
        /// 获取Gamma表数据
        /// </summary>
        /// <param name="scanboard"></param>
        /// <returns></returns>
        private byte[] GetGammaTable(ReceiverCard scanboard)
        {
            // A custom gamma table is returned as is when it exists and is non-empty, skipping the
            // script.
            if (scanboard.VarData.DisplayParam.Gamma.IsCustomGamma && scanboard.VarData.DisplayParam.Gamma.RGammaInfo != null
                    && scanboard.VarData.DisplayParam.Gamma.RGammaInfo.GammaTable != null && scanboard.VarData.DisplayParam.Gamma.RGammaInfo.GammaTable.Length > 0)
            {
                return ToByte(scanboard.VarData.DisplayParam.Gamma.RGammaInfo.GammaTable);
            }

            // Otherwise the table is generated by the chip script from these parameters. CellScale
            // 16 and LowGraySet 0.0625 are fixed; the rest come from the card's capability and
            // display settings.
            GammaParameter gammaParameter = new GammaParameter();

            gammaParameter.Gamma = scanboard.VarData.DisplayParam.Gamma.RGammaInfo.Value;
            gammaParameter.RefNumPerVs = scanboard.ConstData.CapabilityParam.RefNumPerVs;
            gammaParameter.SubFields = scanboard.ConstData.CapabilityParam.SubFields;
            gammaParameter.Bit = default(SourceBitDepth);
            gammaParameter.IsXBit = false;
            gammaParameter.GrayScale = (int)scanboard.ConstData.CapabilityParam.GrayDepth;
            gammaParameter.CellScale = 16;
            gammaParameter.LowGraySet = 0.0625;
            gammaParameter.lumRatio = scanboard.VarData.DisplayParam.GammaLumRatio;
            if (scanboard.ConstData.ChipRegisterGroups != null)
            {
                gammaParameter.ChipRegisterGroups = scanboard.ConstData.ChipRegisterGroups;
            }
            // IsXBit was set to false just above, so this clamp applies whenever MaxGamma exceeds
            // 65535. It writes back to the card's CapabilityParam, so 70000 becomes 65535 for
            // later callers as well.
            if (!gammaParameter.IsXBit && scanboard.ConstData.CapabilityParam.MaxGamma > 65535)
            {
                scanboard.ConstData.CapabilityParam.MaxGamma = 65535;
            }
            ChipXBitData chipXBitData = NormalSingleton<ChipManager>.Instance.GetChipXBitData((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo
                .ModuleInfos[0].DriverChipType);
            // LowEffect becomes true when XBitHighValidEn is zero or negative and false when it is
            // positive; with no chip X-bit data it keeps its default.
            if (chipXBitData != null)
            {
                gammaParameter.LowEffect = (chipXBitData.XBitHighValidEn > 0 ? 0 : 1) == 1;
            }
            gammaParameter.MaxGammaValue = scanboard.ConstData.CapabilityParam.MaxGamma;
            // A card Version above zero selects the new-version path in the script.
            var isNewVersion = scanboard.Version > 0 ? true : false;
            object gammaTableJObject = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo
                .ModuleInfos[0].DriverChipType,
                 "getNewGammaTable", isNewVersion, true, gammaParameter,
                SendScanBoardParameters.Instance.Brightness);

            // The script returns JSON unsigned integers, which ToByte packs as 16-bit
            // little-endian pairs; an empty array gives null.
            return ToByte(JsonConvert.DeserializeObject<uint[]>(gammaTableJObject.ToString()));

        }

        /// <summary>
        /// 转换为Byte[]数组
        /// </summary>
        /// <param name="gammatable"></param>
        /// <returns></returns>
        private byte[] ToByte(uint[] gammatable)
        {
            // A null or empty table gives null, not an empty array.
            if (gammatable == null || gammatable.Length == 0)
            {
                return null;
            }
            // Each entry takes two bytes, low byte first, and bits above 16 are dropped. For
            // example, 0x1234 gives 0x34, 0x12, and 0x10005 gives 0x05, 0x00.
            byte[] bytes = new byte[gammatable.Length * 2];
            for (int i = 0; i < gammatable.Length; i++)
            {
                bytes[i * 2] = (byte)(gammatable[i]);
                bytes[i * 2 + 1] = (byte)(gammatable[i] >> 8);
            }
            return bytes;
        }

        /// <summary>
        /// 获取灯板灯珠信息；
        /// </summary>
        /// <param name="scanboard"></param>
        /// <returns></returns>
        private byte[] GetLightPlankFlashData(ReceiverCard scanboard)
        {
            // Layout is a 16-byte header followed, when the topology is marked valid, by one
            // 16-byte record per flash.
            byte[] flashDataBytes = new byte[16];
            try
            {
                var flashTopology = scanboard.ConstData.ModuleFlashInfo;
                // With no flash info on the card the result is 16 zero bytes.
                if (flashTopology == null) return flashDataBytes;
                flashDataBytes = new byte[16];
                #region packing flash List data
                int flashTotalNum = flashTopology.FlashMessages?.Length ?? 0;
                flashTotalNum = flashTotalNum > 255 ? 225 : flashTotalNum;
                // The buffer grows only when the two validity fields equal 2 and 5 and messages
                // exist; otherwise only header bytes 0–3 are filled.
                if (flashTopology.TopOInfoValidL == 2 && flashTopology.TopOInfoValidH == 5 &&
                  flashTopology.FlashMessages != null)
                {
                    flashDataBytes = new byte[(flashTotalNum + 1) * 16];
                }
                flashDataBytes[0] = (byte)flashTopology.TopOInfoValidL;
                flashDataBytes[1] = (byte)flashTopology.TopOInfoValidH;
                flashDataBytes[2] = flashTopology.FlashRows;
                flashDataBytes[3] = flashTopology.FlashCols;
                // Records start at index 1 so that record n occupies bytes 16*n to 16*n+15, right
                // after the header.
                var index = 1;
                if (flashTopology.TopOInfoValidL == 2 && flashTopology.TopOInfoValidH == 5 &&
                    flashTopology.FlashMessages != null)
                {
                    // Sorting by FlashX then FlashY makes the record order independent of the
                    // order of the stored messages.
                    var flashList = flashTopology.FlashMessages.ToList().OrderBy(r => r.FlashX).ThenBy(r => r.FlashY).ToList(); 
                    foreach (var flashMessage in flashList)
                    {
                        // Stops once flashTotalNum records are written, which keeps every write
                        // inside the buffer sized from that count.
                        if (index > flashTotalNum)
                        {
                            break;
                        }
                        // Byte 0 is 0x5 for a present flash and 0 otherwise. Bytes 1, 14 and 15
                        // stay zero. X, Y, Width and Height are little-endian 16-bit, so FlashX
                        // 300 gives 0x2C, 0x01.
                        flashDataBytes[16 * index + 0] = flashMessage.FlashExist ? (byte)0x5 : (byte)0x0;
                        flashDataBytes[16 * index + 2] = flashMessage.BusIndex;
                        flashDataBytes[16 * index + 3] = flashMessage.TotalFlashInBus;
                        flashDataBytes[16 * index + 4] = flashMessage.NumOnThisBus;
                        flashDataBytes[16 * index + 5] = (byte)flashMessage.FlashX;
                        flashDataBytes[16 * index + 6] = (byte)(flashMessage.FlashX >> 8);
                        flashDataBytes[16 * index + 7] = (byte)flashMessage.FlashY;
                        flashDataBytes[16 * index + 8] = (byte)(flashMessage.FlashY >> 8);
                        flashDataBytes[16 * index + 9] = (byte)flashMessage.Width;
                        flashDataBytes[16 * index + 10] = (byte)(flashMessage.Width >> 8);
                        flashDataBytes[16 * index + 11] = (byte)flashMessage.Height;
                        flashDataBytes[16 * index + 12] = (byte)(flashMessage.Height >> 8);
                        flashDataBytes[16 * index + 13] = flashMessage.GroupNum;
                        index++;
                    }
                }

                #endregion
                return flashDataBytes;
            }
            catch
            {
                // Any exception gives a one-byte array, which callers can tell apart by length
                // from the 16-byte-multiple results.
                return new byte[1];
            }
        }

        /// <summary>
        /// 检查拓扑是否有效
        /// </summary>
        /// <param name="flashPTopology"></param>
        /// <returns></returns>
        private bool CheckFlashTopologyValid(ModuleFlashInfo flashPTopology)
        {
            // A null, missing or empty message list counts as invalid.
            if (flashPTopology == null || flashPTopology.FlashMessages == null || flashPTopology.FlashMessages.Length == 0)
                return false;
            foreach (FlashMessageInfo t in flashPTopology.FlashMessages)
            {
                // Any one bad message invalidates the whole topology: a present flash on bus 0xFF,
                // NumOnThisBus or GroupNum of 0xFF, or a negative width or height.
                if ((t.FlashExist && t.BusIndex == 0xff) || t.NumOnThisBus == 0xff ||
                    (t.Width < 0 || t.Height < 0) ||
                    t.GroupNum == 0xff) return false;
            }
            return true;
        }


        private byte[] GetRegGoups(ReceiverCard scanboard)
        {
            // Register group layout is chosen by the driver chip type. Each colour value is
            // written as 16 bits, low byte first, and the buffer size and stride differ by chip.
            if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_XM11202G
                 || (ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_XM10480G)
            {
                // 314 groups × 6 bytes fill bytes 0–1883 of the 2046-byte buffer and the rest
                // stays zero. ChipRegisterGroups must hold at least 314 entries or indexing
                // throws.
                byte[] newRegGroup = new byte[2046];
                for (int i = 0; i < 314; i++)
                {
                    newRegGroup[i * 6] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Red & 0xff);
                    newRegGroup[i * 6 + 1] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Red & 0xff00) >> 8);
                    newRegGroup[i * 6 + 2] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Green & 0xff);
                    newRegGroup[i * 6 + 3] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Green & 0xff00) >> 8);
                    newRegGroup[i * 6 + 4] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Blue & 0xff);
                    newRegGroup[i * 6 + 5] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Blue & 0xff00) >> 8);
                }
                return newRegGroup;
            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MY9758)
            {
                // Filled only when there are exactly 6 groups. Groups 2–5 go into 8-byte slots (4
                // × 8 = 32), with bytes 6–7 of each slot left zero; any other count returns 32
                // zero bytes.
                byte[] regGoups = new byte[32];
                if (scanboard.ConstData.ChipRegisterGroups.Length == 6)
                {
                    int index = 0;
                    for (int i = 2; i < scanboard.ConstData.ChipRegisterGroups.Length; i++)
                    {
                        RegValueGroup r = scanboard.ConstData.ChipRegisterGroups[i];
                        regGoups[index] = (byte)(r.Red & 0xff);
                        regGoups[index + 1] = (byte)((r.Red >> 8) & 0xff);
                        regGoups[index + 2] = (byte)(r.Green & 0xff);
                        regGoups[(index + 3)] = (byte)((r.Green >> 8) & 0xff);
                        regGoups[index + 4] = (byte)(r.Blue & 0xff);
                        regGoups[(index + 5)] = (byte)((r.Blue >> 8) & 0xff);
                        index = index + 8;
                    }
                }
                return regGoups;
            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_NT27002S)
            {
                // The first 512 bytes are zero. Groups are then taken in pairs, each pair
                // interleaved into a 16-byte record at offset 512: Red of both, then Green, Blue
                // and VRed.
                byte[] newRegGroup = new byte[2080];
                for (int i = 0; i < 512; i++)
                {
                    newRegGroup[i] = 0;
                }
                // (Length-2)/2 records are written, so 10 groups give 4 records from groups 0–7
                // and the last two groups are skipped. The buffer holds (2080-512)/16 = 98
                // records.
                for (int i = 0; i < (scanboard.ConstData.ChipRegisterGroups.Length - 2) / 2; i++)
                {
                    newRegGroup[512 + (16 * i) + 0] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Red);
                    newRegGroup[512 + (16 * i) + 1] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Red >> 8);
                    newRegGroup[512 + (16 * i) + 2] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Red);
                    newRegGroup[512 + (16 * i) + 3] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Red >> 8);
                    newRegGroup[512 + (16 * i) + 4] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Green);
                    newRegGroup[512 + (16 * i) + 5] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Green >> 8);
                    newRegGroup[512 + (16 * i) + 6] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Green);
                    newRegGroup[512 + (16 * i) + 7] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Green >> 8);
                    newRegGroup[512 + (16 * i) + 8] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Blue);
                    newRegGroup[512 + (16 * i) + 9] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Blue >> 8);
                    newRegGroup[512 + (16 * i) + 10] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Blue);
                    newRegGroup[512 + (16 * i) + 11] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Blue >> 8);
                    newRegGroup[512 + (16 * i) + 12] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].VRed);
                    newRegGroup[512 + (16 * i) + 13] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].VRed >> 8);
                    newRegGroup[512 + (16 * i) + 14] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].VRed);
                    newRegGroup[512 + (16 * i) + 15] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].VRed >> 8);
                }
                return newRegGroup;
            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MBI5850)
            {
                // The buffer is sized from both the group count and the ICVLED count, but it is
                // filled only when there are exactly 8 groups; otherwise it is returned all zero.
                byte[] newRegGroup = new byte[scanboard.ConstData.ChipRegisterGroups.Length * 6 + scanboard.ConstData.ICVLED.Length * 4];

                if (scanboard.ConstData.ChipRegisterGroups.Length == 8)
                {
                    int index = 0;
                    List<uint> allOrData = new List<uint>();
                    // Value order is RGB of groups 0 and 1, then the Red values of groups 2–7,
                    // then the Green values, then the Blue values. That makes 6 + 18 = 24 values
                    // of 2 bytes, exactly 8 × 6 bytes.
                    for (int i = 0; i < 2; i++)
                    {
                        allOrData.Add(scanboard.ConstData.ChipRegisterGroups[i].Red);
                        allOrData.Add(scanboard.ConstData.ChipRegisterGroups[i].Green);
                        allOrData.Add(scanboard.ConstData.ChipRegisterGroups[i].Blue);
                    }


                    for (int i = 2; i < 8; i++)
                    {
                        allOrData.Add(scanboard.ConstData.ChipRegisterGroups[i].Red);
                    }
                    for (int i = 2; i < 8; i++)
                    {
                        allOrData.Add(scanboard.ConstData.ChipRegisterGroups[i].Green);
                    }
                    for (int i = 2; i < 8; i++)
                    {
                        allOrData.Add(scanboard.ConstData.ChipRegisterGroups[i].Blue);
                    }
                    for (int i = 0; i < allOrData.Count; i++)
                    {
                        newRegGroup[index] = (byte)(allOrData[i] & 0xff);
                        newRegGroup[index + 1] = (byte)((allOrData[i] >> 8) & 0xff);
                        index = index + 2;
                    }
                    // Each ICVLED word takes 4 bytes with each 16-bit half byte-swapped:
                    // 0x11223344 becomes 0x33, 0x44, 0x11, 0x22.
                    for (int i = 0; i < scanboard.ConstData.ICVLED.Length; i++)
                    {
                        newRegGroup[index] = (byte)(scanboard.ConstData.ICVLED[i] >> 8);
                        newRegGroup[index + 1] = (byte)(scanboard.ConstData.ICVLED[i]);
                        newRegGroup[index + 2] = (byte)(scanboard.ConstData.ICVLED[i] >> 24);
                        newRegGroup[index + 3] = (byte)(scanboard.ConstData.ICVLED[i] >> 16);
                        index = index + 4;
                    }
                }
                return newRegGroup;
            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == (int)ModuleChipType.Chip_MBI5351C)
            {

                // All groups but the last take 8 bytes each from offset 0 (room for 96), and the
                // last group is always written at offset 768.
                byte[] newRegGroup = new byte[12 * 64 + 8];
                for (int i = 0; i < scanboard.ConstData.ChipRegisterGroups.Length - 1; i++)
                {
                    newRegGroup[i * 8] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Red & 0xff);
                    newRegGroup[i * 8 + 1] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Red >> 8) & 0xff);
                    newRegGroup[i * 8 + 2] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Green & 0xff);
                    newRegGroup[i * 8 + 3] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Green >> 8) & 0xff);
                    newRegGroup[i * 8 + 4] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Blue & 0xff);
                    newRegGroup[i * 8 + 5] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Blue >> 8) & 0xff);
                    newRegGroup[i * 8 + 6] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].VRed & 0xff);
                    newRegGroup[i * 8 + 7] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].VRed >> 8) & 0xff);
                }
                newRegGroup[64 * 12 + 0] = (byte)(scanboard.ConstData.ChipRegisterGroups[scanboard.ConstData.ChipRegisterGroups.Length - 1].Red & 0xff);
                newRegGroup[64 * 12 + 1] = (byte)((scanboard.ConstData.ChipRegisterGroups[scanboard.ConstData.ChipRegisterGroups.Length - 1].Red >> 8) & 0xff);
                newRegGroup[64 * 12 + 2] = (byte)(scanboard.ConstData.ChipRegisterGroups[scanboard.ConstData.ChipRegisterGroups.Length - 1].Green & 0xff);
                newRegGroup[64 * 12 + 3] = (byte)((scanboard.ConstData.ChipRegisterGroups[scanboard.ConstData.ChipRegisterGroups.Length - 1].Green >> 8) & 0xff);
                newRegGroup[64 * 12 + 4] = (byte)(scanboard.ConstData.ChipRegisterGroups[scanboard.ConstData.ChipRegisterGroups.Length - 1].Blue & 0xff);
                newRegGroup[64 * 12 + 5] = (byte)((scanboard.ConstData.ChipRegisterGroups[scanboard.ConstData.ChipRegisterGroups.Length - 1].Blue >> 8) & 0xff);
                newRegGroup[64 * 12 + 6] = (byte)(scanboard.ConstData.ChipRegisterGroups[scanboard.ConstData.ChipRegisterGroups.Length - 1].VRed & 0xff);
                newRegGroup[64 * 12 + 7] = (byte)((scanboard.ConstData.ChipRegisterGroups[scanboard.ConstData.ChipRegisterGroups.Length - 1].VRed >> 8) & 0xff);
                return newRegGroup;
            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MY9758A)
            {
                // MY9758A, ICND2076 and MBI5864 build their bytes in ChipRegisterHelper.
                return ChipRegisterHelper.GetMY9758ACroupsBytes(scanboard);
            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_ICND2076)
            {
                return ChipRegisterHelper.GetICND2076CroupsBytes(scanboard);
            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MBI5864)
            {
                return ChipRegisterHelper.GetMBI5864CroupsBytes(scanboard);
            }
            else
            {
                // Default layout: 8 bytes per group, holding Red, Green, Blue and VRed as 16-bit
                // little-endian values.
                byte[] newRegGroup = new byte[scanboard.ConstData.ChipRegisterGroups.Length * 8];
                int index = 0;
                foreach (var r in scanboard.ConstData.ChipRegisterGroups)
                {
                    newRegGroup[index] = (byte)(r.Red & 0xff);
                    newRegGroup[index + 1] = (byte)((r.Red >> 8) & 0xff);
                    newRegGroup[index + 2] = (byte)(r.Green & 0xff);
                    newRegGroup[(index + 3)] = (byte)((r.Green >> 8) & 0xff);
                    newRegGroup[index + 4] = (byte)(r.Blue & 0xff);
                    newRegGroup[(index + 5)] = (byte)((r.Blue >> 8) & 0xff);
                    newRegGroup[index + 6] = (byte)(r.VRed & 0xff);
                    newRegGroup[(index + 7)] = (byte)((r.VRed >> 8) & 0xff);
                    index = index + 8;
                }

                return newRegGroup;
            }
        }

        /// <summary>
        /// 解码芯片参数调整列表
        /// </summary>
        /// <param name="scanboard"></param>
        /// <returns></returns>
        private List<ScanParamRegisterSendCmd> GetDecodeParamList(ReceiverCard scanboard, bool isSmartMode = false)
        {
            // Decode-chip register writes all go to high address 0x200. Byte 398 starts from the
            // card's current register image, so bits not touched below keep their values.
            List<ScanParamRegisterSendCmd> sendList = new List<ScanParamRegisterSendCmd>();
            var scanboard02Data = NormalSingleton<ReceiverCardOperate>.Instance.Scanboard02Data(scanboard, isSmartMode);
            var decodeParam = scanboard.ConstData.DecodeParam;
            if (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType == ModuleDecodeType.IND6322)
            {
                // Enhanced mode clears byte 398 and then ORs in level + 8, because + binds tighter
                // than |. Level 3 therefore gives 0x0B.
                if (decodeParam.IsShadowEliminationEnhance)
                {
                    scanboard02Data[398] &= 0x00;
                    scanboard02Data[398] =
                        (byte)((int)scanboard02Data[398] | decodeParam.ShadowEliminationLevel + 8);
                    //新暗影消除中位置在398的B[3:0]
                    sendList.Add(new ScanParamRegisterSendCmd
                    {
                        Address = new ScanBoardRegisterAddress { HightAddress = 0x200, LowAddress = 398 },
                        DelayTimeMilllSecond = 0,
                        ScanParamDataBytes = new byte[] { scanboard02Data[398] }
                    });
                }
                else
                {
                    // Non-enhanced mode keeps the existing bits of byte 398, sets 0x10 and ORs in
                    // the level. From 0x00 with level 9 the result is 0x19.
                    scanboard02Data[398] |= 0x10;
                    scanboard02Data[398] =
                   (byte)((int)scanboard02Data[398] | decodeParam.ShadowEliminationLevel);
                    //旧暗影消除中位置在398的B[3]和B[0]
                    sendList.Add(new ScanParamRegisterSendCmd
                    {
                        Address = new ScanBoardRegisterAddress { HightAddress = 0x200, LowAddress = 398 },
                        DelayTimeMilllSecond = 0,
                        ScanParamDataBytes = new byte[] { scanboard02Data[398] }
                    });
                }
            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType == ModuleDecodeType.NT6801)
            {
                // Byte 398 is rebuilt as the mode shifted left by 2, ORed with the potential. Mode
                // 1 and potential 2 give 0x06.
                scanboard02Data[398] = (byte)((decodeParam.EliminateMode << 2) | decodeParam.EliminatePotential);
                sendList.Add(new ScanParamRegisterSendCmd
                {
                    Address = new ScanBoardRegisterAddress { HightAddress = 0x200, LowAddress = 398 },
                    DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = new byte[] { scanboard02Data[398] }
                });
            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType == ModuleDecodeType.ICN2053)
            {
                // For this decode chip the line-feed moment is also written on its own to offset
                // 96, in addition to the common write below.
                sendList.Add(new ScanParamRegisterSendCmd
                {
                    Address = new ScanBoardRegisterAddress { HightAddress = 0x200, LowAddress = 96 },
                    DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = new byte[] { (byte)decodeParam.TinyLineFeedMoment }
                });
            }
            // Every decode type ends with a two-byte write at 357: the afterglow moment, then the
            // line-feed moment.
            sendList.Add(new ScanParamRegisterSendCmd
            {
                Address = new ScanBoardRegisterAddress { HightAddress = 0x200, LowAddress = 357 },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { (byte)decodeParam.TinyAfterglowMoment, (byte)decodeParam.TinyLineFeedMoment }
            });

            return sendList;
        }

        private byte[] GetAutoAdjustRefreshRateData(ReceiverCard scanboard)
        {
            try
            {

                List<AutoAdjustRefreshRateParameters> refreshratedatas;
                // The refresh-rate list is filled through the out parameter and then serialized;
                // any exception makes the result null, which leaves AutoRefreshRate null in the
                // bundle.
                AutoAdjustRefreshRateOperate.SetVariousScanBoardObjectRefreshRateFourth(scanboard, false, out refreshratedatas);
                return AutoAdjustRefreshRateOperate.GetAutoRefreshRateBytesSeq(refreshratedatas);

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 无智能点设置发送灯板灯珠信息
        /// </summary>
        /// <param name="scanBdprop"></param>
        /// <returns></returns>
        private byte[] GetLightPlankFlashData1(ReceiverCard scanBdprop)
        {
            // With no flash info, or without the 2/5 validity marker and messages, the result is
            // 16 zero bytes and, unlike GetLightPlankFlashData, no header is written.
            byte[] list = new byte[16];
            if (scanBdprop.ConstData.ModuleFlashInfo != null)
            {
                // The record count comes from rows × cols, not from the number of messages. For
                // example, 4 rows × 3 cols give 12 records in a (12+1)*16 = 208-byte buffer.
                int flashTotalNum = scanBdprop.ConstData.ModuleFlashInfo.FlashRows * scanBdprop.ConstData.ModuleFlashInfo.FlashCols;
                flashTotalNum = flashTotalNum > 255 ? 225 : flashTotalNum;
                #region packing flash List data
                if (scanBdprop.ConstData.ModuleFlashInfo.TopOInfoValidL == 2 && scanBdprop.ConstData.ModuleFlashInfo.TopOInfoValidH == 5 &&
                    scanBdprop.ConstData.ModuleFlashInfo.FlashMessages != null && scanBdprop.ConstData.ModuleFlashInfo.FlashMessages.Length > 0)
                {
                    list = new byte[(flashTotalNum + 1) * 16];
                    list[0] = (byte)scanBdprop.ConstData.ModuleFlashInfo.TopOInfoValidL;
                    list[1] = (byte)scanBdprop.ConstData.ModuleFlashInfo.TopOInfoValidH;
                    // Header byte 2 holds the number of distinct buses that have a present flash,
                    // and rows and cols move to bytes 3 and 4.
                    list[2] = (byte)GetTotalBusNumOfFlashTopology(scanBdprop.ConstData.ModuleFlashInfo);
                    list[3] = scanBdprop.ConstData.ModuleFlashInfo.FlashRows;
                    list[4] = scanBdprop.ConstData.ModuleFlashInfo.FlashCols;
                    var index = 1;
                    var flashList = scanBdprop.ConstData.ModuleFlashInfo.FlashMessages.ToList().OrderBy(r => r.FlashX)
                        .ThenBy(r => r.FlashY).ToList();
                    // When there are fewer messages than rows × cols, the trailing records stay
                    // zero; extra messages past that count are dropped by the index check.
                    foreach (var item in flashList)
                    {
                        if (index > flashTotalNum)
                        {
                            break;
                        }
                        list[16 * index + 0] = item.FlashExist ? (byte)0x5 : (byte)0x0;
                        list[16 * index + 1] = item.GroupNum;
                        list[16 * index + 3] = item.NumOnThisBus;
                        // Each AllDataGroups entry takes one byte starting at byte 4 of the
                        // record, so a record holds up to 12 entries.
                        for (int i = 0; i < item.AllDataGroups.Count; i++)
                        {
                            list[16 * index + 4 + i] = (byte)item.AllDataGroups[i];
                        }
                        index++;
                    }
                }
                #endregion
            }
            return list;

        }

        private int GetTotalBusNumOfFlashTopology(ModuleFlashInfo moduleFlashInfo)
        {
            // Counts distinct bus indices among present flashes only. Flashes on buses 0, 0 and 1
            // plus an absent flash on bus 2 give 2.
            if (moduleFlashInfo == null || moduleFlashInfo.FlashMessages == null || moduleFlashInfo.FlashMessages.Length == 0)
                return 0;

            List<int> busIndexList = new List<int>();
            foreach (var item in moduleFlashInfo.FlashMessages)
            {
                if (!busIndexList.Contains(item.BusIndex) && item.FlashExist)
                {
                    busIndexList.Add(item.BusIndex);
                }
            }
            return busIndexList.Count;
        }
    }
}
