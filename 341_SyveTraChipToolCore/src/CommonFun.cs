/*
 * Converts scan-board parameter data between objects and raw byte blocks, in both directions.
 * Packing turns a list of per-address parameter records into one binary image: a 64-byte header
 * with a tag, the total length and CRC fields, followed by records that each carry a 32-byte
 * header. Parsing takes a dictionary of received byte blocks keyed by address and copies each
 * known block into the scan-board property object, or into per-chip tables looked up from the
 * module's DriverChipType. Those chip-table lookups read DriverChipType from the scan-board
 * object, so they see whatever the scan-board parse last stored there. A missing address key
 * leaves its target untouched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.DMLayer.Object;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
namespace SyveTra.ChipToolCore
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class CommonFun
    {
        /// <summary>
        /// Dictionary key of the main scan-board parameter block; the two scan-board parsers read
        /// and decode it, and its raw bytes also go to ParseRegistIn02.
        /// </summary>
        private const uint ScanBdPropAddr = 0x02000000;
        /// <summary>
        /// Keys for the four chip RAM blocks that PraseRAM copies into RamA to RamD.
        /// </summary>
        private const uint RamAAddr = 0x0E000000;
        private const uint RamBAddr = 0x0F000000;
        private const uint RamCAddr = 0x10000000;
        private const uint RamDAddr = 0x1A000000;
        /// <summary>
        /// Key of the register-group block handled by PraseRegister.
        /// </summary>
        private const uint RegisterGroupAddr = 0x1B000000;

        /// <summary>
        /// ZY1.1协议接收的扫描板参数转换为与PI2.6协议接收的相同格式数据。
        /// 1、模组参数：接受包括：UnitConfig-68、UnitConfig-69。不接收的包括：UnitConfig-82、RMAP_ADDR_HW_CONFIG[1]-92、RMAP_ADDR_HW_CONFIG[2]-93。
        /// CPLD等效配置==>RMAP_ADDR_HW_CONFIG[1]-92；
        /// 额外配置==>RMAP_ADDR_HW_CONFIG[2]-93；
        /// 安装位置==>UnitConfig-82；
        /// </summary>
        /// <param name="scanBdRdNoSendParamsList"></param>
        /// <returns></returns>
        public static Byte[] GetScannerBinData(List<ScanBdRecordNoSendParams> scanBdRdNoSendParamsList)
        {
            // Any exception is logged and turned into a null return, so callers get null both for
            // a null list and for a failure while packing.
            try
            {
                if (scanBdRdNoSendParamsList == null)
                {
                    SystemLogCtrl.Error(@"GetScannerBinData异常：scanBdRdNoSendParamsList is null");
                    return null;
                }
                // Fixed value written unchanged into header bytes 10-11; it is not computed from
                // the data, unlike the CRC in bytes 8-9.
                UInt16 crc16Result = 0x3E9;

                using (MemoryStream binData = new MemoryStream())
                {
                    // The four ASCII tag bytes occupy offsets 0-3 of the header.
                    Byte[] head = Encoding.ASCII.GetBytes(@"RCCB");
                    binData.Write(head, 0, head.Length);

                    // Seek alone does not lengthen a MemoryStream; the first record write past the
                    // end extends it and fills offsets 4-63 with zeros. With an empty list nothing
                    // is written after the seek, so the image stays 4 bytes long.
                    binData.Seek(64, SeekOrigin.Begin);//前64个字节为头部，记录从第64个字节开始写入
                    //按每行写入记录数据，整行数据格式参考 扫描板参数管理.doc    
                    int cnt = scanBdRdNoSendParamsList.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        // Records are written back to back with no padding between them, each
                        // sized by its own length field.
                        var tmpArr = GetOneRecordData(scanBdRdNoSendParamsList[i]);
                        binData.Write(tmpArr, 0, tmpArr.Length);
                    }

                    // ToArray returns only the written length, so a non-empty list gives 64 header
                    // bytes plus the sum of all record lengths.
                    var ret = binData.ToArray();
                    // Example: one record with 10 parameter bytes is 42 bytes long, so n = 64 + 42
                    // = 106.
                    int n = ret.Length;

                    //计算CRC16
                    if (n > 4)
                    {
                        // Total image length is stored little-endian in bytes 4-7; for n = 106
                        // these are 106, 0, 0, 0. The header size is counted in it.
                        ret[4] = (byte)n;
                        ret[5] = (byte)(n >> 8);
                        ret[6] = (byte)(n >> 16);
                        ret[7] = (byte)(n >> 24);
                        // The CRC covers only the record area, offset 64 to the end (42 bytes in
                        // the example), so the header fields written here and below do not affect
                        // it. 0x5555 is passed as the final argument.
                        UInt16 crc16 = PDLayer.Bin.BinParamAccessor.CaculateCRC(ret, 64, n - 64, 0x5555);
                        // CRC stored little-endian in bytes 8-9; bytes 12-63 stay zero.
                        ret[8] = (byte)crc16;
                        ret[9] = (byte)(crc16 >> 8);
                        ret[10] = (byte)crc16Result;
                        ret[11] = (byte)(crc16Result >> 8);
                    }

                    // The n > 4 guard only skips the length and CRC fields for the 4-byte,
                    // tag-only image of an empty list.
                    return ret; //原始二进制数据
                }

            }
            catch (Exception ex)
            {
                // The full exception text, stack included, goes to the error log.
                SystemLogCtrl.Error(string.Format(@"GetScannerBinData异常：{0}", ex));
                return null;
            }
        }

        /// <summary>
        /// 解析扫描板收到的所有二进制数据为扫描板参数
        /// </summary>
        /// <param name="scanBdProp">扫描板参数</param>
        /// <param name="binData">扫描板收到的参数转二进制数据</param>
        /// <param name="isIgnorModuleInfo">true:获取数据忽略模组信息</param>
        public static void PraseScanBdProp(ScanBoardProperty scanBdProp, Dictionary<UInt32, Byte[]> binData, bool isIgnorModuleInfo)
        {
            // Decoding goes into a fresh object first, so a block that FromArray rejects changes
            // nothing in scanBdProp.
            var tempScanProp = new ScanBoardProperty();

            // If the main parameter block was not received, the method returns without touching
            // scanBdProp.
            if (binData.ContainsKey(ScanBdPropAddr))
            {
                int cnt = binData[ScanBdPropAddr].Length;
                // The block is parsed from a copy, so neither FromArray nor the register parse can
                // alter the array held in the dictionary.
                Byte[] getData = new Byte[cnt];
                Array.Copy(binData[ScanBdPropAddr], getData, cnt);
                if (tempScanProp.FromArray(getData))
                {
                    // With isIgnorModuleInfo true, the module's drive type, scan type, point count
                    // and driver chip type are kept. This matters because later chip-table parsers
                    // select their table by DriverChipType.
                    ParseSBPro(scanBdProp, tempScanProp, isIgnorModuleInfo);
                    // The two start-scan values are copied only on this path; the smart-module
                    // variant below does not take them.
                    scanBdProp.StartScan1 = tempScanProp.StartScan1; //兼容v1.0
                    scanBdProp.StartScan2 = tempScanProp.StartScan2;
                    // Runs after the field copy, so the chip property parser receives scanBdProp
                    // already holding the newly received scan-board values. It gets the raw block
                    // bytes, not the decoded object.
                    ParseRegistIn02(scanBdProp, getData);
                }
            }
        }
        /// <summary>
        /// 解析扫描板收到的所有二进制数据为扫描板参数(专用于智能模组)
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="binData"></param>
        /// <param name="isSmart"></param>
        public static void PraseScanBdPropOfSmart(ScanBoardProperty scanBdProp, Dictionary<UInt32, Byte[]> binData,
                                                      bool isSmart = true, bool isPointDistbt = false)
        {
            // Same decode-then-copy pattern as PraseScanBdProp, but module info is never ignored
            // and the extra fields depend on the two flags.
            var tempScanProp = new ScanBoardProperty();

            if (binData.ContainsKey(ScanBdPropAddr))
            {
                int cnt = binData[ScanBdPropAddr].Length;
                Byte[] getData = new Byte[cnt];
                Array.Copy(binData[ScanBdPropAddr], getData, cnt);
                if (tempScanProp.FromArray(getData))
                {
                    // False here means the module info, including DriverChipType, is always taken
                    // from the received block.
                    ParseSBPro(scanBdProp, tempScanProp, false);
                    // isSmart takes precedence: when both flags are true only this branch runs,
                    // and isPointDistbt is ignored.
                    if (isSmart)
                    {
                        // Data-group counts, the two tiny-module timing moments and the dimensions
                        // are copied only for smart modules.
                        scanBdProp.PhysicalDataGroupNum = tempScanProp.PhysicalDataGroupNum;
                        scanBdProp.LogicalDataGroupNum = tempScanProp.LogicalDataGroupNum;
                        scanBdProp.TinyAfterglowMoment = tempScanProp.TinyAfterglowMoment;
                        scanBdProp.TinyLineFeedMoment = tempScanProp.TinyLineFeedMoment;
                        scanBdProp.Width = tempScanProp.Width;
                        scanBdProp.Height = tempScanProp.Height;
                    }
                    else if (isPointDistbt)
                    {
                        // Point-distribution mode takes only Width and Height from the received
                        // block.
                        scanBdProp.Width = tempScanProp.Width;
                        scanBdProp.Height = tempScanProp.Height;
                    }
                    // Register data is parsed in every case where the block decoded, whatever the
                    // flags.
                    ParseRegistIn02(scanBdProp, getData);
                }
            }
        }

        /// <summary>
        /// 解析扫描板收到的所有二进制数据为扫描板参数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="binData"></param>
        public static void PraseRAM(ScanBoardProperty scanBdProp, Dictionary<uint, byte[]> binData)
        {
            // The chip table is chosen by the DriverChipType currently in scanBdProp, so a
            // preceding scan-board parse with module info replaces the type used here.
            var chipSpecialIC = ChipDataMaker.GetChipSpecialICDataBase(scanBdProp.StandardLedModuleProp.DriverChipType);

            // With no table for this chip type, the received RAM blocks are ignored.
            if (chipSpecialIC == null) return;
            int cnt = 0;

            // Each RAM block is optional; only keys present in binData replace the matching chip
            // array, and absent ones keep their previous contents.
            if (binData.ContainsKey(RamAAddr))
            {
                cnt = binData[RamAAddr].Length;
                // The array is at least MAX_MULTIPLE_CHIP_TABLELEN long. A received block shorter
                // than that is copied into the start and the rest stays zero; a longer block keeps
                // its own length.
                chipSpecialIC.RamA = new Byte[cnt < MaxValue.MAX_MULTIPLE_CHIP_TABLELEN ? MaxValue.MAX_MULTIPLE_CHIP_TABLELEN : cnt];
                Array.Copy(binData[RamAAddr], chipSpecialIC.RamA, cnt);
            }
            if (binData.ContainsKey(RamBAddr))
            {
                cnt = binData[RamBAddr].Length;
                // Same minimum-length padding rule as RamA.
                chipSpecialIC.RamB = new Byte[cnt < MaxValue.MAX_MULTIPLE_CHIP_TABLELEN ? MaxValue.MAX_MULTIPLE_CHIP_TABLELEN : cnt];
                Array.Copy(binData[RamBAddr], chipSpecialIC.RamB, cnt);
            }

            if (binData.ContainsKey(RamCAddr))
            {
                cnt = binData[RamCAddr].Length;
                // Same minimum-length padding rule as RamA.
                chipSpecialIC.RamC = new Byte[cnt < MaxValue.MAX_MULTIPLE_CHIP_TABLELEN ? MaxValue.MAX_MULTIPLE_CHIP_TABLELEN : cnt];
                Array.Copy(binData[RamCAddr], chipSpecialIC.RamC, cnt);
            }
            if (binData.ContainsKey(RamDAddr))
            {
                cnt = binData[RamDAddr].Length;
                // Same minimum-length padding rule as RamA.
                chipSpecialIC.RamD = new Byte[cnt < MaxValue.MAX_MULTIPLE_CHIP_TABLELEN ? MaxValue.MAX_MULTIPLE_CHIP_TABLELEN : cnt];
                Array.Copy(binData[RamDAddr], chipSpecialIC.RamD, cnt);
            }
        }

        /// <summary>
        /// 解析扫描板收到的所有二进制数据为寄存器组
        /// </summary>
        public static void PraseRegister(ScanBoardProperty scanBdProp, Dictionary<uint, byte[]> binData)
        {
            // Without a register-group block the chip property is left as it was.
            if (binData.ContainsKey(RegisterGroupAddr))
            {
                int cnt = binData[RegisterGroupAddr].Length;
                // Working on a copy lets the reorder step below produce a new array without
                // touching the dictionary entry.
                Byte[] getData = new Byte[cnt];
                Array.Copy(binData[RegisterGroupAddr], getData, cnt);

                // Chip code 544 is the only chip type whose register bytes go through the
                // triplet-block reorder.
                const int Chip5928_ChipCode = 544;
                if (scanBdProp != null && scanBdProp.StandardLedModuleProp?.DriverChipType.ChipCode == Chip5928_ChipCode)
                {
                    // If the reorder returns null, the unreordered copy is used.
                    getData = RegisterDisplayswap.ReorderTripletBlocksToE4IfNeeded(scanBdProp, getData) ?? getData;
                }
                // Only chip properties implementing ISpecialGroupRegistor accept the group bytes;
                // for any other chip property the block is dropped.
                ISpecialGroupRegistor specialGroup = scanBdProp.ChipPropey as ISpecialGroupRegistor;
                if (specialGroup != null)
                {
                    // The decoded form and the raw bytes are both stored, the latter in RegGoups,
                    // and both come from the same, possibly reordered, array.
                    specialGroup.FromSpecialGroupBytes(getData);

                    //兼容侧：
                    scanBdProp.ChipPropey.RegGoups = getData;
                }
            }
        }
        /// <summary>
        /// 解析消隐固定自刷新频率（不需要传入模组信息）
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="binData"></param>
        public static void PraseAutoRefreshRateData(ScanBoardProperty scanBdProp, Dictionary<uint, byte[]> binData)
        {
            // The chip info is looked up by the current DriverChipType; an unknown type means the
            // block is ignored.
            var chipInfo = ChipDataMaker.GetChipInfo(scanBdProp.StandardLedModuleProp.DriverChipType);

            if (chipInfo == null) return;

            if (binData.ContainsKey(TGProtocol.AddressMapping.AutoRefreshRateAddr))
            {
                int cnt = binData[TGProtocol.AddressMapping.AutoRefreshRateAddr].Length;
                // Stored at exactly the received length, with no padding, unlike the RAM blocks in
                // PraseRAM.
                chipInfo.AutoRefreshRateData = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.AutoRefreshRateAddr], chipInfo.AutoRefreshRateData, cnt);
            }
        }

        /// <summary>
        /// 解析消隐表（不需要传入模组信息）
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="binData"></param>
        public static void PraseNewOE(ScanBoardProperty scanBdProp, Dictionary<uint, byte[]> binData)
        {
            // Table target chosen by DriverChipType; if no scanner config exists for it, nothing
            // is stored.
            var chipScannerData = ChipDataMaker.GetChipScannerConfigDataBase(scanBdProp.StandardLedModuleProp.DriverChipType);

            if (chipScannerData == null) return;

            if (binData.ContainsKey(TGProtocol.AddressMapping.NewOETableAddr))
            {
                int cnt = binData[TGProtocol.AddressMapping.NewOETableAddr].Length;
                // Exact-size copy of the received table; an absent key keeps the previous table.
                chipScannerData.NewOETable = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.NewOETableAddr], chipScannerData.NewOETable, cnt);
            }
        }

        #region 弯曲频率表(不需要传入模组信息)
        /// <summary>
        /// 解析弯曲频率表RAM（不需要传入模组信息）
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="binData"></param>
        public static void PraseFrequency21RAM(ScanBoardProperty scanBdProp, Dictionary<uint, byte[]> binData)
        {
            // All blocks below go into the chip special-IC data chosen by DriverChipType; a null
            // lookup skips every block.
            var chipSpecialIC = ChipDataMaker.GetChipSpecialICDataBase(scanBdProp.StandardLedModuleProp.DriverChipType);

            if (chipSpecialIC == null) return;
            // Every block below follows one rule: copied at its exact received length, only when
            // its key is present, replacing any previous array.
            int cnt = 0;

            // The header block is handled first; the remaining blocks come in four groups of six
            // (Normal, PowerOn, SpotCheck, RBPoint), each with latch RAM, decode RAM, RAM A, RAM
            // B, IC register and parameter register.
            if (binData.ContainsKey(TGProtocol.AddressMapping.Frequency21RAMHeaderAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.Frequency21RAMHeaderAddr].Length;
                chipSpecialIC.RamHeader = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.Frequency21RAMHeaderAddr], chipSpecialIC.RamHeader, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.NormalLatRamAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.NormalLatRamAddr].Length;
                chipSpecialIC.NormalLatRam = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.NormalLatRamAddr], chipSpecialIC.NormalLatRam, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.NormalDecodeRAMAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.NormalDecodeRAMAddr].Length;
                chipSpecialIC.NormalDecodeRAM = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.NormalDecodeRAMAddr], chipSpecialIC.NormalDecodeRAM, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.NormalRAMAAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.NormalRAMAAddr].Length;
                chipSpecialIC.NormalRAMA = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.NormalRAMAAddr], chipSpecialIC.NormalRAMA, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.NormalRAMBAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.NormalRAMBAddr].Length;
                chipSpecialIC.NormalRAMB = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.NormalRAMBAddr], chipSpecialIC.NormalRAMB, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.NormalICRegAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.NormalICRegAddr].Length;
                chipSpecialIC.NormalICReg = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.NormalICRegAddr], chipSpecialIC.NormalICReg, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.NormalParamRegAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.NormalParamRegAddr].Length;
                chipSpecialIC.NormalParamReg = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.NormalParamRegAddr], chipSpecialIC.NormalParamReg, cnt);
            }

            // Power-on group: same six block kinds as the Normal group.
            if (binData.ContainsKey(TGProtocol.AddressMapping.PowerOnLatRamAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.PowerOnLatRamAddr].Length;
                chipSpecialIC.PowerOnLatRam = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.PowerOnLatRamAddr], chipSpecialIC.PowerOnLatRam, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.PowerOnDecodeRAMAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.PowerOnDecodeRAMAddr].Length;
                chipSpecialIC.PowerOnDecodeRAM = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.PowerOnDecodeRAMAddr], chipSpecialIC.PowerOnDecodeRAM, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.PowerOnRAMAAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.PowerOnRAMAAddr].Length;
                chipSpecialIC.PowerOnRAMA = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.PowerOnRAMAAddr], chipSpecialIC.PowerOnRAMA, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.PowerOnRAMBAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.PowerOnRAMBAddr].Length;
                chipSpecialIC.PowerOnRAMB = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.PowerOnRAMBAddr], chipSpecialIC.PowerOnRAMB, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.PowerOnICRegAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.PowerOnICRegAddr].Length;
                chipSpecialIC.PowerOnICReg = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.PowerOnICRegAddr], chipSpecialIC.PowerOnICReg, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.PowerOnParamRegAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.PowerOnParamRegAddr].Length;
                chipSpecialIC.PowerOnParamReg = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.PowerOnParamRegAddr], chipSpecialIC.PowerOnParamReg, cnt);
            }

            // Spot-check group: same six block kinds.
            if (binData.ContainsKey(TGProtocol.AddressMapping.SpotCheckLatRamAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.SpotCheckLatRamAddr].Length;
                chipSpecialIC.SpotCheckLatRam = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.SpotCheckLatRamAddr], chipSpecialIC.SpotCheckLatRam, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.SpotCheckDecodeRAMAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.SpotCheckDecodeRAMAddr].Length;
                chipSpecialIC.SpotCheckDecodeRAM = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.SpotCheckDecodeRAMAddr], chipSpecialIC.SpotCheckDecodeRAM, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.SpotCheckRAMAAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.SpotCheckRAMAAddr].Length;
                chipSpecialIC.SpotCheckRAMA = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.SpotCheckRAMAAddr], chipSpecialIC.SpotCheckRAMA, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.SpotCheckRAMBAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.SpotCheckRAMBAddr].Length;
                chipSpecialIC.SpotCheckRAMB = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.SpotCheckRAMBAddr], chipSpecialIC.SpotCheckRAMB, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.SpotCheckICRegAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.SpotCheckICRegAddr].Length;
                chipSpecialIC.SpotCheckICReg = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.SpotCheckICRegAddr], chipSpecialIC.SpotCheckICReg, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.SpotCheckParamRegAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.SpotCheckParamRegAddr].Length;
                chipSpecialIC.SpotCheckParamReg = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.SpotCheckParamRegAddr], chipSpecialIC.SpotCheckParamReg, cnt);
            }

            // RBPoint group: same six block kinds.
            if (binData.ContainsKey(TGProtocol.AddressMapping.RBPointLatRamAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.RBPointLatRamAddr].Length;
                chipSpecialIC.RBPointLatRam = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.RBPointLatRamAddr], chipSpecialIC.RBPointLatRam, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.RBPointDecodeRAMAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.RBPointDecodeRAMAddr].Length;
                chipSpecialIC.RBPointDecodeRAM = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.RBPointDecodeRAMAddr], chipSpecialIC.RBPointDecodeRAM, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.RBPointRAMAAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.RBPointRAMAAddr].Length;
                chipSpecialIC.RBPointRAMA = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.RBPointRAMAAddr], chipSpecialIC.RBPointRAMA, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.RBPointRAMBAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.RBPointRAMBAddr].Length;
                chipSpecialIC.RBPointRAMB = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.RBPointRAMBAddr], chipSpecialIC.RBPointRAMB, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.RBPointICRegAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.RBPointICRegAddr].Length;
                chipSpecialIC.RBPointICReg = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.RBPointICRegAddr], chipSpecialIC.RBPointICReg, cnt);
            }
            if (binData.ContainsKey(TGProtocol.AddressMapping.RBPointParamRegAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.RBPointParamRegAddr].Length;
                chipSpecialIC.RBPointParamReg = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.RBPointParamRegAddr], chipSpecialIC.RBPointParamReg, cnt);
            }
        }

        /// <summary>
        /// 解析扫描板收到的所有弯曲频率表参数（不需要传入模组信息）
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="binData"></param>
        public static void PraseFrequency21Params(ScanBoardProperty scanBdProp, Dictionary<uint, byte[]> binData)
        {
            // Unlike the chip-table parsers, this needs no chip lookup; it writes straight into
            // scanBdProp.
            if (scanBdProp == null) return;
            int cnt = 0;
            if (binData.ContainsKey(TGProtocol.AddressMapping.Frequency21ParamAddr))
            {
                cnt = binData[TGProtocol.AddressMapping.Frequency21ParamAddr].Length;
                // Exact-length copy; an absent key keeps the previous parameter array.
                scanBdProp.Frequency21Param = new Byte[cnt];
                Array.Copy(binData[TGProtocol.AddressMapping.Frequency21ParamAddr], scanBdProp.Frequency21Param, cnt);
            }
        }


        /// <summary>
        /// Copies the received table into scanBdProp and decodes four 16-bit values from it. Blocks
        /// shorter than AutobyteFrequency21Length are ignored completely.
        /// </summary>
        public static void PraseAutobyteFrequency21(ScanBoardProperty scanBdProp, Dictionary<uint, byte[]> binData)
        {
            if (scanBdProp == null)
                return;

            if (binData.ContainsKey(TGProtocol.AddressMapping.AutobyteFrequency21Addr)
                && binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr].Length >= TGProtocol.AddressMapping.AutobyteFrequency21Length)
            {
                int cnt = binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr].Length;
                scanBdProp.AutobyteFrequency21 = new Byte[cnt];             //无符号字节数组
                // A new decode object replaces any previous one, so all of its fields come from
                // this block.
                scanBdProp.DecodeParamCBB = new DecodeParamCbb();

                // Each value is two bytes, low byte first: 149/150, 151/152, 153/154 and 157/158;
                // bytes 155-156 are not read. They are read from the dictionary array, before the
                // copy and reset below.
                scanBdProp.DecodeParamCBB.RowChangPointEndLabCbbSend = binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr][150] << 8 | binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr][149];
                scanBdProp.DecodeParamCBB.RowCtrlEndSend = binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr][152] << 8 | binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr][151];
                scanBdProp.DecodeParamCBB.BlankTimeSend = binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr][154] << 8 | binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr][153];
                scanBdProp.DecodeParamCBB.BalnkStartTimecbbSend = binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr][158] << 8 | binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr][157];

                // Integer division by 8 truncates. Example: bytes 149 = 0x40 and 150 = 0x01 give
                // 0x0140 = 320, so RowChangPointEndLabCbb = 40; a Send value of 327 also gives 40.
                scanBdProp.DecodeParamCBB.RowChangPointEndLabCbb = scanBdProp.DecodeParamCBB.RowChangPointEndLabCbbSend / 8;
                scanBdProp.DecodeParamCBB.RowCtrlEnd = scanBdProp.DecodeParamCBB.RowCtrlEndSend / 8;
                scanBdProp.DecodeParamCBB.BlankTime = scanBdProp.DecodeParamCBB.BlankTimeSend / 8;
                scanBdProp.DecodeParamCBB.BalnkStartTimecbb = scanBdProp.DecodeParamCBB.BalnkStartTimecbbSend / 8;


                // The reset runs on the copy, so the dictionary array and the values already
                // decoded above keep the original bytes.
                Array.Copy(binData[TGProtocol.AddressMapping.AutobyteFrequency21Addr], scanBdProp.AutobyteFrequency21, cnt);
                ResetAutobyteFrequency21(scanBdProp.AutobyteFrequency21);//应该加上这句有效值的重置
            }
        }
        #endregion

        #region 私有函数

        /// <summary>
        /// 转为二进制
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private static Byte[] GetOneRecordData(ScanBdRecordNoSendParams record)
        {
            // Each record is a fixed 32-byte header followed by the parameter bytes; with 10
            // parameter bytes cnt is 42.
            int cnt = record.ParamsData.Length + 32; //整个数据区长度
            // Every record produced here is marked as type 1.
            int recordType = 1; //数据区的类型编号
            int paramDataLen = record.ParamsData.Length; //参数实际数据区的长度
            int delaySecond = record.DelayMillisecond;

            Byte[] ret = new Byte[cnt];

            // All multi-byte header fields are little-endian: bytes 0-3 hold the total record
            // length, 42 gives 42, 0, 0, 0.
            ret[0] = (Byte)cnt;
            ret[1] = (Byte)(cnt >> 8);
            ret[2] = (Byte)(cnt >> 16);
            ret[3] = (Byte)(cnt >> 24);

            // Record type occupies bytes 4-5.
            ret[4] = (Byte)recordType;
            ret[5] = (Byte)(recordType >> 8);

            // The board address occupies bytes 6-9.
            ret[6] = (Byte)record.ScanBdAddr;
            ret[7] = (Byte)(record.ScanBdAddr >> 8);
            ret[8] = (Byte)(record.ScanBdAddr >> 16);
            ret[9] = (Byte)(record.ScanBdAddr >> 24);

            // Parameter length occupies bytes 10-13 and is always 32 less than the total in bytes
            // 0-3.
            ret[10] = (Byte)paramDataLen;
            ret[11] = (Byte)(paramDataLen >> 8);
            ret[12] = (Byte)(paramDataLen >> 16);
            ret[13] = (Byte)(paramDataLen >> 24);

            // Only the low 16 bits of DelayMillisecond are kept, in bytes 14-15; a value of 70000
            // is written as 4464. Bytes 16-31 stay zero.
            ret[14] = (Byte)delaySecond;
            ret[15] = (Byte)(delaySecond >> 8);

            // Parameter bytes start right after the 32-byte header, at offset 32.
            Array.Copy(record.ParamsData, 0, ret, 32, paramDataLen); //写入参数数据
            return ret;
        }

        /// <summary>
        /// 解析扫描板参数
        /// </summary>
        /// <param name="scanBdProp">扫描板参数</param>
        /// <param name="tempScanProp">待解析的扫描板参数</param>
        /// <param name="isIgnorModuleInfo">是否忽略模组信息</param>
        private static void ParseSBPro(ScanBoardProperty scanBdProp, ScanBoardProperty tempScanProp, bool isIgnorModuleInfo = false)
        {
            //扫描板参数
            scanBdProp.AddrExtend = tempScanProp.AddrExtend;
            // All scan-board timing, clock and gray settings are copied unconditionally; only the
            // module fields at the end depend on the flag.
            scanBdProp.GrayDepth = tempScanProp.GrayDepth;
            scanBdProp.GrayMode = tempScanProp.GrayMode;
            scanBdProp.RefNumPerVs = tempScanProp.RefNumPerVs;
            scanBdProp.BlankUnitNumPerScan = tempScanProp.BlankUnitNumPerScan;
            scanBdProp.RowChangePoint = tempScanProp.RowChangePoint;
            scanBdProp.CtrlEndPoint = tempScanProp.CtrlEndPoint;
            scanBdProp.GclkNumPerScan = tempScanProp.GclkNumPerScan;
            scanBdProp.LightTimeRatio = tempScanProp.LightTimeRatio;

            scanBdProp.ShiftUnitNum = tempScanProp.ShiftUnitNum;
            scanBdProp.LogicalShiftUnitNum = tempScanProp.LogicalShiftUnitNum;
            scanBdProp.TotalUnitNum = tempScanProp.TotalUnitNum;
            scanBdProp.LightTime = tempScanProp.LightTime;
            scanBdProp.DclkUnitCycle = tempScanProp.DclkUnitCycle;
            scanBdProp.DclkPhase = tempScanProp.DclkPhase;
            scanBdProp.DclkHigh = tempScanProp.DclkHigh;
            scanBdProp.DclkHighRatio = tempScanProp.DclkHighRatio;
            scanBdProp.GCLKRate = tempScanProp.GCLKRate;
            scanBdProp.GCLKPhase = tempScanProp.GCLKPhase;
            scanBdProp.GCLKDuty = tempScanProp.GCLKDuty;
            scanBdProp.SubFields = tempScanProp.SubFields;
            scanBdProp.SubFieldPart = tempScanProp.SubFieldPart;
            scanBdProp.MaxGammaValue = tempScanProp.MaxGammaValue;

            //3.0
            scanBdProp.TotalGclkUnitNumPerScan = tempScanProp.TotalGclkUnitNumPerScan;
            scanBdProp.LowAshCompensationOne = tempScanProp.LowAshCompensationOne;
            scanBdProp.LowAshCompensationTwo = tempScanProp.LowAshCompensationTwo;
            scanBdProp.IsOpenLowAshCompensation = tempScanProp.IsOpenLowAshCompensation;
            scanBdProp.ICNumber = tempScanProp.ICNumber;
            scanBdProp.M1TranCntNum = tempScanProp.M1TranCntNum;
            scanBdProp.M2TranCntNum = tempScanProp.M2TranCntNum;
            scanBdProp.MBI515xDhT = tempScanProp.MBI515xDhT;
            scanBdProp.MBI515xDeltaT = tempScanProp.MBI515xDeltaT;
            scanBdProp.IsStarSwipPoint = tempScanProp.IsStarSwipPoint;
            scanBdProp.RegGroupCnt = tempScanProp.RegGroupCnt;
            scanBdProp.RegCgfMode = tempScanProp.RegCgfMode;
            scanBdProp.DrivedDclkModeContinuation = tempScanProp.DrivedDclkModeContinuation;
            scanBdProp.DrivedDclkMode = tempScanProp.DrivedDclkMode;
            scanBdProp.LatchDclkMode = tempScanProp.LatchDclkMode;
            scanBdProp.FirstGclkScanAdjust = tempScanProp.FirstGclkScanAdjust;
            scanBdProp.BadPointEn = tempScanProp.BadPointEn;
            scanBdProp.BadPointNum = tempScanProp.BadPointNum;
            scanBdProp.LineBlankVoltage = tempScanProp.LineBlankVoltage;
            scanBdProp.PointNumberPerDriver = tempScanProp.PointNumberPerDriver;
            scanBdProp.DriverFucntion = tempScanProp.DriverFucntion;
            scanBdProp.LowGrayCompensation = tempScanProp.LowGrayCompensation;
            scanBdProp.LowGrayQuery = tempScanProp.LowGrayQuery;
            scanBdProp.GclkFreqP = tempScanProp.GclkFreqP;
            scanBdProp.GclkFreqM = tempScanProp.GclkFreqM;
            scanBdProp.GclkFreqN = tempScanProp.GclkFreqN;
            scanBdProp.FrequencyType = tempScanProp.FrequencyType;

            // These five module fields include DriverChipType, which the chip-table parsers use to
            // pick their target; skipping them keeps the caller's existing module description.
            if (!isIgnorModuleInfo)//不忽略模组信息则解析模组信息
            {
                scanBdProp.StandardLedModuleProp.ScreenDriveType = tempScanProp.StandardLedModuleProp.ScreenDriveType;
                scanBdProp.StandardLedModuleProp.ScanType = tempScanProp.StandardLedModuleProp.ScanType;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = tempScanProp.StandardLedModuleProp.TotalPointInTable;
                scanBdProp.StandardLedModuleProp.DriverChipType = tempScanProp.StandardLedModuleProp.DriverChipType;
                scanBdProp.StandardLedModuleProp.DriverTypePro = tempScanProp.StandardLedModuleProp.DriverTypePro;

            }
        }
        /// <summary>
        /// 解析chipdata中的寄存器组
        /// </summary>
        private static void ParseRegistIn02(ScanBoardProperty scanBdProp, Byte[] data)
        {
            // When ChipPropey is null nothing is parsed. The property object is passed by ref, so
            // the chip parser can read from and write into it while decoding the raw bytes.
            scanBdProp.ChipPropey?.FromArray(data, ref scanBdProp);
        }

        /// <summary>
        /// 重置弯曲频率表Data_128BytePageEnd2，第513至521个byte置零
        /// </summary>
        /// <param name="data"></param>
        private static void ResetAutobyteFrequency21(Byte[] data)
        {
            // Arrays of 521 bytes or fewer are left unchanged; a 522-byte or longer array is
            // needed, because index 521 is written.
            if (data.Length > 520 + 1)
            {
                // Indices 513 through 521 inclusive, nine bytes, are set to zero.
                for (int i = 512 + 1; i <= 520 + 1; i++)
                {
                    data[i] = 0;
                }
            }
        }


        #endregion
    }
}
