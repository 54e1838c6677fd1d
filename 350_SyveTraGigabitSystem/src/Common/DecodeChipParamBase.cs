/*
 * Holds decode-chip parameters for a scan board and builds the decode RAM tables and register
 * bytes that are sent for them. FromArray reads three 16-bit values out of a board data block.
 * GetDecodeRamTable first fills missing CBB timing values with defaults (InitDecodeParam), then
 * calls UpdateDecodeRamTable, which loads the JSON entry whose ID matches the module's DecType. It
 * rebuilds the tables through GetRamtable, raising TimingTableScanSwitchMultiple until they fit.
 * GetRamtable turns each entry tuple's formula into a repeat count using timing values scaled by
 * that multiple, and ProcessArray expands the table string with jumps and repeated ranges.
 * CopyArrayMerge packs the resulting digit strings two per byte into a 0x400-byte buffer, and
 * IReplaceFrequency21DecodeParam copies the CBB fields into register 144–216 of the 21-pin buffer
 * and its mirrors.
 */
#region 命名空间

using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using SyveTra.GigabitSystem.ChipDataClass;
using ChipCommonData = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;


#endregion

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 译码特征参数
    /// </summary>
    #region 特征数据
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipB4)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipB6)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipB8)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipB9)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipBA)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipFB6)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipBC)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipBE)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipBF)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipBD)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipC0)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipC1)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipC8)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipD6)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipD7)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipD8)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipDB)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipDA)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipC9)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipE1)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipPL)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipA0)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipA1)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipQZ)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipType06)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip41)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip42)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip44)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip06)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip58)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip5958)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip57)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip5958X)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipTypeP5)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipTypeP6)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChipTypeP8)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_1)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_1_X)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_2_8)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_2_8X)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_2_16)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_2_16X)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_2_24)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_2_24X)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_2_25)]
    [ChipCommonData.DecodeChipXmlInclude(DecodeType.DecodeChip55_23_2_25X)]

    [Serializable]
    public class DecodeChipParamBase : NotificationObject, ICopy, ICloneable
    {
        /// <summary>
        /// 更改21针CBB的译码参数
        /// </summary>
        protected const Int32 Frequency21ScanCBB = 1016;
        /// <summary>
        /// 译码芯片的类型
        /// </summary>
        public virtual DecodeType DecodeChipType { get; }
        /// <summary>
        /// 是否是新增译码类型
        /// </summary>
        public virtual bool IsNewDecodeType => false;
        /// <summary>
        /// 每一扫空白单元数
        /// </summary>
        public Int32 BlankUnitNumPerScan { get; set; }
        /// <summary>
        /// 换行点
        /// </summary>
        public Int32 RowChangePoint { get; set; }
        /// <summary>
        /// 行控制结束点
        /// </summary>
        public Int32 CtrEndPoint { get; set; }
        #endregion

        #region 公共函数
        /// <summary>
        /// 译码参数特征数据转数组
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual bool ToArray(ScanBoardProperty scanProperty, ref Byte[] data)
        {
            // The base class writes nothing into data and reports success; a derived type has to
            // supply the real serialization.
            return true;
        }
        /// <summary>
        /// 数组转译码参数特征数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public virtual bool FromArray(Byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Input must be at least 0x200 (512) bytes; on null or a shorter array it returns
            // false and leaves these properties and scanProperty untouched.
            if (null == data || data.Length < 0x200)
            {
                return false;
            }

            // Each value is a little-endian 16-bit pair, low byte first: data[42]=0x34 and
            // data[43]=0x12 give 0x1234 = 4660, so results stay within 0..65535.
            BlankUnitNumPerScan = (UInt16)(data[43] << 8 | data[42]);
            RowChangePoint = (UInt16)(data[45] << 8 | data[44]);
            // CtrEndPoint comes from a separate pair, low byte at 173 and high byte at 174, not
            // next to the 42..45 block.
            CtrEndPoint = (UInt16)(data[174] << 8 | data[173]);

            // Stores a reference to this instance on the board property so later readers of
            // DecodeChipParamExtendProp see the values just parsed.
            scanProperty.DecodeChipParamExtendProp = this;

            return true;
        }
        /// <summary>
        /// 获取译码参数下发数据列表
        /// </summary>
        /// <returns></returns>
        public virtual List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            // The base returns null rather than an empty list, so callers must handle null.
            return null;
        }
        /// <summary>
        /// 设置当前译码芯片的默认参数
        /// </summary>
        public virtual void SetDecodeChipDefaultParam()
        {
        }
        /// <summary>
        /// 更新空白/换行/行控制/反馈时刻等参数
        /// </summary>
        /// <param name="ScanCount"></param>
        public virtual void UpdateCodingFromScanBoard(DecodeParamFromScanBoard ScanCount)
        {
        }
        /// <summary>
        /// 获取译码Ram表数据
        /// </summary>
        /// <param name="scanBoard">桌面模组</param>
        /// <returns>译码Ram表数据</returns>
        public virtual Byte[] GetDecodeRamTable(ScanBoardProperty scanBoard)
        {
            // Fills the six CBB timing fields first, because GetRamtable divides them by the
            // multiple to build the formula variables.
            InitDecodeParam(scanBoard);
            UpdateDecodeRamTable(scanBoard);
            // The mode is set after the tables are built; IReplaceFrequency21DecodeParam later
            // packs it above bit 0 of register 190. The base returns null, so its only effects are
            // on scanBoard.DecodeParamCBB.
            scanBoard.DecodeParamCBB.TimingConfigMode = 1;
            return null;
        }

        /// <summary>
        /// 初始化译码参数和下发值
        /// </summary>
        /// <param name="scanBoard"></param>
        public void InitDecodeParam(ScanBoardProperty scanBoard)
        {
            // All-or-nothing check: existing values are kept only when all six are nonzero; if any
            // one is zero, all six are overwritten below, including ones that were already set.
            if (scanBoard.DecodeParamCBB.BlankTime != 0 && scanBoard.DecodeParamCBB.RowCtrlEnd != 0 && 
                scanBoard.DecodeParamCBB.RowChangPointEndLabCbb != 0 && scanBoard.DecodeParamCBB.BlankTimeSend != 0 && 
                scanBoard.DecodeParamCBB.RowCtrlEndSend != 0 && scanBoard.DecodeParamCBB.RowChangPointEndLabCbbSend != 0)
            { 
                return;
            }

            // Each Send value is eight times its counterpart: 150→1200, 100→800, 30→240.
            scanBoard.DecodeParamCBB.BlankTime = 150;
            scanBoard.DecodeParamCBB.RowCtrlEnd = 100;
            scanBoard.DecodeParamCBB.RowChangPointEndLabCbb = 30;
            scanBoard.DecodeParamCBB.BlankTimeSend = 1200;
            scanBoard.DecodeParamCBB.RowCtrlEndSend = 800;
            scanBoard.DecodeParamCBB.RowChangPointEndLabCbbSend = 240;
        }
        // Writes frame-control and loop registers from DecodeParamCBB into the 21-pin buffer, then
        // copies bytes 144..216 into Frequency21Param and into three register arrays of the driver
        // chip's special IC data.
        public virtual void IReplaceFrequency21DecodeParam(ScanBoardProperty scanBoard)
        {
            byte[] frequencyRegs = scanBoard.AutobyteFrequency21;
            // The buffer must hold at least Frequency21ScanCBB (1016) bytes; otherwise nothing is
            // written.
            if (frequencyRegs == null || frequencyRegs.Length < Frequency21ScanCBB)
            {
                return;
            }
            // 73 bytes from offset 144 cover indexes 144 through 216, exactly the registers filled
            // below.
            Int32 numToCopyyRegFor2021To5987 = 73; //从21针CBB拷备到5987芯片寄存器个数
            Int32 StartOffsetYRegFor2021To5987 = 144; //复制5987芯片寄存器的起始偏移值
            // The base GetScanCBBDecodeParam returns 0, so register 144 is 0 unless a derived type
            // overrides it.
            frequencyRegs[144] = GetScanCBBDecodeParam(scanBoard); //根据译码类型获取译码扫描参数，填充寄存器值
            //帧控制
            frequencyRegs[188] = (byte)scanBoard.DecodeParamCBB.TimingTableMultiple;
            frequencyRegs[189] = (byte)scanBoard.DecodeParamCBB.DecodACfgPhase;
            // Bit 0 holds TimingComEn and TimingConfigMode is shifted up by one; TimingComEn true
            // with mode 1 gives 1 + 2 = 3.
            frequencyRegs[190] = (byte)(((scanBoard.DecodeParamCBB.TimingComEn == true ? 1 : 0) + (scanBoard.DecodeParamCBB.TimingConfigMode << 1)));
            frequencyRegs[191] = (byte)scanBoard.DecodeParamCBB.DecodeParallel;
            //多区间与扫场策略的接口
            frequencyRegs[192] = (byte)(scanBoard.DecodeParamCBB.LoopStart0 & 0xFF);
            frequencyRegs[193] = (byte)((scanBoard.DecodeParamCBB.LoopStart0 >> 8) & 0xFF);
            frequencyRegs[194] = (byte)(scanBoard.DecodeParamCBB.LoopEnd0 & 0xFF);
            frequencyRegs[195] = (byte)((scanBoard.DecodeParamCBB.LoopEnd0 >> 8) & 0xFF);
            frequencyRegs[196] = (byte)(scanBoard.DecodeParamCBB.LoopNum0 & 0xFF);
            frequencyRegs[197] = (byte)(scanBoard.DecodeParamCBB.LoopStart1 & 0xFF);
            frequencyRegs[198] = (byte)((scanBoard.DecodeParamCBB.LoopStart1 >> 8) & 0xFF);
            // The two base addresses are also little-endian pairs, while register 216 keeps only
            // the low byte of the multiple.
            frequencyRegs[199] = (byte)(scanBoard.DecodeParamCBB.LoopEnd1 & 0xFF);
            frequencyRegs[200] = (byte)((scanBoard.DecodeParamCBB.LoopEnd1 >> 8) & 0xFF);
            frequencyRegs[201] = (byte)(scanBoard.DecodeParamCBB.LoopNum1 & 0xFF);
            frequencyRegs[202] = (byte)(scanBoard.DecodeParamCBB.LoopStart2 & 0xFF);
            frequencyRegs[203] = (byte)((scanBoard.DecodeParamCBB.LoopStart2 >> 8) & 0xFF);
            frequencyRegs[204] = (byte)(scanBoard.DecodeParamCBB.LoopEnd2 & 0xFF);
            frequencyRegs[205] = (byte)((scanBoard.DecodeParamCBB.LoopEnd2 >> 8) & 0xFF);
            frequencyRegs[206] = (byte)(scanBoard.DecodeParamCBB.LoopNum2 & 0xFF);
            frequencyRegs[207] = (byte)(scanBoard.DecodeParamCBB.LoopStart3 & 0xFF);
            frequencyRegs[208] = (byte)((scanBoard.DecodeParamCBB.LoopStart3 >> 8) & 0xFF);
            frequencyRegs[209] = (byte)(scanBoard.DecodeParamCBB.LoopEnd3 & 0xFF);
            frequencyRegs[210] = (byte)((scanBoard.DecodeParamCBB.LoopEnd3 >> 8) & 0xFF);
            frequencyRegs[211] = (byte)(scanBoard.DecodeParamCBB.LoopNum3 & 0xFF);
            frequencyRegs[212] = (byte)(scanBoard.DecodeParamCBB.ScanSwitchBaseAddr & 0xFF);
            frequencyRegs[213] = (byte)((scanBoard.DecodeParamCBB.ScanSwitchBaseAddr >> 8) & 0xFF);
            frequencyRegs[214] = (byte)(scanBoard.DecodeParamCBB.FirstScanSwitchBaseAddr & 0xFF);
            frequencyRegs[215] = (byte)((scanBoard.DecodeParamCBB.FirstScanSwitchBaseAddr >> 8) & 0xFF);
            frequencyRegs[216] = (byte)(scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple & 0xFF);
            // Array.Copy failures, for example a null or too-short destination, are logged here
            // and not rethrown; copies that finished before the failure stay in place.
            try
            {
                // Frequency21Param is updated before the chip lookup, so it gets the window even
                // when no special IC data exists.
                Array.Copy(frequencyRegs, StartOffsetYRegFor2021To5987, scanBoard.Frequency21Param, StartOffsetYRegFor2021To5987, numToCopyyRegFor2021To5987);
                ChipSpecialICDataBase chipSpecialICDataBase = SyveTra.GigabitSystem.ChipMaker.ChipDataMaker.GetChipSpecialICDataBase(scanBoard.StandardLedModuleProp.DriverChipType);
                // With no special IC data for this driver chip type, the method stops after
                // updating Frequency21Param.
                if (chipSpecialICDataBase == null)
                {
                    return;
                }

                // The same window goes to the same offset in all three register arrays.
                Array.Copy(frequencyRegs, StartOffsetYRegFor2021To5987, chipSpecialICDataBase.NormalParamReg, StartOffsetYRegFor2021To5987, numToCopyyRegFor2021To5987);
                Array.Copy(frequencyRegs, StartOffsetYRegFor2021To5987, chipSpecialICDataBase.PowerOnParamReg, StartOffsetYRegFor2021To5987, numToCopyyRegFor2021To5987);
                Array.Copy(frequencyRegs, StartOffsetYRegFor2021To5987, chipSpecialICDataBase.RBPointParamReg, StartOffsetYRegFor2021To5987, numToCopyyRegFor2021To5987);
            }
            catch (Exception ex)
            {
                // The message goes to the system log and the method returns normally.
                SystemLogCtrl.Error($"IReplaceFrequency21DecodeParam=>译码参数处理异常：{ex.Message}");
            }
        }

        /// <summary>
        /// 获取译码扫描参数
        /// </summary>
        /// <param name="scanBoard"></param>
        /// <returns></returns>
        public virtual Byte GetScanCBBDecodeParam(ScanBoardProperty scanBoard) { return 0x00; }

        /// <summary>
        /// 更新译码RamTable数据
        /// </summary>
        /// <param name="scanBoard"></param>
        public void UpdateDecodeRamTable(ScanBoardProperty scanBoard)
        {
            // Reset to 1 first, so an early return below (no file or no matching entry) leaves the
            // multiple at 1 and the stored tables unchanged.
            scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple = 1;
            var decodeType = (int)(scanBoard.StandardLedModuleProp.DecType);
            DecodeRam decodeRam = null;
            // Without the RAM description file no table is built.
            if (!File.Exists(ApplicationConstants.DecodeRam))
                return;
            // The file is read and parsed once for all passes. Find returns the first entry with
            // a matching ID.
            decodeRam = JsonConvert.DeserializeObject<List<DecodeRam>>(File.ReadAllText(ApplicationConstants.DecodeRam)).Find(item => item.ID == decodeType);
            if (decodeRam == null)
                return;
            // Counts outer passes; each pass restarts the multiple from this counter.
            UInt32 startMultiple = 0;
            // The outer loop repeats only while BlankUnitNumPerScan, CtrlEndPoint and
            // RowChangePoint are all indivisible by the multiple and the multiple is below 4. If
            // the first pass ends at multiple 1, every remainder is 0 and the loop stops after one
            // pass. A later pass restarts from the counter, which can be lower than the multiple
            // the inner loop reached: inner 3, next pass 2.
            do
            {
                // Each pass starts one multiplier higher than the one before.
                startMultiple++;
                scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple = startMultiple;
                char[] firstHalfList = new char[0];
                char[] latterHalfList = new char[0];
                GetRamtable(scanBoard, decodeRam, ref firstHalfList, ref latterHalfList);
                // Larger multiples shrink A–D. When an entry's formulas take repeat counts from
                // them, the expanded tables get shorter. Example: base 0x100 plus tables totalling
                // 0x780 gives 0x880 > 0x800, so the build is retried at the next multiple.
                while ((scanBoard.DecodeParamCBB.ScanSwitchBaseAddr + firstHalfList.Length + latterHalfList.Length) > 0x800)
                {
                    // At 4 the multiple is raised once more to 5 and rebuilt; if that still does
                    // not fit, the loop breaks with the multiple at 5.
                    if (scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple <= 4)
                    {
                        scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple += 1;
                        GetRamtable(scanBoard, decodeRam, ref firstHalfList, ref latterHalfList);
                    }
                    else
                        break;
                }
                // Tables built at multiplier 5 are never stored (5 is the failure state), so the
                // previous tables are kept.
                if (scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple <= 4)
                {
                    // Stores copies of the arrays on the board parameters; these are the tables
                    // CopyArrayMerge-style packing later works from.
                    scanBoard.DecodeParamCBB.DecodeRamTableA = (char[])firstHalfList.Clone();
                    scanBoard.DecodeParamCBB.DecodeRamTableB = (char[])latterHalfList.Clone();
                }

            } while ((scanBoard.BlankUnitNumPerScan % scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple) != 0 && (scanBoard.CtrlEndPoint % scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple) != 0 && (scanBoard.RowChangePoint % scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple) != 0 && scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple < 4);

        }

        /// <summary>
        /// 初始化5958译码参数和下发值
        /// </summary>
        /// <param name="scanBoard"></param>
        public void InitDecode5958Param(ScanBoardProperty scanBoard)
        {
            // Same all-or-nothing rule as InitDecodeParam, extended to the two blank-start fields;
            // any zero among the eight resets all of them.
            if (scanBoard.DecodeParamCBB.BlankTime != 0 && scanBoard.DecodeParamCBB.RowCtrlEnd != 0 &&
                scanBoard.DecodeParamCBB.RowChangPointEndLabCbb != 0 && scanBoard.DecodeParamCBB.BlankTimeSend != 0 &&
                scanBoard.DecodeParamCBB.RowCtrlEndSend != 0 && scanBoard.DecodeParamCBB.RowChangPointEndLabCbbSend != 0 && scanBoard.DecodeParamCBB.BalnkStartTimecbbSend != 0
                && scanBoard.DecodeParamCBB.BalnkStartTimecbb != 0)
            {
                return;
            }

            // Send values are again eight times the base ones: 150→1200, 140→1120, 100→800,
            // 0x01→0x08.
            scanBoard.DecodeParamCBB.BlankTime = 150;
            scanBoard.DecodeParamCBB.BalnkStartTimecbb = 0x01;
            scanBoard.DecodeParamCBB.RowCtrlEnd = 140; //约定行控制结束点RowControlend >= 2*透明行长度 *读出时钟 / (译码时钟/ 扫描复用)
            scanBoard.DecodeParamCBB.RowChangPointEndLabCbb = 100;
            scanBoard.DecodeParamCBB.BlankTimeSend = 1200;
            scanBoard.DecodeParamCBB.RowCtrlEndSend = 1120;
            scanBoard.DecodeParamCBB.RowChangPointEndLabCbbSend = 800;
            scanBoard.DecodeParamCBB.BalnkStartTimecbbSend = 0x08;
        }
        // Indexes into a tuple list of ranges already expanded. Because the set is static, entries
        // added during one table build carry over into later builds and other instances.
        private static HashSet<int> processedTuples = new HashSet<int>();
        /// <summary>
        /// 拆分Ram表按照真值表方式排列数据
        /// </summary>
        /// <param name="scanBoard"></param>
        /// <param name="resultArrayTwo"></param>
        /// <param name="resultArrayThree"></param>
        private void GetRamtable(ScanBoardProperty scanBoard, DecodeRam decodeRam, ref char[] resultArrayTwo, ref char[] resultArrayThree)
        {
            // Each tuple is (position, target, count): Item1 and Item2 come straight from the
            // entry, and Item3 is the entry's formula evaluated with A–D.
            List<Tuple<int, int, int>> paramLists = new List<Tuple<int, int, int>>();
            // Each variable is the CBB value divided by the current multiple and truncated to int:
            // BlankTime 150 at multiple 4 gives A = 37.
            Dictionary<string, int> variables = new Dictionary<string, int>
            {
                { "A", (int)(scanBoard.DecodeParamCBB.BlankTime / scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple) },
                { "B", (int)(scanBoard.DecodeParamCBB.RowChangPointEndLabCbb / scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple) },
                { "C", (int)(scanBoard.DecodeParamCBB.RowCtrlEnd / scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple) },
                { "D", (int)(scanBoard.DecodeParamCBB.BalnkStartTimecbb / scanBoard.DecodeParamCBB.TimingTableScanSwitchMultiple) },
            };
            foreach (var i in decodeRam.Tuples)
            {
                paramLists.Add(Tuple.Create(i.A, i.B, CalculateDynamicFormula(i.C, variables)));
            }

            // Both halves are expanded with the same tuple list, so the same jumps and repeat
            // counts apply to table A and table B.
            resultArrayTwo = ProcessArray(decodeRam.RamTableA.ToCharArray(), paramLists);
            resultArrayThree = ProcessArray(decodeRam.RamTableB.ToCharArray(), paramLists);
            paramLists.Clear();
        }

        /// <summary>
        /// 解析动态变量
        /// </summary>
        /// <param name="formula"></param>
        /// <param name="variables"></param>
        /// <returns></returns>
        static int CalculateDynamicFormula(string formula, Dictionary<string, int> variables)
        {
            // Substitution is plain text in dictionary order, so every occurrence of a key letter
            // in the formula is replaced. "A*2+1" with A=150 becomes "150*2+1" and evaluates to
            // 301.
            foreach (var variable in variables)
            {
                formula = formula.Replace(variable.Key, variable.Value.ToString());
            }

            // DataTable.Compute evaluates the string as a DataColumn expression; a name left
            // unreplaced or invalid syntax makes it throw.
            DataTable dataTable = new DataTable();
            return Convert.ToInt32(dataTable.Compute(formula, null));
        }

        /// <summary>
        /// 模拟译码RamTable按照扫场的数据排列
        /// </summary>
        /// <param name="decodeRamDisplay"></param>
        /// <param name="paramLists"></param>
        /// <returns></returns>
        public static string DecodeScanboardData(byte[] decodeRamDisplay, List<Tuple<int, int, int>> paramLists)
        {
            // For each tuple, bit Item2 of byte Item1 is set when Item3 is 1 and cleared for any
            // other value. The caller's array is changed in place.
            foreach (var param in paramLists)
            {
                int index = param.Item1;
                int bitPosition = param.Item2;
                int value = param.Item3;
                ModifyBit(ref decodeRamDisplay[index], bitPosition, value == 1);
            }
            // Bytes are joined as decimal text without separators, so {1, 12} becomes "112".
            return string.Join("", Array.ConvertAll(decodeRamDisplay, b => b.ToString()));
        }

        /// <summary>
        /// 修改译码RamTable数据
        /// </summary>
        /// <param name="b"></param>
        /// <param name="bitPosition"></param>
        /// <param name="value"></param>
        static void ModifyBit(ref byte b, int bitPosition, bool value)
        {
            // Bit 0 is the least significant: setting bit 3 in 0x00 gives 0x08, and clearing bit 3
            // in 0x0F gives 0x07.
            if (value)
            {
                b |= (byte)(1 << bitPosition);
            }
            else
            {
                b &= (byte)~(1 << bitPosition);
            }
        }

        /// <summary>
        /// 按照扫场组装译码RamTable数据
        /// </summary>
        /// <param name="inputArray"></param>
        /// <param name="tupleList"></param>
        /// <returns></returns>
        public static char[] ProcessArray(char[] inputArray, List<Tuple<int, int, int>> tupleList)
        {
            // Walks the table string and looks up the first tuple starting at each index. Without
            // one, the character is copied once. When a tuple's target lies ahead, the walk jumps
            // there. When the target lies at or before the start, the range is repeated. Example,
            // "abcd" with (2,1,2): a, b, then c plus "bc" twice, then d, giving "abcbcbcd".
            List<char> resultList = new List<char>();

            int currentIndex = 0;
            while (currentIndex < inputArray.Length)
            {
                bool foundTuple = false;

                // 检查当前位置是否是元组的起始位置
                Tuple<int, int, int> tuple = tupleList.FirstOrDefault(t => t.Item1 == currentIndex);

                if (tuple != null)
                {
                    foundTuple = true;
                    // Target at or before the start marks a backward range: the start character is
                    // emitted once, then TraverseArray appends range Item2..Item1 Item3 times.
                    if (tuple.Item2 <= tuple.Item1)//递归情况
                    {
                        resultList.Add(inputArray[currentIndex]);
                        TraverseArray(tuple, tupleList, resultList, inputArray);

                    }
                    else
                    {
                        //当遍历到行连接就写行首地址
                        resultList.Add(inputArray[currentIndex]);
                        // Forward jump: characters strictly between Item1 and Item2 are skipped.
                        // With (1,3,0), "abcd" yields "abd", and one padding character is then
                        // added.
                        currentIndex = tuple.Item2;
                        continue;
                    }
                    // After the repeats, the walk resumes just past the range end, so the range's
                    // own characters are not copied again.
                    currentIndex = tuple.Item1 + 1;
                }

                if (!foundTuple)
                {
                    // 当前位置不是元组的起始位置，直接添加到结果列表
                    resultList.Add(inputArray[currentIndex++]);
                }
            }
            // 如果最后 RamTable 奇数，不成对，最后一个数据需要补 0
            if (resultList.Count % 2 != 0)
            {
                // The padding character is (char)0, which ConvertCharArrayToByteArray later turns
                // into a 0 nibble because it is not a digit.
                resultList.Add((char)0);
            }
            return resultList.ToArray();
        }

        /// <summary>
        /// 遍历多的译码Ram区间
        /// </summary>
        /// <param name="tuple">参数元组</param>
        /// <param name="tupleList">参数集合</param>
        /// <param name="resultList">参数集合</param>
        /// <param name="inputArray">译码RamTable数组</param>
        static void TraverseArray(Tuple<int, int, int> tuple, List<Tuple<int, int, int>> tupleList, List<char> resultList, char[] inputArray)
        {
            // The range Item2..Item1 is appended Item3 times, inclusive at both ends; a count of 0
            // or below appends nothing.
            for (int i = 0; i < tuple.Item3; i++)
            {
                for (int j = tuple.Item2; j <= tuple.Item1; j++)
                {
                    // Marks the current tuple so that meeting its own start inside the range does
                    // not recurse into it again.
                    processedTuples.Add(tupleList.IndexOf(tuple));
                    resultList.Add(inputArray[j]);
                    // Check if the current item in the range is the start position of another tuple
                    Tuple<int, int, int> nestedTuple = tupleList.FirstOrDefault(t => t.Item1 == j);

                    if (nestedTuple != null)
                    {
                        // Since j lies between tuple.Item2 and tuple.Item1 and the nested start
                        // equals j, CheckTupleList always unmarks a different nested tuple, so it
                        // is expanded inline on each outer repetition. IndexOf uses Tuple's
                        // structural Equals, so identical tuples share the first one's index.
                        CheckTupleList(tuple, nestedTuple, tupleList.IndexOf(nestedTuple));
                        if (!processedTuples.Contains(tupleList.IndexOf(nestedTuple)))
                        {
                            // Recursively process the nested tuple
                            TraverseArray(nestedTuple, tupleList, resultList, inputArray);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 解析起始位置和结束位置带着的译码Ram区间功能
        /// </summary>
        /// <param name="tupleCurrent">参数元组的起始位置</param>
        /// <param name="tupleItem">检查的参数</param>
        /// <param name="tupleIndex">检查元素位置</param>
        static void CheckTupleList(Tuple<int, int, int> tupleCurrent, Tuple<int, int, int> tupleItem, int tupleIndex)
        {
            // == on Tuple compares references, so only the very same tuple object returns early.
            if (tupleCurrent == tupleItem)
            {
                return;
            }
            if (tupleCurrent.Item2 <= tupleItem.Item1)
            {
                processedTuples.Remove(tupleIndex);
            }
        }
        /// <summary>
        /// 组装译码RamTabe用于下发复制
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <param name="index"></param>
        static void CopyArray(char[] source, byte[] destination, ref int index)
        {
            // On null input nothing is copied and the running index is reset to 0.
            if (source == null || destination == null)
            {
                SystemLogCtrl.Error("源数组或目标数组不能为null。");
                index = 0;
                return;
            }

            // Digit characters become their values 0–9; any other character becomes 0.
            byte[] convertedSource = ConvertCharArrayToByteArray(source);

            for (int i = 0; i < convertedSource.Length; i++)
            {
                // Copying stops at the end of the destination after logging; index is left at the
                // destination length and the remaining characters are dropped.
                if (index >= destination.Length)
                {
                    SystemLogCtrl.Error("译码Ram空间超过0X400,目标数组空间不足，无法继续复制。");
                    return;
                }
                destination[index] = convertedSource[i];
                index++;
            }
        }
        static byte[] ConvertCharArrayToByteArray(char[] charArray)
        {
            if (charArray == null)
            {
                return null;
            }

            // The output has one byte per input character; "12a" gives {1, 2, 0}.
            byte[] byteArray = new byte[charArray.Length];

            for (int i = 0; i < charArray.Length; i++)
            {
                if (charArray[i] >= '0' && charArray[i] <= '9')
                {
                    byteArray[i] = (byte)(charArray[i] - '0');
                }
                else
                {
                    // 处理非数字字符的情况
                    byteArray[i] = 0;
                }
            }

            return byteArray;
        }
        /// <summary>
        /// 拼接译码RamTabe用于下发复制
        /// </summary>
        /// <param name="array1"></param>
        /// <param name="array2"></param>
        /// <param name="array3"></param>
        /// <param name="ramteble"></param>
        /// <returns></returns>
        public static void CopyArrayMerge(char[] array1, char[] array2, char[] array3, ref byte[] ramteble)
        {
            // A null buffer is replaced by a new 0x400-byte one. An existing buffer is overwritten
            // from the front, and bytes past the merged length keep their old values.
            if (ramteble == null)
            {
                ramteble = new byte[0x400];
            }
            // The scratch array is sized to the total of the three inputs, so the overflow check
            // in CopyArray does not trigger here.
            byte[] newArray = new byte[(array1 == null ? 0 : array1.Length) + (array2 == null ? 0 : array2.Length) + (array3 == null ? 0 : array3.Length)];
            int pos = 0;
            if (array1 != null)
                CopyArray(array1, newArray, ref pos);
            if (array2 != null)
                CopyArray(array2, newArray, ref pos);
            if (array3 != null)
                CopyArray(array3, newArray, ref pos);
            // MergeArray runs twice with the same result. An existing ramteble shorter than that
            // result makes Array.Copy throw.
            Array.Copy(MergeArray(newArray), ramteble, MergeArray(newArray).Length);
        }
        /// <summary>
        /// 拼接译码RamTabe用于下发复制
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        static byte[] MergeArray(byte[] array)
        {
            // 断言长度为偶数
            if (array.Length % 2 != 0)
            {
                // An odd length is only logged. The loop then reads one index past the end on the
                // last pair and throws IndexOutOfRangeException.
                SystemLogCtrl.Error($"数组长度必须是偶数");
            }

            List<byte> mergedArray = new List<byte>();

            for (int i = 0; i < array.Length; i += 2)
            {
                // Pairs are packed with the even-index value in the low nibble and the odd-index
                // value in the high nibble: {3, 5} becomes 0x53.
                byte second = (byte)(array[i + 1] << 4);
                byte first = array[i];
                byte merged = (byte)(second | first);
                mergedArray.Add(merged);
            }

            // More than 0x400 packed bytes, that is over 2048 digits, is logged and replaced by
            // 1024 zero bytes.
            if (mergedArray.Count > 0x400) //逻辑处理最大长度1024*8
            {
                SystemLogCtrl.Error($"数组长度必须是偶数");
                return new byte[0x400];
            }
            return mergedArray.ToArray();
        }
    
        // The base CopyTo copies nothing and reports success.
        public virtual bool CopyTo(object obj)
        {
            return true;
        }
        // The base Clone returns null rather than a copy.
        public virtual object Clone()
        {
            return null;
        }
        #endregion
    }
}
