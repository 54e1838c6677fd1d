/*
 * Builds the full set of scan-board registers and tables for one receiver card, and reads
 * light-board layout data back from connected hardware. On the write side, GetBlockData calls
 * GetAllScanDBSendData, which fills an AllScanBoardObjectSendParam from the card's ConstData and
 * VarData, with chip tables fetched through ChipManager script calls. It then passes that object
 * to the ThirdGenerationScanBoardAccessorNew singleton with record-without-send flags, and
 * converts the singleton's ScanBoardRecordNoSendParamsList into Block items. GetAllScanDBSendData
 * also writes to the card it is given, so a call changes its input. On the read side,
 * ReadFlashTopMX, ReadFlashTopCX and ReadFlashTopMars pick a device from the equipment manager,
 * issue a raw read and parse the bytes with GetFlashEntityMX or GetFlashEntityCX.
 * GetLightPlankFlashData writes the same 16-byte record layout that GetFlashEntityMX reads, and
 * most failures are logged and turned into null.
 */
using Common.Log;
using Common.Params;
using Nova.DMLayer.Common.ScanBoard;
using Nova.DMLayer.Common.ScanBoard.Parameters;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ModuleFlash;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Nova.SILayer.HardwareWrapper.HardwareBasicServices;
using Nova.SILayer.InternalObject;
using PDLayer.Bin;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.MarsProxy.Mars;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Commom.Helper;
using Newtonsoft.Json;
using Nova.DMLayer.Common;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    /// Declares no fields of its own, so every input arrives through the ReceiverCard argument or
    /// through other singletons such as ChipManager, EquipmentManagerService and the
    /// third-generation accessor.
    /// </summary>
    public class FourthScanBdPropertyMXData : AbstractService<FourthScanBdPropertyMXData>
    {
        /// <summary>
        /// 获取整个屏幕所有扫描板卡要下发的指令
        /// </summary>
        /// <param name="scanboard">接收卡数据</param>
        /// <returns></returns>
        public List<Block> GetBlockData(ReceiverCard scanboard)
        {
            AllScanBoardObjectSendParam sendData = this.GetAllScanDBSendData(scanboard);
            ScanDBSendPackageList(sendData);
            // Maps each recorded entry one to one: ScanBdAddr to RegisterAddr, ParamsData to Data,
            // DelayMillisecond to SleepTime and OverMillisecond to OverTime. The list holds
            // whatever the singleton has when this line runs.
            List<Block> scanBoardRecordNoSendParamsList = NormalSingleton<Nova.SILayer.HardwareWrapper.HWConfigAccessor.ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList.Select(r => new Block() { RegisterAddr = r.ScanBdAddr, Data = r.ParamsData, SleepTime = r.DelayMillisecond, OverTime = r.OverMillisecond }).ToList();
            return scanBoardRecordNoSendParamsList;
        }
        /// <summary>
        /// 将数据分包
        /// </summary>
        /// <param name="sendData"></param>
        public void ScanDBSendPackageList(AllScanBoardObjectSendParam sendData)
        {

            // These flags ask for grouped parameters, recorded without being sent, outside smart
            // mode and outside calibration. GetBlockData depends on the recorded output rather
            // than on a real transmission.
            ScanBoardObjectAccessParams scanDBParam = new ScanBoardObjectAccessParams();
            scanDBParam.IsRecordNoSend = true;
            scanDBParam.IsGroupParams = true;
            scanDBParam.IsSmartMode = false;
            scanDBParam.IsSmartNoSend = true;
            scanDBParam.IsInCalibration = false;
            // The position is fixed at sender 1, port 1, card 1, whatever card GetBlockData was
            // given.
            ScanBoardPosition receiveCardPositon = new ScanBoardPosition() { PortIndex = 1, ScanBdIndex = 1, SenderIndex = 1 };
            var isGroupParams = scanDBParam.IsGroupParams;
            List<PackageBase> packageList = new List<PackageBase>();

            // A null or empty result leaves packageList empty; the branch below only guards
            // AddRange against null.
            var absPackageList = NormalSingleton<Nova.SILayer.HardwareWrapper.HWConfigAccessor.ThirdGenerationScanBoardAccessorNew>.Instance.MakeAllScanDBSendPackageList(scanDBParam, sendData, receiveCardPositon);
            if(absPackageList!=null && absPackageList.Count>0)
            packageList.AddRange(absPackageList);
        }
        /// <summary>
        ///获取扫描板指令参数
        /// </summary>
        /// <param name="scanboard"></param>
        /// <returns></returns>
        public AllScanBoardObjectSendParam GetAllScanDBSendData(ReceiverCard scanboard)
        {
            AllScanBoardObjectSendParam sendData = new AllScanBoardObjectSendParam();
            // The scan-board point table comes from the run-line calculation over the cabinet
            // construction info.
            sendData.ScanBoardObjectPointTable = NormalSingleton<HardwareBasicServices.FourthGenerationRunLineDataCalculateService>.Instance.CalculateRunLines(scanboard.ConstData.CabinetConstructionInfo);
            // This changes the caller's card: IsIrRegular stays true after the call returns.
            scanboard.Scanboard02Info.IsIrRegular = true;
            scanboard.VarData.PhysicalDataGroupCount = (ushort)scanboard.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;
            scanboard.VarData.LogicalDataGroupCount = (ushort)scanboard.ConstData.CabinetConstructionInfo.LogicalDataGroupCount;

            sendData.TestMode = ScanBoardTestModeParameter.Normal;
            sendData.SmartSetMode = 0x00;
            // Yields a single GroupData that carries the whole 0x200 register image; see
            // GetGroupDataList.
            sendData.GroupDataList = GetGroupDataList(scanboard);
            sendData.ScaleInfo = 0x00;
            // Only the dictionary values are kept, so each table's place in the list carries its
            // meaning once the integer keys are dropped.
            sendData.RamTable = GetRamTable(scanboard).Values.ToList();
            // The buffer size comes only from ModuleInfos[0], so every module is treated as
            // sharing the first module's point table. An empty ModuleInfos throws here.
            sendData.FlashPointTable = new byte[scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData.Length];
            for (int i = 0; i < scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData.Length; i++)
            {
                // Each element is narrowed by a byte cast, which keeps only its low 8 bits, e.g.
                // 0x1FF becomes 0xFF.
                sendData.FlashPointTable[i] = (byte)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData[i];
            }
            //如果OE表为空，则不开启OE开关
            sendData.IsOEData = GetOETable(scanboard).Length > 0;
            // The array comes from the ChipManager script's JSON, with every null element replaced
            // by 0 before it is parsed.
            sendData.NewOEData = GetOETable(scanboard);
            // Both gamma fields come from the same script table. This one, with false, keeps the
            // high 16 bits of each entry, and GammaExtend on the next line keeps the low 16 bits
            // (see ToByte).
            sendData.Gamma = GetGammaTable(scanboard, false);
            sendData.GammaExtend = GetGammaTable(scanboard, true);
            // Null when the card has no ModuleFlashInfo, and a one-byte array when building the
            // data throws.
            sendData.LightPlankFlashData = GetLightPlankFlashData(scanboard);
            sendData.RealPhysicalGroupNum = (byte)scanboard.VarData.PhysicalDataGroupCount;
            sendData.PhysicalGoups = CabinetHelper.GetIrCabinetGroupDataOutputOnfo(scanboard.ConstData.CabinetConstructionInfo);
            // The layout of these bytes depends on the module driver chip type; see GetRegGoups.
            sendData.RegGoups = GetRegGoups(scanboard);
            sendData.DecodeChipParam = this.GetDecodeParamList(scanboard);
            // May be null, because GetAutoAdjustRefreshRateData returns null whenever the
            // refresh-rate calculation throws.
            sendData.AutoRefreshRate = this.GetAutoAdjustRefreshRateData(scanboard);
            
            return sendData;
        }

        /// <summary>
        /// Calls HWAccessorCalculator to fill the list of auto refresh-rate parameters for this
        /// card, then serializes the list into a byte sequence. Any exception is logged and gives
        /// null instead of stopping the build of the send data.
        /// </summary>
        private byte[] GetAutoAdjustRefreshRateData(ReceiverCard scanboard)
        {
            try
            { 
                List<AutoAdjustRefreshRateParameters> autoAdjustRefreshRateParameters = null;
                // The list is only set through the out parameter. Passing false is the only flag
                // value this class ever uses.
                HWAccessorCalculator.SetVariousScanBoardObjectRefreshRateFourth(scanboard, false, out autoAdjustRefreshRateParameters);
                var rateBytes = HWAccessorCalculator.GetAutoRefreshRateBytesSeq(autoAdjustRefreshRateParameters);
                return rateBytes;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FourthScanBdPropertyMXData.GetAutoAdjustRefreshRateData", ex);
                return null;
            }
        }

        /// <summary>
        /// Builds single-register write commands for the decode chip of the first module. The
        /// 0x200/0x18E commands take their starting value from byte 398 of the Scanboard02Data
        /// image, because 0x18E equals 398. The 0x165 command is added at the end for every chip
        /// type, so the list holds one entry for unmatched chips and two for the three handled
        /// ones.
        /// </summary>
        private List<ScanParamRegisterSendCmd> GetDecodeParamList(ReceiverCard scanboard)
        {
            List<ScanParamRegisterSendCmd> decodeChipParam = new List<ScanParamRegisterSendCmd>();
            // This is a fresh image whose byte 398 supplies the bits that are already set before
            // the decode settings are merged in.
            byte[] data = FourthGenerationScanBoardAccessor.Scanboard02Data(scanboard, 0x00);
            DecodeParam decodeChipParams = scanboard.ConstData.DecodeParam;
            // Only ModuleInfos[0] decides the decode chip, so mixed modules are treated as the
            // first one.
            if (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType == ModuleDecodeType.DECODE_CHIP26)
            {
                //暗场消除
                if (decodeChipParams.IsShadowEliminationEnhance)
                {
                    //暗场消除开关

                    data[398] &= 0x00;
                    // After the clear, the byte is simply the level plus 8. For example, level 5
                    // gives 0x0D and level 15 gives 0x17, which also reaches bit 4.
                    data[398] |= (byte)(decodeChipParams.ShadowEliminationLevel + 0x08); //8-23级消隐

                    var item = new ScanParamRegisterSendCmd();
                    // The high address 0x200 with low 0x18E names the same register as image byte
                    // 398, so the command sends back exactly the byte just changed.
                    item.Address = new ScanBoardRegisterAddress() { HightAddress = 0x200, LowAddress = 0x18E };
                    item.DelayTimeMilllSecond = 0;
                    item.ScanParamDataBytes = new byte[] { data[398] };
                    decodeChipParam.Add(item);

                }
                else
                {
                    // Unlike the branch above, nothing is cleared first, so bits already set in
                    // the image stay set. For example, an image value of 0x00 with level 3 gives
                    // 0x13.
                    data[398] |= 0x10;
                    data[398] |= (byte)decodeChipParams.ShadowEliminationLevel;

                    var item = new ScanParamRegisterSendCmd();
                    item.Address = new ScanBoardRegisterAddress() { HightAddress = 0x200, LowAddress = 0x18E };
                    item.DelayTimeMilllSecond = 0;
                    item.ScanParamDataBytes = new byte[] { data[398] };
                    decodeChipParam.Add(item);
                }
            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType == ModuleDecodeType.DECODE_CHIP16)
            {
                //删屏
                data[398] = (byte)((decodeChipParams.EliminateMode << 2) | (decodeChipParams.EliminatePotential));
                // The byte set on the line above puts the mode at bit 2 and up and the potential
                // in the low two bits. For example, mode 1 with potential 2 gives 0x06, which
                // replaces the image value entirely.
                var item = new ScanParamRegisterSendCmd();
                item.Address = new ScanBoardRegisterAddress() { HightAddress = 0x200, LowAddress = 0x18E };
                item.DelayTimeMilllSecond = 0;
                item.ScanParamDataBytes = new byte[] { data[398] };
                decodeChipParam.Add(item);

            }
            else if (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType == ModuleDecodeType.DECODE_CHIP13)
            {
                //点间错行时刻0x60
                var item = new ScanParamRegisterSendCmd();
                // TinyLineFeedMoment goes to 0x60 here and is also written again as the second
                // byte of the 0x165 command below.
                item.Address = new ScanBoardRegisterAddress() { HightAddress = 0x200, LowAddress = 0x60 };
                item.DelayTimeMilllSecond = 0;
                item.ScanParamDataBytes = new byte[] { (byte)decodeChipParams.TinyLineFeedMoment };
                decodeChipParam.Add(item);
            }

            //写剩余参数 0x165-0x166

            var item2 = new ScanParamRegisterSendCmd();
            // Two bytes are written starting at 0x165, so afterglow lands at 0x165 and line feed
            // at 0x166. This is added whatever the chip type, including types none of the branches
            // above match.
            item2.Address = new ScanBoardRegisterAddress() { HightAddress = 0x200, LowAddress = 0x165 };
            item2.DelayTimeMilllSecond = 0;
            item2.ScanParamDataBytes = new byte[] { (byte)decodeChipParams.TinyAfterglowMoment, (byte)decodeChipParams.TinyLineFeedMoment };
            decodeChipParam.Add(item2);

            return decodeChipParam;
        }

        /// <summary>
        /// Serializes ChipRegisterGroups into the byte layout expected by the module driver chip
        /// type. Every 16-bit value is written low byte first. Each branch sizes its own buffer,
        /// and some branches only fill it when the group count is exactly what they expect.
        /// </summary>
        private byte[] GetRegGoups(ReceiverCard scanboard)
        {

            if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_XM11202G ||
                (ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_XM10480G)
            {
                // Uses a fixed 314 groups of 6 bytes plus 2 trailing zero bytes, 1886 bytes in
                // all. ChipRegisterGroups needs at least 314 entries or the loop throws.
                byte[] temp = new byte[314 * 6 + 2];

                for (int i = 0; i < 314; i++)
                {
                    // Group i fills bytes 6i to 6i+5 as Red, Green, Blue, each little-endian. For
                    // example, Red 0x1234 at group 2 puts 0x34 at byte 12 and 0x12 at byte 13.
                    temp[i * 6] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Red & 0xff);
                    temp[i * 6 + 1] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Red & 0xff00) >> 8);
                    temp[i * 6 + 2] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Green & 0xff);
                    temp[i * 6 + 3] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Green & 0xff00) >> 8);
                    temp[i * 6 + 4] = (byte)(scanboard.ConstData.ChipRegisterGroups[i].Blue & 0xff);
                    temp[i * 6 + 5] = (byte)((scanboard.ConstData.ChipRegisterGroups[i].Blue & 0xff00) >> 8);



                }

                return temp;
            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_GALVITRA23221 ||
               (ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_GALVITRA23221TTL)
            {
                // These two chip types take their bytes entirely from ChipHelper.
                return ChipHelper.GetXmStyle1bRegisterBytes(scanboard);
            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MY9758)
            {
                // The 32 bytes are filled only when there are exactly 6 groups; any other count
                // returns 32 zero bytes.
                byte[] temp = new byte[32];

                if (scanboard.ConstData.ChipRegisterGroups.Length == 6)
                {
                    int j = 0;
                    // The first two groups are skipped. Each of the remaining four takes an 8-byte
                    // slot with 6 bytes used and 2 left zero, so 4 × 8 exactly fills the 32 bytes.
                    foreach (var item in scanboard.ConstData.ChipRegisterGroups.Skip(2))
                    {
                        temp[j] = (byte)(item.Red & 0xff);
                        temp[j + 1] = (byte)((item.Red >> 8) & 0xff);
                        temp[j + 2] = (byte)(item.Green & 0xff);
                        temp[j + 3] = (byte)((item.Green >> 8) & 0xff);
                        temp[j + 4] = (byte)(item.Blue & 0xff);
                        temp[j + 5] = (byte)((item.Blue >> 8) & 0xff);

                        j += 8;
                    }
                }
                return temp;
            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_NT27002S)
            {

                // The first 512 bytes stay zero, and pair records of 16 bytes start at offset 512.
                // That leaves room for (2080 − 512) / 16 = 98 pairs.
                byte[] temp = new byte[2080];

                for (int j = 0; j < 512; j++)
                {
                    temp[j] = 0x00;
                   
                }

                //根据第一个寄存器组的值，循环增加第二个寄存器组的值
                for (int i = 0; i < (scanboard.ConstData.ChipRegisterGroups.Length - 2) / 2; i++)
                {
                    // Runs for (Length − 2) / 2 pairs over groups 2i and 2i+1, so the last two
                    // groups are never read. For example, 10 groups make 4 pairs from groups 0 to
                    // 7. Within a record, the even and odd group values alternate for Red, Green,
                    // Blue and VRed, each little-endian. More than 198 groups would index past
                    // byte 2079 and throw.
                    temp[512 + 16 * i] = (byte)scanboard.ConstData.ChipRegisterGroups[2 * i].Red;
                    temp[512 + 16 * i + 1] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Red >> 8);

                    temp[512 + 16 * i + 2] = (byte)scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Red;
                    temp[512 + 16 * i + 3] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Red >> 8);

                    temp[512 + 16 * i + 4] = (byte)scanboard.ConstData.ChipRegisterGroups[2 * i].Green;
                    temp[512 + 16 * i + 5] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Green >> 8);

                    temp[512 + 16 * i + 6] = (byte)scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Green;
                    temp[512 + 16 * i + 7] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Green >> 8);

                    temp[512 + 16 * i + 8] = (byte)scanboard.ConstData.ChipRegisterGroups[2 * i].Blue;
                    temp[512 + 16 * i + 9] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].Blue >> 8);

                    temp[512 + 16 * i + 10] = (byte)scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Blue;
                    temp[512 + 16 * i + 11] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].Blue >> 8);

                    temp[512 + 16 * i + 12] = (byte)scanboard.ConstData.ChipRegisterGroups[2 * i].VRed;
                    temp[512 + 16 * i + 13] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i].VRed >> 8);

                    temp[512 + 16 * i + 14] = (byte)scanboard.ConstData.ChipRegisterGroups[2 * i + 1].VRed;
                    temp[512 + 16 * i + 15] = (byte)(scanboard.ConstData.ChipRegisterGroups[2 * i + 1].VRed >> 8);
                }

                return temp;

            }
            else if ((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_MBI5850)
            {
                // The group part is 6 bytes per group, and each ICVLED value adds 4 bytes. Bytes
                // are written only when there are exactly 8 groups; otherwise the zeroed buffer is
                // returned.
                byte[] temp = new byte[scanboard.ConstData.ChipRegisterGroups.Length * 6 + scanboard.ConstData.ICVLED.Length * 4];

                //增加前两个减色表，第二个及之后没改变
                if (scanboard.ConstData.ChipRegisterGroups.Length == 8)
                {
                    int i = 0;
                    List<uint> list = new List<uint>();
                    //设置前两个寄存器组
                    for (int j = 0; j < 2; j++)
                    {
                        // The first two groups are stored interleaved as Red, Green, Blue.
                        list.Add(scanboard.ConstData.ChipRegisterGroups[j].Red);
                        list.Add(scanboard.ConstData.ChipRegisterGroups[j].Green);
                        list.Add(scanboard.ConstData.ChipRegisterGroups[j].Blue);
                    }
                    //设置传通道红绿蓝
                    for (int j = 2; j < 8; j++)
                    {
                        // Groups 2 to 7 are stored channel by channel instead: all six Reds, then
                        // all Greens, then all Blues. With the 6 values above, that makes 24
                        // values, which at 2 bytes each exactly fill the 48-byte group part.
                        list.Add(scanboard.ConstData.ChipRegisterGroups[j].Red);
                    }
                    for (int j = 2; j < 8; j++)
                    {
                        list.Add(scanboard.ConstData.ChipRegisterGroups[j].Green);
                    }
                    for (int j = 2; j < 8; j++)
                    {
                        list.Add(scanboard.ConstData.ChipRegisterGroups[j].Blue);
                    }
                    // Each value goes low byte first, using two bytes per value.
                    for (int j = 0; j < list.Count; j++)
                    {
                        temp[i] = (byte)(list[j] & 0xff);
                        temp[i + 1] = (byte)((list[j] >> 8) & 0xff);
                        i += 2;
                    }
                    for (int j = 0; j < scanboard.ConstData.ICVLED.Length; j++)
                    {
                        // Each ICVLED word is written in the byte order bits 8–15, 0–7, 24–31,
                        // 16–23. For example, 0x11223344 becomes 0x33, 0x44, 0x11, 0x22.
                        temp[i] = (byte)(scanboard.ConstData.ICVLED[j] >> 8);
                        temp[i + 1] = (byte)(scanboard.ConstData.ICVLED[j]);
                        temp[i + 2] = (byte)(scanboard.ConstData.ICVLED[j] >> 24);
                        temp[i + 3] = (byte)(scanboard.ConstData.ICVLED[j] >> 16);
                        i += 4;
                    }
                }

                return temp;

            }


            else
            {


                // The default layout uses 8 bytes per group. Bytes 0 to 5 hold Red, Green and
                // Blue, and bytes 6 and 7 hold Red again, unlike ChipRegValuesToBytes, which puts
                // VRed there.
                byte[] temp = new byte[scanboard.ConstData.ChipRegisterGroups.Length * 8];
                int i = 0;

                foreach (var item in scanboard.ConstData.ChipRegisterGroups)
                {
                    temp[i] = (byte)(item.Red & 0xff);
                    temp[i + 1] = (byte)((item.Red >> 8) & 0xff);
                    temp[i + 2] = (byte)(item.Green & 0xff);
                    temp[i + 3] = (byte)((item.Green >> 8) & 0xff);
                    temp[i + 4] = (byte)(item.Blue & 0xff);
                    temp[i + 5] = (byte)((item.Blue >> 8) & 0xff);
                    temp[i + 6] = (byte)(item.Red & 0xff);
                    temp[i + 7] = (byte)((item.Red >> 8) & 0xff);
                    i = i + 8;

                }
                return temp;

            }
        }

        /// <summary>
        /// Writes ModuleFlashInfo in the same layout that GetFlashEntityMX reads: record 0 is a
        /// header, and each flash message gets one 16-byte record after it. It returns null when
        /// there is no flash info, a 16-byte header alone when the marker is not valid, and a
        /// one-byte array if anything throws.
        /// </summary>
        public byte[] GetLightPlankFlashData(ReceiverCard scanboard)
        {
            byte[] flashdata = null;
            try
            {
                ModuleFlashInfo moduleFlashInfo = scanboard.ConstData.ModuleFlashInfo;
                if (moduleFlashInfo == null)
                {
                    return flashdata;
                }
                flashdata = new byte[16];
                // The count is clamped into the range 64 to 255. For example, 10 messages give 64,
                // so the buffer is (64 + 1) × 16 = 1040 bytes, while 300 messages give 255.
                int flashCount = moduleFlashInfo.FlashMessages == null ? 0 : moduleFlashInfo.FlashMessages.Length;
                // With more than 255 messages, the loop below writes past the (255 + 1) × 16
                // buffer. The exception is caught and the method returns the one-byte array.
                flashCount = Math.Max(flashCount > 255 ? 255 : flashCount, 64);
                if (moduleFlashInfo.TopOInfoValidL == 0x02 && moduleFlashInfo.TopOInfoValidH == 0x05 && moduleFlashInfo.FlashMessages != null)
                {
                    // The full buffer is used only when the marker bytes are exactly 0x02 then
                    // 0x05 and messages exist. The same condition gates the loop below, so the
                    // header-only buffer is never overrun.
                    flashdata = new byte[(flashCount + 1) * 16];
                }
                flashdata[0] = (byte)moduleFlashInfo.TopOInfoValidL;
                flashdata[1] = (byte)moduleFlashInfo.TopOInfoValidH;
                flashdata[2] = moduleFlashInfo.FlashRows;
                flashdata[3] = moduleFlashInfo.FlashCols;
                // Index starts at 1 because record 0, bytes 0 to 15, is the header written above.
                int index = 1;
                if (moduleFlashInfo.TopOInfoValidL == 0x02 && moduleFlashInfo.TopOInfoValidH == 0x05 && moduleFlashInfo.FlashMessages != null)
                {
                    foreach (FlashMessageInfo item in moduleFlashInfo.FlashMessages)
                    {
                        // Bytes 1, 14 and 15 of each record stay zero. Width, height and positions
                        // are stored little-endian, as GetFlashEntityMX expects.
                        flashdata[16 * index] = item.FlashExist ? (byte)0x05 : (byte)0x00;
                        flashdata[16 * index + 2] = item.BusIndex;
                        flashdata[16 * index + 3] = item.TotalFlashInBus;
                        flashdata[16 * index + 4] = item.NumOnThisBus;
                        flashdata[16 * index + 5] = (byte)item.FlashX;
                        flashdata[16 * index + 6] = (byte)(item.FlashX >> 8);
                        flashdata[16 * index + 7] = (byte)item.FlashY;
                        flashdata[16 * index + 8] = (byte)(item.FlashY >> 8);
                        flashdata[16 * index + 9] = (byte)item.Width;
                        flashdata[16 * index + 10] = (byte)(item.Width >> 8);
                        flashdata[16 * index + 11] = (byte)item.Height;
                        flashdata[16 * index + 12] = (byte)(item.Height >> 8);
                        flashdata[16 * index + 13] = item.GroupNum;
                        index++;
                    }
                }
                return flashdata;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FourthScanBdPropertyMXData.GetLightPlankFlashData", ex);
                // A single zero byte, unlike the null returned when there is no flash info, lets
                // callers tell a failure apart from an absent module flash.
                return new byte[1];
            }
        }
        /// <summary>
        /// 获取段数据
        /// </summary>
        /// <param name="scanboard"></param>
        /// <returns></returns>
        public List<GroupData> GetGroupDataList(ReceiverCard scanboard)
        {
            // Starts from the same 0x200 image that GetDecodeParamList uses, then forces three
            // bytes before sending the whole image as one group.
            byte[] cb02 = FourthGenerationScanBoardAccessor.Scanboard02Data(scanboard, 0);
            //默认不绕行
            cb02[0x82] = 0x02;
            cb02[0x01] = 0x00;
            cb02[0x1e6] = 0x00;
            // AddrLow 0 with the full image means the group is written from the start of the 0x200
            // block.
            GroupData item = new GroupData() { AddrHigh = 0x200, AddrLow = 0, Data = cb02 };
            return new List<GroupData>() { item };
        }
        public static Dictionary<int, byte[]> GetRamTable(ReceiverCard scanboard)
        {
            // The CBB or P615 layout is used only when the chip's properties support it and the
            // matching global function flag is on. A null chip property falls through to the
            // five-entry script tables.
            ChipBaseProp cBaseProp = NormalSingleton<ChipManager>.Instance.GetChipBaseProp((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);
            if (cBaseProp != null && ((cBaseProp.SupportCbb && ConstFunctionList.Instance.IsSupportScanCbb) || (cBaseProp.SupportP615 && ConstFunctionList.Instance.IsSupportScanP615)))//是否适用cbb的段值表或者p615的段值表
            {
                return GetCbbRamTable(scanboard);
            }
            Dictionary<int, byte[]> dictionary = new Dictionary<int, byte[]>();

            // Each script result is turned into text and converted to bytes. A null result would
            // throw on ToString, and nothing in this chain catches it, so the exception reaches
            // the caller of GetBlockData.
            object dclkData = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getDclkRam");
            object latchData = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getLatchRAM");
            object gclkData = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getGclkRAM");
            object abcdData = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getPABCDRAM");
            dictionary.Add(0, FourthGenerationScanBoardAccessor.GetBytesFromStringLen100(dclkData.ToString()));
            // Keys 0 and 1 both carry the dclk table, so the five entries are dclk, dclk, latch,
            // gclk and ABCD.
            dictionary.Add(1, FourthGenerationScanBoardAccessor.GetBytesFromStringLen100(dclkData.ToString()));
            dictionary.Add(2, FourthGenerationScanBoardAccessor.GetBytesFromStringLen100(latchData.ToString()));
            dictionary.Add(3, FourthGenerationScanBoardAccessor.GetBytesFromStringLen100(gclkData.ToString()));
            dictionary.Add(4, FourthGenerationScanBoardAccessor.GetBytesFromStringLen100(abcdData.ToString()));
            return dictionary;
        }
        /// <summary>
        /// Returns 26 tables. Keys 0 and 1 hold a fixed 32-byte header and 480 zero bytes. Then
        /// come four six-entry sets in key order: display (2–7), power-on (8–13), point-detect
        /// (14–19) and bad-point (20–25). Each set holds latch RAM (128), an empty slot (256), RAM
        /// A (1024), RAM B (1024), register bytes and parameter registers (1024).
        /// </summary>
        public static Dictionary<int, byte[]> GetCbbRamTable(ReceiverCard scanboard)
        {
            Dictionary<int, byte[]> dictionary = new Dictionary<int, byte[]>();
            var driverChipType = (ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
            object lat_ram_PO = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "LatRamPowerOn");
            object lat_ram = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "LatRamDisplay");
            object lat_ram_debug = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "LatRamBadPoint");
            object lat_ram_debug_ = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "LatRamPonitDetect");
            object ramA_PO = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "RamAPowerOn");
            object ramA = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "RamADisplay");
            object ramA_debug = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "RamABadPoint");
            object ramA_debug_ = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "RamAPonitDetect");
            object ramB_PO = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "RamBPowerOn");
            object ramB = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "RamBDisplay");
            object ramB_debug = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "RamBBadPoint");
            object ramB_debug_ = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "RamBPonitDetect");

            // All four register byte arrays come from the same groups, so the entries at keys 6,
            // 12, 18 and 24 have the same content. Each is null when the card has no groups.
            byte[] clklatpo = ChipRegValuesToBytes(scanboard.ConstData.ChipRegisterGroups);
            byte[] ramapo = ChipRegValuesToBytes(scanboard.ConstData.ChipRegisterGroups);
            byte[] parapo = ChipRegValuesToBytes(scanboard.ConstData.ChipRegisterGroups);
            byte[] rambpo = ChipRegValuesToBytes(scanboard.ConstData.ChipRegisterGroups);
            object para_reg_PO = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "ParaRegPowerOn");
            object para_reg = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "ParaRegDisplay");
            object para_reg_debug = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "ParaRegBadPoint");
            object para_reg_debug_ = NormalSingleton<ChipManager>.Instance.CallToJs(driverChipType, "ParaRegPonitDetect");

            // The first 14 bytes are fixed values, and bytes 14 to 31 stay zero.
            byte[] dclk = new byte[32];
            dclk[0] = 0x55;
            dclk[1] = 0xaa;
            dclk[2] = 0x80;
            dclk[3] = 0x00;
            dclk[4] = 0x00;
            dclk[5] = 0x01;
            dclk[6] = 0x00;
            dclk[7] = 0x04;
            dclk[8] = 0x00;
            dclk[9] = 0x04;
            dclk[10] = 0x00;
            dclk[11] = 0x04;
            dclk[12] = 0x00;
            dclk[13] = 0x04;
            byte[] emptyRam = new byte[480];
            dictionary.Add(0, dclk);
            dictionary.Add(1, emptyRam);
            dictionary.Add(2, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(lat_ram, 128));
            // Each set passes null with length 256 for this slot; keys 3, 9, 15 and 21 are all
            // built this way.
            dictionary.Add(3, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(null, 256));
            dictionary.Add(4, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(ramA, 1024));
            dictionary.Add(5, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(ramB, 1024));
            dictionary.Add(6, ramapo);
            dictionary.Add(7, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(para_reg, 1024));
            dictionary.Add(8, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(lat_ram_PO, 128));
            dictionary.Add(9, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(null, 256));
            dictionary.Add(10, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(ramA_PO, 1024));
            dictionary.Add(11, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(ramB_PO, 1024));
            dictionary.Add(12, clklatpo);
            dictionary.Add(13, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(para_reg_PO, 1024));
            // The variables ending in an underscore hold the point-detect results, which fill keys
            // 14 to 19. The variables without an underscore hold the bad-point results, which fill
            // keys 20 to 25.
            dictionary.Add(14, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(lat_ram_debug_, 128));
            dictionary.Add(15, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(null, 256));
            dictionary.Add(16, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(ramA_debug_, 1024));
            dictionary.Add(17, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(ramB_debug_, 1024));
            dictionary.Add(18, rambpo);
            dictionary.Add(19, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(para_reg_debug_, 1024));
            dictionary.Add(20, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(lat_ram_debug, 128));
            dictionary.Add(21, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(null, 256));
            dictionary.Add(22, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(ramA_debug, 1024));
            dictionary.Add(23, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(ramB_debug, 1024));
            dictionary.Add(24, parapo);
            dictionary.Add(25, FourthGenerationScanBoardAccessor.GetBytesFromStringLenCbb(para_reg_debug, 1024));
            return dictionary;
        }
        /// <summary>
        /// Packs each group into 8 bytes as Red, Green, Blue and VRed, each little-endian, and
        /// gives null for a null or empty array. For example, 2 groups give 16 bytes, and Red
        /// 0x0102 is stored as 0x02, 0x01.
        /// </summary>
        public static byte[] ChipRegValuesToBytes(RegValueGroup[] chipRegGroupList)
        {
            if (chipRegGroupList == null || chipRegGroupList.Length == 0)
            {
                return null;
            }
            byte[] data = new byte[chipRegGroupList.Length * 8];
            for (int i = 0; i < chipRegGroupList.Length; i++)
            {
                data[8 * i] = (byte)(chipRegGroupList[i].Red & 0xff);
                data[8 * i + 1] = (byte)((chipRegGroupList[i].Red >> 8) & 0xff);

                data[8 * i + 2] = (byte)(chipRegGroupList[i].Green & 0xff);
                data[8 * i + 3] = (byte)((chipRegGroupList[i].Green >> 8) & 0xff);

                data[8 * i + 4] = (byte)(chipRegGroupList[i].Blue & 0xff);
                data[8 * i + 5] = (byte)((chipRegGroupList[i].Blue >> 8) & 0xff);

                data[8 * i + 6] = (byte)(chipRegGroupList[i].VRed & 0xff);
                data[8 * i + 7] = (byte)((chipRegGroupList[i].VRed >> 8) & 0xff);
            }
            return data;
        }
        public byte[] GetOETable(ReceiverCard scanboard)
        {
            // The chip script is called with the card's CapabilityParam and returns JSON text.
            object oetable = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getOETable", scanboard.ConstData.CapabilityParam);
            // Every occurrence of null in the text becomes 0 before parsing, so [1,null,3] gives
            // {1,0,3}. A null script result would throw on ToString, and nothing here catches
            // that.
            byte[] oe = JsonConvert.DeserializeObject<byte[]>(oetable.ToString().Replace("null", "0"));
            return oe;
        }
        public byte[] GetGammaTable(ReceiverCard scanboard, bool isGetGammaExtend)
        {
            GammaParameter gammaparame = new GammaParameter();
            // Only the red channel's gamma value drives the table; the green and blue gamma values
            // are not read.
            gammaparame.Gamma = (double)scanboard.VarData.DisplayParam.Gamma.RGammaInfo.Value;
            gammaparame.RefNumPerVs = scanboard.ConstData.CapabilityParam.RefNumPerVs;
            gammaparame.SubFields = scanboard.ConstData.CapabilityParam.SubFields;
            // The source depth is fixed at 10 bits, with cell scale 16 and low-gray setting
            // 0.0625. Gray depth, refresh count per frame and subfields come from the card.
            gammaparame.Bit = SourceBitDepth.Bit10;
            gammaparame.IsXBit = false;
            gammaparame.GrayScale = (int)scanboard.ConstData.CapabilityParam.GrayDepth;
            gammaparame.CellScale = 16;
            gammaparame.LowGraySet = 0.0625;
            // Register groups are attached only when at least one exists; otherwise the parameter
            // keeps its default value.
            if (scanboard != null && scanboard.ConstData.ChipRegisterGroups != null && scanboard.ConstData.ChipRegisterGroups.Length > 0)
            {
                gammaparame.ChipRegisterGroups = scanboard.ConstData.ChipRegisterGroups;
            }
            // The script receives true plus the parameter object and returns a JSON array of
            // unsigned integers.
            object gammatable = 
                NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scanboard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType,
                                                  "getNewGammaTable", new object[] { true, gammaparame });
            // A null script result makes both Gamma and GammaExtend null in the send data.
            if (gammatable != null)
            {
                uint[] gamma10bit = JsonConvert.DeserializeObject<uint[]>(gammatable.ToString());
                return ToByte(gamma10bit, isGetGammaExtend);
            }
            return null;
        }
        /// <summary>
        /// Turns each 32-bit gamma entry into 2 bytes, low byte first, and gives null for an empty
        /// or null table. Extend takes bits 0–15, and the normal table takes bits 16–31. For
        /// example, 0x12345678 gives 0x34, 0x12 normally and 0x78, 0x56 when extended.
        /// </summary>
        public byte[] ToByte(uint[] gammatable, bool isGetGammaExtend)
        {
            if (gammatable == null || gammatable.Length == 0)
            {
                return null;
            }
            byte[] data = new byte[gammatable.Length * 2];
            var currby = isGetGammaExtend ? 0 : 16;
            for (int i = 0; i < gammatable.Length; i++)
            {
                data[2 * i] = (byte)((gammatable[i] >> currby));
                data[2 * i + 1] = (byte)((gammatable[i] >> (currby + 8)));
            }

            return data;
        }

        /// <summary>
        /// 面罩数据IO读取(MX桥片)
        /// </summary>
        /// <param name="portindex"></param>
        /// <param name="cardinxex"></param>
        /// <returns></returns>
        public ModuleFlashInfo ReadFlashTopMX(int portindex, int cardinxex)
        {
            // Reads the light-board header and records from a controller selected by
            // GetMXEquipment and parses them with the 16-byte record layout. It returns null on no
            // response, a wrong marker or any exception.
            try
            {
                ModuleFlashInfo flash = new ModuleFlashInfo();
                ConcurrentDictionary<string, AbstractEquipment> equipmentList = Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentDic();
                // First throws when no device matches the port and card index. The catch logs it
                // and returns null, so the null check below does not decide that case.
                var equipment = GetMXEquipment(equipmentList).First(r => r.OutputId == portindex && r.Index == cardinxex);
                if (equipment == null)
                    return null;
                // Both hex strings are parsed at run time, giving read address 0x03002000 and a
                // sleep value of 1024.
                var addr = Convert.ToUInt32("0x03002000", 16);
                var sleeptime = Convert.ToInt32("0x400", 16);
                // The cast requires an MxControllerEquipment; any other device type throws and
                // ends as null.
                var selfTestReadRequestV1 = new SelfTestReadRequestV1(equipment.OutputId, equipment.Index, addr, sleeptime, 0, ((MxControllerEquipment)equipment).CabinetInfo.OutputCardID);
                // Waits up to 150000 for a reply that comes back as Base64 text; malformed Base64
                // throws and is caught below.
                var res1 = Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(equipment.IpAddress, selfTestReadRequestV1, 150000);

                byte[] data = null;
                if (res1 != null)
                {
                    data = Convert.FromBase64String(res1);
                }
                if (data == null)
                    return null;
                flash.TopOInfoValidL = data[0];
                flash.TopOInfoValidH = data[1];
                // The data is accepted only when the first two bytes are 0x02 then 0x05; this is
                // the same marker GetLightPlankFlashData writes.
                if (flash.TopOInfoValidL != 0x02 || flash.TopOInfoValidH != 0x05)
                    return null;
                GetFlashEntityMX(flash, data);
                return flash;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FourthScanBdPropertyMXData.ReadFlashTopMX", ex);
                return null;
            }
        }

        /// <summary>
        /// 从光板读取的数据，设置光板的TopMessage属性.
        /// </summary>
        /// <param name="flashInfo">[out] 光板的TopMessage属性.</param>
        /// <param name="data">The data.</param>
        public static void GetFlashEntityMX(ModuleFlashInfo flashInfo, byte[] data)
        {
            // The header keeps rows and columns in bytes 2 and 3, and message i, counted from 1,
            // starts at byte 16i. For example, 2 rows by 3 columns read records at bytes 16 to
            // 109, so data needs at least 110 bytes or the indexing throws.
            flashInfo.FlashRows = data[2];
            flashInfo.FlashCols = data[3];
            flashInfo.FlashMessages = new FlashMessageInfo[flashInfo.FlashRows * flashInfo.FlashCols];
            for (int i = 1; i <= flashInfo.FlashRows * flashInfo.FlashCols; i++)
            {
                FlashMessageInfo topMessage = new FlashMessageInfo();
                // Only 0x05 means the flash exists, which matches the writer. Record byte 1 is
                // ignored.
                topMessage.FlashExist = data[16 * i] == 0x05 ? true : false;
                topMessage.BusIndex = data[16 * i + 2];
                topMessage.TotalFlashInBus = data[16 * i + 3];
                topMessage.NumOnThisBus = data[16 * i + 4];
                // Coordinates and sizes are little-endian: bytes 0x10 then 0x02 give 0x0210, which
                // is 528.
                topMessage.FlashX = (ushort)(data[16 * i + 5] + (data[16 * i + 6] << 8));
                topMessage.FlashY = (ushort)(data[16 * i + 7] + (data[16 * i + 8] << 8));
                topMessage.Width = (ushort)(data[16 * i + 9] + (data[16 * i + 10] << 8));
                topMessage.Height = (ushort)(data[16 * i + 11] + (data[16 * i + 12] << 8));
                topMessage.GroupNum = data[16 * i + 13];
                flashInfo.FlashMessages[i - 1] = topMessage;
            }
        }

        /// <summary>
        /// 面罩数据IO读取(24路卡)
        /// </summary>
        /// <param name="portindex"></param>
        /// <param name="cardinxex"></param>
        /// <returns></returns>
        public ModuleFlashInfo ReadFlashTopCX(int portindex, int cardinxex)
        {
            // Uses the same device filter as the MX read, with address 112, sleep 1024 and 0 as
            // the last request value. The reply is parsed without any marker check.
            try
            {
                ModuleFlashInfo flash = new ModuleFlashInfo();
                ConcurrentDictionary<string, AbstractEquipment> equipmentList = Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentDic();
                var equipment = GetMXEquipment(equipmentList).First(r => r.OutputId == portindex && r.Index == cardinxex);
                if (equipment == null)
                    return null;
                var addr = (uint)112;
                var sleeptime = 1024;
                var selfTestReadRequestV1 = new SelfTestReadRequestV1(equipment.OutputId, equipment.Index, addr, sleeptime, 0, 0);
                var res1 = Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(equipment.IpAddress, selfTestReadRequestV1, 150000);

                byte[] data = null;
                if (res1 != null)
                {
                    data = Convert.FromBase64String(res1);
                }
                if (data == null)
                    return null;
                GetFlashEntityCX(flash, data);
                return flash;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FourthScanBdPropertyMXData.ReadFlashTopCX", ex);
                return null;
            }
        }

        /// <summary>
        /// 从光板读取的数据，设置光板的TopMessage属性.
        /// </summary>
        /// <param name="flash">[out] 光板的TopMessage属性.</param>
        /// <param name="data">The data.</param>
        public static void GetFlashEntityCX(ModuleFlashInfo flash, byte[] data)
        {
            // This layout differs from the MX one: byte 0 is skipped, rows and columns sit at
            // bytes 1 and 2, and records are packed 13 bytes apart starting at byte 3. For
            // example, 4 × 4 flashes put the last record at byte 198, and its final byte at 210,
            // so data needs 211 bytes.
            flash.FlashRows = data[1];
            flash.FlashCols = data[2];
            int realNum = flash.FlashRows * flash.FlashCols;
            flash.FlashMessages = new FlashMessageInfo[realNum];
            for (int i = 0; i < realNum; i++)
            {
                FlashMessageInfo topMessage = new FlashMessageInfo();
                // Record fields sit one byte lower than in the 16-byte layout, because there is no
                // spare byte after the existence flag.
                topMessage.FlashExist = data[3 + 13 * i] == 0x05 ? true : false;
                topMessage.BusIndex = data[3 + 13 * i + 1];
                topMessage.TotalFlashInBus = data[3 + 13 * i + 2];
                topMessage.NumOnThisBus = data[3 + 13 * i + 3];
                topMessage.FlashX = (ushort)(data[3 + 13 * i + 4] + (data[3 + 13 * i + 5] << 8));
                topMessage.FlashY = (ushort)(data[3 + 13 * i + 6] + (data[3 + 13 * i + 7] << 8));
                topMessage.Width = (ushort)(data[3 + 13 * i + 8] + (data[3 + 13 * i + 9] << 8));
                topMessage.Height = (ushort)(data[3 + 13 * i + 10] + (data[3 + 13 * i + 11] << 8));
                topMessage.GroupNum = data[3 + 13 * i + 12];
                flash.FlashMessages[i] = topMessage;
            }
        }

        /// <summary>
        /// Keeps the serial and LAN devices whose IpAddress equals the currently selected
        /// connection device. The port and card match is left to the caller.
        /// </summary>
        private List<AbstractEquipment> GetMXEquipment(ConcurrentDictionary<string, AbstractEquipment> elist)
        {
            List<AbstractEquipment> list = new List<AbstractEquipment>();
            foreach (AbstractEquipment value in elist.Values)
            {
                if ((value.ConnectionMode == EquipmentConnectionMode.Serial || value.ConnectionMode == EquipmentConnectionMode.Lan) && value.IpAddress.Equals(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice))
                {
                    list.Add(value);
                }
            }
            return list;
        }

        /// <summary>
        /// 面罩数据IO读取(MARS桥片)
        /// </summary>
        /// <param name="portindex"></param>
        /// <param name="cardinxex"></param>
        /// <returns></returns>
        public ModuleFlashInfo ReadFlashTopMars(int portindex, int cardinxex)
        {
            try
            {
                ModuleFlashInfo flash = new ModuleFlashInfo();
                ConcurrentDictionary<string, AbstractEquipment> equipmentList = Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentDic();
                // GetMarsEquipment filters on a different connection mode, but the same port and
                // card match applies, and First throws when nothing matches.
                var equipment = GetMarsEquipment(equipmentList).First(r => r.OutputId == portindex && r.Index == cardinxex);
                if (equipment == null)
                    return null;
                uint addr = Convert.ToUInt32("0x03002000", 16);
                int sleeptime = Convert.ToInt32("0x400", 16);
                // Indexing [0] throws when the selected list is empty, and the catch turns that
                // into a null result.
                AbstractEquipment serialEquipment = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0];
                // The proxy fills res1 directly with raw bytes, with no Base64 step. It passes a
                // timeout of 5000, an empty string, and the device's sender index cast to a byte.
                LCTMarsServerProxy.Instance.ReadData(out byte[] res1,
                           addr,
                           sleeptime,
                           equipment.ControllerCustomName,
                           (byte)equipment.OutputId,
                           (ushort)equipment.Index,
                           5000,
                           "",
                           (byte)equipment.SenderIndex);

                if (res1 == null)
                    return null;
                flash.TopOInfoValidL = res1[0];
                flash.TopOInfoValidH = res1[1];
                // The marker test and the parse are the same as in the MX read, so both paths
                // produce the same ModuleFlashInfo shape.
                if (flash.TopOInfoValidL != 0x02 || flash.TopOInfoValidH != 0x05)
                    return null;
                GetFlashEntityMX(flash, res1);
                return flash;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FourthScanBdPropertyMXData.ReadFlashTopMars", ex);
                return null;
            }
        }

        /// <summary>
        /// Keeps devices whose connection mode has the underlying value 3 and whose IpAddress
        /// equals the selected connection device.
        /// </summary>
        private List<AbstractEquipment> GetMarsEquipment(ConcurrentDictionary<string, AbstractEquipment> elist)
        {
            List<AbstractEquipment> list = new List<AbstractEquipment>();
            foreach (AbstractEquipment value in elist.Values)
            {
                if (value.ConnectionMode == (EquipmentConnectionMode)3 && value.IpAddress.Equals(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice))
                {
                    list.Add(value);
                }
            }
            return list;
        }
    }
}
