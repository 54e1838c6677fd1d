/*
 * Turns a scan board's raw module-status bytes into a list of SoketRowLineInfo records, one per
 * flat-cable socket. Each record holds pass/fail flags for the RGB data groups, the ABCD
 * row-decode lines and the LAT, OE and DCLK control lines. GetSoketRowLineInfo unpacks the
 * environment object into the public ParseScanBoardRowLineData, which reads the layout fields with
 * GetModuleStatusRelatedData, picks the RGB order and passes everything to the private overload
 * that loops over sockets. For each socket that overload calls the RGB, ABCD and control-signal
 * parsers on the same 16-byte flat-cable block, and each parser can first remap the socket or
 * group through a group-swap table. In the RGB and control parsers a set bit is read as a fault
 * and a clear bit as OK, and the ABCD parser counts clear bits as good lines.
 */
using Monitor.BLL.Common;
using Nova.Monitoring.UI.ScannerStatusDisplay;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService.DataProcess
{
    /// <summary>
    /// 监控板扩展卡排线状态辅助类
    /// </summary>
    internal static class MonitorExCardFlatCableStatusHelper
    {

        #region 监控板扩展卡排线状态

        /// <summary>
        /// 排线数据的字节数
        /// </summary>
        public static byte RowLineBytesLength = 16;

        /// <summary>
        /// 模块状态信息的大小
        /// </summary>
        public static byte ModuleStatusDataLength = 31;

        /// <summary>
        /// 扫描方式字节索引
        /// </summary>
        public static byte ScanModeIndex = 0;

        /// <summary>
        /// 译码方式字节位索引
        /// </summary>
        public static byte DecodeModeIndex = 1;

        /// <summary>
        /// 驱动芯片使用的数据组数字节索引
        /// </summary>
        public static byte DataGroupCountIndex = 2;

        /// <summary>
        /// 模块列数字节索引
        /// </summary>
        public static byte ModuleColsIndex = 3;

        /// <summary>
        /// 模块行数字节索引
        /// </summary>
        public static byte ModuleRowsIndex = 4;

        /// <summary>
        /// 级联方式字索引
        /// </summary>
        public static byte CascadeTypeIndex = 5;

        /// <summary>
        /// ABCD译码信号开始字节索引
        /// </summary>
        public static byte ABCDCodeIndex = 6;

        /// <summary>
        /// RGB顺序字节索引
        /// </summary>
        public static byte RGBCodeIndex = 14;

        /// <summary>
        /// kill模式字节索引
        /// </summary>
        public static byte KillModeIndex = 15;

        /// <summary>
        /// 排线数据开始字节索引
        /// </summary>
        public static byte RowLineIndex = 16;

        /// <summary>
        /// 是否为20组数据
        /// </summary>
        private static bool Is20GroupData = false;

        /// <summary>
        /// 最大插座个数
        /// </summary>
        private static byte MaxSoketCount = 8;

        /// <summary>
        /// 数据信号的字节数
        /// </summary>
        private static byte DataSignalBytesCount = 8;

        /// <summary>
        /// 最大数据组数
        /// </summary>
        private static byte MaxGroupCount = 16;

        /// <summary>
        /// ABCD译码信号的字节数
        /// </summary>
        private static byte ABCDCodeBytesLength = 8;

        /// <summary>
        /// 一组数据占用的位数
        /// </summary>
        private static byte BitsCountOfOneGroup = 4;

        /// <summary>
        /// 排线数据中ABCD信号的字节数
        /// </summary>
        private static byte BytesCountOfABCDCode = 4;

        /// <summary>
        /// 获取最低位的掩码
        /// </summary>
        private static byte GetLowestBitData = 1;

        /// <summary>
        /// 获取最低两位的掩码
        /// </summary>
        private static byte GetLowestTwoBitData = 3;

        /// <summary>
        /// 一个字节的位数
        /// </summary>
        private static byte ByteDataBitLength = 8;

        /// <summary>
        /// 获取排线数据
        /// </summary>
        /// <param name="moduleStatusBytes">模块状态数据修改的字节</param>
        /// <param name="environment">监控板扩展卡排线状态环境变量</param>
        /// <returns>排线状态列表</returns>
        internal static List<SoketRowLineInfo> GetSoketRowLineInfo(byte[] moduleStatusBytes,
            MonitorExCardFlatCableStatusEnvironment environment)
        {
            // A null environment yields null, the same result as a parse failure, so callers
            // cannot tell the two apart.
            if (environment == null)
            {
                return null;
            }

            bool isOk = false;

            List<SoketRowLineInfo> soketRowLineStatusList = null;

            // When IsConnectMC is false the parse reports success with an empty list, so this
            // method then returns an empty list rather than null.
            isOk = ParseScanBoardRowLineData(
                                            environment.GroupSwapEnable,
                                            environment.GroupSwapInfo,
                                            environment.MgroupSwapEnble,
                                            environment.MonitorGroupData,
                                            environment.ModuleStatus,
                                            environment.IsConnectMC,
                                            environment.VirModeType,
                                            environment.ScanBdProp,
                                            out soketRowLineStatusList
                                            );
            if (isOk)
            {
                return soketRowLineStatusList;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 获取模块状态的相关数据
        /// </summary>
        /// <param name="moduleStatus">帯载的单个模块状态数据</param>
        /// <param name="cascadeDire">级联类型</param>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanMode">扫描类型</param>
        /// <param name="moduleRows">扫描模块的行数</param>
        /// <param name="moduleCols">扫描模块的列数</param>
        /// <param name="dataGroupCount">数据组个数</param>
        /// <param name="rgbCode">RGB顺序</param>
        /// <param name="isKillMode">是否为kill模式</param>
        /// <param name="abcdCode">ABCD译码信号数据状态</param>
        /// <param name="rowLineData">每个排线器后面排线的数据带接收的字节数</param>
        /// <returns>true=获取成功，false=获取失败</returns>
        public static bool GetModuleStatusRelatedData(byte[] moduleStatus, out ModuleCascadeDiretion cascadeDire,
          out DecodeType decodeType, out ScanType scanMode, out int moduleRows,
          out int moduleCols, out int dataGroupCount, out byte rgbCode, out bool isKillMode,
          out byte[] abcdCode, out byte[] rowLineData)
        {
            // Every out value gets a default before any check, so on an early false return callers
            // still receive USERDEF enums, zeros and zero-filled arrays of 8 and 16 bytes.
            cascadeDire = ModuleCascadeDiretion.USERDEF;
            decodeType = DecodeType.USERDEF;
            scanMode = ScanType.USERDEF;
            moduleRows = 0;
            moduleCols = 0;
            dataGroupCount = 0;
            rgbCode = 0x00;
            isKillMode = false;
            abcdCode = new byte[ABCDCodeBytesLength];
            rowLineData = new byte[RowLineBytesLength];

            // The last test is the stricter one: RowLineIndex 16 plus RowLineBytesLength 16 means
            // at least 32 bytes are needed, although ModuleStatusDataLength is 31.
            if (moduleStatus == null || moduleStatus.Length < ModuleStatusDataLength
                || moduleStatus.Length < RowLineIndex + RowLineBytesLength)
            {
                return false;
            }

            int tempValue = 0;
            object tempObject = null;//临时强制转换对象

            tempValue = moduleStatus[CascadeTypeIndex];
            // Enum.Parse on a numeric string returns a value for any number, even one with no
            // named member, so the IsDefined test below is what rejects unknown bytes.
            tempObject = Enum.Parse(typeof(ModuleCascadeDiretion), tempValue.ToString());

            if (Enum.IsDefined(typeof(ModuleCascadeDiretion), tempObject))
            {
                cascadeDire = (ModuleCascadeDiretion)tempObject;
            }
            else
            {
                cascadeDire = ModuleCascadeDiretion.USERDEF;
                // Fields are checked in the order cascade, decode, scan; the first undefined one
                // ends the method, leaving the later out values at their defaults.
                return false;
            }

            tempValue = moduleStatus[DecodeModeIndex];
            tempObject = Enum.Parse(typeof(DecodeType), tempValue.ToString());

            if (Enum.IsDefined(typeof(DecodeType), tempObject))
            {
                decodeType = (DecodeType)tempObject;
            }
            else
            {
                decodeType = DecodeType.USERDEF;
                return false;
            }

            tempValue = moduleStatus[ScanModeIndex];
            tempObject = Enum.Parse(typeof(ScanType), tempValue.ToString());

            if (Enum.IsDefined(typeof(ScanType), tempObject))
            {
                scanMode = (ScanType)tempObject;
            }
            else
            {
                scanMode = ScanType.USERDEF;
                return false;
            }

            // Rows, columns and group count are taken as raw byte values 0 to 255 with no range
            // check here; the private ParseScanBoardRowLineData rejects zero rows or columns and
            // more than 16 groups.
            moduleRows = moduleStatus[ModuleRowsIndex];
            moduleCols = moduleStatus[ModuleColsIndex];
            dataGroupCount = moduleStatus[DataGroupCountIndex];
            rgbCode = moduleStatus[RGBCodeIndex];

            // Bytes 6 to 13 form the ABCD block; bytes 14 and 15 hold the RGB order and the kill
            // flag.
            Array.Copy(moduleStatus, ABCDCodeIndex, abcdCode, 0, ABCDCodeBytesLength);

            tempValue = moduleStatus[KillModeIndex];
            // Any nonzero byte at index 15 counts as kill mode.
            if (tempValue == 0)
            {
                isKillMode = false;
            }
            else
            {
                isKillMode = true;
            }

            // Bytes 16 to 31 are the flat-cable block that the per-socket parsers index into: its
            // bytes 0 to 7 carry the RGB groups and the bytes from 8 on carry the ABCD and control
            // lines.
            Array.Copy(moduleStatus, RowLineIndex, rowLineData, 0, RowLineBytesLength);

            return true;
        }

        /// <summary>
        /// 转换监控板RGB顺序为驱动板RGB顺序
        /// </summary>
        /// <param name="monitorRGBCode">监控板RGB顺序</param>
        /// <returns>驱动板RGB顺序</returns>
        private static byte GetRGBCodeByMonitor(byte[] monitorRGBCode)
        {
            // Packs the monitor's channel codes two bits per entry, first entry in the lowest
            // bits: for {2, 1, 0, 3} the result is 2 | 1<<2 | 0<<4 | 3<<6 = 0xC6, which
            // GetRGBIndexInfo reads back as B, G, R and VR at positions 0 to 3.
            byte rgbCode = 0;
            int LoopIndex = 0;

            //检查是否有重复顺序
            bool IsRepeatData = IsRepeat(monitorRGBCode);
            // Repeated codes fall back to 0xe4, the same byte the caller uses when monitor RGB is
            // off.
            if (IsRepeatData)
            {
                return 0xe4;
            }

            // Only four entries fit in a byte; a fifth would be shifted by 8 or more and lost in
            // the byte cast.
            for (int i = 0; i < monitorRGBCode.Length; i++)
            {
                rgbCode |= (byte)(monitorRGBCode[i] << LoopIndex);
                LoopIndex += 2;
            }
            return rgbCode;
        }

        /// <summary>
        /// 判断重复
        /// </summary>
        /// <param name="data">需要判断的数据,元素必然小于4个元素，且每个元素必然小于4</param>
        /// <returns>false=没有重复元素，true=有重复元素</returns>
        private static bool IsRepeat(byte[] data)
        {
            // Each value is used directly as an index into a four-slot table, so the input must
            // hold values 0 to 3; a larger value throws IndexOutOfRangeException, and null input
            // throws on the Length read.
            int[] CounterTable = new int[4];
            for (int i = 0; i < data.Length; i++)
            {
                int t = data[i];
                // Returns on the first value seen a second time; for {0, 2, 0} that is the third
                // element.
                if (CounterTable[t] != 0)
                {
                    return true;
                }
                else
                {
                    CounterTable[t] = 1;
                }
            }
            return false;
        }

        /// <summary>
        /// 解析获取扫描板的排线状态数据
        /// </summary>
        /// <param name="GroupSwapEnable">组交换开关</param>
        /// <param name="GroupSwapInfo">组交换信息</param>
        /// <param name="mgroupSwapEnble">组交换开关</param>
        /// <param name="monitorGroupData">组交换信息</param>
        /// <param name="moduleStatus">扫描板状态数据</param>
        /// <param name="isConnectMC">是否连接上控制器</param>
        /// <param name="virModeType">虚拟红的模式</param>
        /// <param name="scanBdProp">屏体状态信息</param>
        /// <param name="rowLineStatusList">排线状态数据</param>
        /// <returns>true=解析成功，false=解析失败</returns>
        public static bool ParseScanBoardRowLineData(bool GroupSwapEnable, byte[] GroupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData,
            byte[] moduleStatus, bool isConnectMC, VirtualModeType virModeType, ScanBoardProperty scanBdProp,
            out  List<SoketRowLineInfo> rowLineStatusList)
        {
            // The list is created before anything else, so every return path, failing ones
            // included, hands back a non-null list.
            rowLineStatusList = new List<SoketRowLineInfo>();

            // Without a controller connection nothing is parsed and success is reported with no
            // sockets.
            if (!isConnectMC)
            {
                return true;
            }

            ModuleCascadeDiretion cascadeDire;
            DecodeType decodeType;
            ScanType scanMode;
            int moduleCols;
            int moduleRows;
            int dataGroupCount;
            byte rgbCode;
            bool isKillMode;
            byte[] abcdCodeInfoList;
            byte[] rowLineData;

            // 获取带载的数据门数
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);

            //解析扫描板状态的相关数据
            if (!GetModuleStatusRelatedData(moduleStatus, out cascadeDire,
                out decodeType, out scanMode, out moduleRows, out moduleCols,
                out dataGroupCount, out rgbCode, out isKillMode, out abcdCodeInfoList, out rowLineData))
            {
                OutputDebugInfoStr(false, "解析模块状态的相关类型数据失败!");
                return false;
            }

            // The RGB byte read from the status block is replaced here: 0xe4 unless monitor RGB is
            // enabled, in which case the order comes from MonitorRGBCode. Traced through
            // GetRGBIndexInfo, 0xe4 puts R, G, B and VR at positions 0, 1, 2 and 3 of each group.
            // scanBdProp is dereferenced here, so it must not be null.
            rgbCode = 0xe4;
            if (scanBdProp.IsEnableMonitorRGB == true)
            {
                rgbCode = GetRGBCodeByMonitor(scanBdProp.MonitorRGBCode);
            }


            //解析排线信号数据
            List<SoketRowLineInfo> RowLineStatusList;
            // The private overload of the same name does the per-socket work; it is chosen by its
            // longer list of already-parsed values.
            if (!ParseScanBoardRowLineData(GroupSwapEnable, GroupSwapInfo, mgroupSwapEnble, monitorGroupData,
                cascadeDire, virModeType, decodeType, scanMode, moduleRows,
                moduleCols, dataGroupCount, rgbCode, isKillMode, abcdCodeInfoList, rowLineData, doorCount, out RowLineStatusList))
            {
                OutputDebugInfoStr(false, "解析排线数据失败!");
                return false;
            }

            rowLineStatusList = RowLineStatusList;

            return true;
        }

        /// <summary>
        /// 解析扫描板状态中的排线状态数据
        /// </summary>
        /// <param name="groupSwapEnble">智能多级互锁</param>
        /// <param name="groupSwapInfo">智能多级互锁</param>
        /// <param name="soketRowLineStatusInfo">输出的获取单级扫描板中排线数据</param>
        /// <returns></returns>
        private static bool ParseScanBoardRowLineData(bool groupSwapEnble, byte[] groupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData,
            ModuleCascadeDiretion cascadeDire, VirtualModeType virModeType, DecodeType decodeType, ScanType scanMode,
            int moduleRows, int moduleCols, int dataGroupCount, byte rgbCode, bool isKillMode,
            byte[] abcdCode, byte[] rowLineData, int doorCount, out List<SoketRowLineInfo> soketRowLineStatusList)
        {
            // Validation runs before any socket is read; each failure returns false and leaves the
            // output list empty.
            soketRowLineStatusList = new List<SoketRowLineInfo>();

            //判断级联方式
            int SoketCount = 0;

            // USERDEF is the value GetModuleStatusRelatedData leaves on failure, so these three
            // checks catch layout fields that were never filled in.
            if (cascadeDire == ModuleCascadeDiretion.USERDEF)
            {
                OutputDebugInfoStr(false, "灯板级联方式未知，解析排线数据失败!");
                return false;
            }
            else if (decodeType == DecodeType.USERDEF)
            {
                OutputDebugInfoStr(false, "灯板译码方式未知，解析排线数据失败!");
                return false;
            }
            else if (scanMode == ScanType.USERDEF)
            {
                OutputDebugInfoStr(false, "灯板扫描方式未知，解析排线数据失败!");
                return false;
            }

            if (moduleCols <= 0 || moduleRows <= 0)
            {
                OutputDebugInfoStr(false, "箱体帯载的模块行列数小于等于0，解析排线数据失败!");
                return false;
            }

            // Up to 16 groups per socket are allowed; the product check below also caps sockets
            // times groups at 16, matching the 16 four-bit groups in RGB bytes 0 to 7.
            if (dataGroupCount > MaxGroupCount)
            {
                OutputDebugInfoStr(false, "灯板数据组数大于16，解析排线数据失败!");
                return false;
            }

            if (abcdCode == null || abcdCode.Length != ABCDCodeBytesLength)
            {
                OutputDebugInfoStr(false, "ABCDCode数据长度出错，解析排线数据失败!");
                return false;
            }

            if (rowLineData == null || rowLineData.Length < RowLineBytesLength)
            {
                OutputDebugInfoStr(false, "排线数据长度出错，解析排线数据失败!");
                return false;
            }

            // MPT cascades take one socket per module row and PMT cascades one per module column;
            // any cascade value not named here leaves SoketCount at 0, so the loop below adds no
            // sockets and the method still returns true.
            switch (cascadeDire)
            {
                case ModuleCascadeDiretion.MPT16://16PT级联
                case ModuleCascadeDiretion.MPT8://8PT级联
                    SoketCount = moduleRows;
                    break;
                case ModuleCascadeDiretion.PMT16://16TP级联
                case ModuleCascadeDiretion.PMT8://8TP级联
                    SoketCount = moduleCols;
                    break;
                case ModuleCascadeDiretion.USERDEF:
                    OutputDebugInfoStr(false, "灯板级联方式未知，解析排线数据失败!");
                    return false;
            }

            // 设置实际的插座个数
            SoketCount *= doorCount;

            //判断插座个数和数据组数乘积是否超过最大数据组数
            if ((SoketCount * dataGroupCount) > MaxGroupCount)
            {
                OutputDebugInfoStr(false, "实际连接的插座个数为:" + SoketCount.ToString() + "不否和要求，解析排线数据失败!");
                return false;
            }

            // Example: 2 module rows in an MPT cascade with doorCount 2 give 4 sockets; with 4
            // groups each, 4 × 4 = 16 passes the product check above, while 5 groups give 20 and
            // fail. Outside 20-group mode no more than 8 sockets are accepted, one per bit of each
            // control and ABCD byte.
            if (!Is20GroupData)
            {
                if (SoketCount > MaxSoketCount)
                {
                    OutputDebugInfoStr(false, "实际连接的插座个数为:" + SoketCount.ToString() + "不否和要求，解析排线数据失败!");
                    return false;
                }
            }

            //解析RGB的映射数据，知道R，G，B，VR的映射位置

            RGBIndexInfo rgbIndexInfo = null;

            // The RGB order must map R, G, B, and VR outside 20-group mode, to distinct positions
            // before any socket is decoded, since every socket uses the same mapping.
            if (!GetRGBIndexInfo(rgbCode, out rgbIndexInfo))
            {
                OutputDebugInfoStr(false, "获取rgb的对应关系失败，解析排线数据失败!");
                return false;
            }

            // Sockets are numbered 0 to SoketCount - 1 and each gets one entry; any parser failure
            // abandons the whole list, not just that socket.
            for (byte SoketIndex = 0; SoketIndex < SoketCount; SoketIndex++)
            {
                SoketRowLineInfo soketRowLineStatusInfo = new SoketRowLineInfo();

                //每个插座解析一组RGB信号，
                List<OneGroupRGBStatus> groupRGBInfList;
                // Passes the caller's rowLineData; ParseOneSoketRGBCodeData works on its own copy,
                // so its group swapping does not change the bytes the ABCD and control parsers
                // read next.
                if (!ParseOneSoketRGBCodeData(groupSwapEnble, groupSwapInfo, mgroupSwapEnble, monitorGroupData, rowLineData, rgbIndexInfo, dataGroupCount,
                    SoketIndex, virModeType, out groupRGBInfList))
                {
                    OutputDebugInfoStr(false, "解析RGB信号失败，解析排线数据失败!");
                    return false;
                }
                else
                {
                    soketRowLineStatusInfo.RGBStatusList = groupRGBInfList;
                }



                //判断ABCD信号情况
                bool isABCDOk;

                // The return value only signals an unsupported scan mode for the decode type; the
                // actual ABCD health comes back in isABCDOk.
                if (!ParseABCDCodeData(groupSwapEnble, groupSwapInfo, mgroupSwapEnble, monitorGroupData, dataGroupCount, rowLineData, decodeType, scanMode,
                    SoketIndex, out isABCDOk))
                {
                    OutputDebugInfoStr(false, "解析ABCD信号失败，解析排线数据失败!");
                    return false;
                }
                else
                {
                    soketRowLineStatusInfo.IsABCDOk = isABCDOk;
                }

                // 添加获取LAT

                soketRowLineStatusInfo.IsLatchOk = ParseCtrlSignalData(groupSwapEnble, groupSwapInfo, mgroupSwapEnble, monitorGroupData, dataGroupCount, rowLineData, CtrlSignalType.LATSignal
                    , SoketIndex);

                //判断OE信号情况
                if (isKillMode)
                {
                    // In kill mode the OE line is not read and is always reported OK.
                    soketRowLineStatusInfo.IsOEOk = true;
                }
                else
                {
                    soketRowLineStatusInfo.IsOEOk = ParseCtrlSignalData(groupSwapEnble, groupSwapInfo, mgroupSwapEnble, monitorGroupData, dataGroupCount, rowLineData, CtrlSignalType.OESignal
                        , SoketIndex);
                }

                //判断DCLK信号情况
                soketRowLineStatusInfo.IsDCLKOk = ParseCtrlSignalData(groupSwapEnble, groupSwapInfo, mgroupSwapEnble, monitorGroupData, dataGroupCount, rowLineData, CtrlSignalType.DCLKSignal
                    , SoketIndex);

                //判断控制信号
                soketRowLineStatusInfo.IsCtrlOk = true;

                soketRowLineStatusList.Add(soketRowLineStatusInfo);
            }

            return true;
        }

        /// <summary>
        /// 解析控制信号数据
        /// </summary>
        /// <param name="groupSwapEnble">智能多级互锁</param>
        /// <param name="groupSwapInfo">智能多级互锁</param>
        /// <param name="dataGroupCount">数据组数，默认16组</param>
        /// <param name="rowLineData">排线数据，包含RGB、控制信号和ABCD</param>
        /// <param name="signalType">需要解析的控制信号类型</param>
        /// <param name="soketIndex">需要解析的插座的索引</param>
        /// <returns>true=ok，false=ng</returns>
        private static bool ParseCtrlSignalData(bool groupSwapEnble, byte[] groupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData,
            int dataGroupCount, byte[] rowLineData, CtrlSignalType signalType, byte soketIndex)
        {
            // Socket remapping: the swap table is searched for the entry equal to this socket's
            // first group number, soketIndex × dataGroupCount, and that entry's position divided
            // by dataGroupCount becomes the socket whose bit is read. Example: dataGroupCount 2,
            // socket 1 looks for 2; if the table holds 2 at position 0, bit 0 is read. With no
            // match the socket keeps its own bit, with several the last one wins, and the monitor
            // table takes priority over the general one.
            byte newSoketIndex = soketIndex;
            //监控板专用组交换
            if (mgroupSwapEnble == true)
            {
                int groupindex = soketIndex * dataGroupCount;
                // The table must be non-null whenever its flag is set, and every entry is
                // searched.
                for (int index = 0; index < monitorGroupData.Length; index++)
                {
                    if (monitorGroupData[index] == groupindex)
                    {
                        newSoketIndex = (byte)(index / dataGroupCount);
                    }
                }
            }
            else if (groupSwapEnble == true)
            {
                int groupindex = soketIndex * dataGroupCount;
                for (int index = 0; index < groupSwapInfo.Length; index++)
                {
                    if (groupSwapInfo[index] == groupindex)
                    {
                        newSoketIndex = (byte)(index / dataGroupCount);
                    }
                }
            }
            // This test uses the socket index before remapping, so in 20-group mode sockets 8 and
            // above are reported OK without reading data.
            if (Is20GroupData && soketIndex >= MaxSoketCount)
            {
                return true;
            }
            // Each control signal has one byte at offset 8 plus the numeric value of
            // CtrlSignalType, with one bit per socket; a set bit means the line failed. Example:
            // byte 0b00000100 for socket 2 gives (4 >> 2) & 1 = 1, so the signal is reported not
            // OK.
            byte data = rowLineData[DataSignalBytesCount + (int)(signalType)];
            {
                return ((data >> newSoketIndex) & GetLowestBitData) == 1 ? false : true;
            }
        }

        /// <summary>
        /// 解析ABCD扫描数据
        /// </summary>
        /// <param name="groupSwapEnble">智能多级互锁</param>
        /// <param name="groupSwapInfo">智能多级互锁</param>
        /// <param name="dataGroupCount">数据组数</param>
        /// <param name="rowLineData">排线数据，包含RGB、控制信号和ABCD</param>
        /// <param name="decodeType">译码类型</param>
        /// <param name="scanMode">扫描模式</param>
        /// <param name="soketIndex">需要解析的插座的索引</param>
        /// <param name="isABCDOk">true=ok，false=ng</param>
        /// <returns>true=ok，false=ng</returns>
        private static bool ParseABCDCodeData(bool groupSwapEnble, byte[] groupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData,
            int dataGroupCount, byte[] rowLineData, DecodeType decodeType, ScanType scanMode, byte soketIndex, out bool isABCDOk)
        {
            // isABCDOk starts true so that paths which return early or set no value leave it OK.
            isABCDOk = true;

            int OKCount = 0;

            byte abcddata = 0;
            // Same remapping as ParseCtrlSignalData: the matching swap-table position divided by
            // dataGroupCount gives the socket whose bits are read.
            byte newSoketIndex = soketIndex;
            //监控板专用组交换
            if (mgroupSwapEnble == true)
            {
                int groupindex = soketIndex * dataGroupCount;
                for (int index = 0; index < monitorGroupData.Length; index++)
                {
                    if (monitorGroupData[index] == groupindex)
                    {
                        newSoketIndex = (byte)(index / dataGroupCount);
                    }
                }
            }
            else if (groupSwapEnble == true)
            {
                int groupindex = soketIndex * dataGroupCount;
                for (int index = 0; index < groupSwapInfo.Length; index++)
                {
                    if (groupSwapInfo[index] == groupindex)
                    {
                        newSoketIndex = (byte)(index / dataGroupCount);
                    }
                }
            }
            soketIndex = newSoketIndex;
            //插座索引超出最大插座个数时按全部正常计数
            if (soketIndex >= MaxSoketCount)
            {
                OKCount = 4;
            }
            else
            {
                // OKCount counts how many of the four ABCD bytes at offsets 8 to 11 have this
                // socket's bit clear, so it ranges 0 to 4.
                for (byte index = 0; index < BytesCountOfABCDCode; index++)
                {
                    abcddata = rowLineData[DataSignalBytesCount + index];
                    if (((abcddata >> soketIndex) & GetLowestBitData) == 0)
                    {
                        OKCount++;
                    }
                }
            }

            //译码方式是138译码时
            if (decodeType == DecodeType.Shift138)
            {
                // For 138 decoding the number of good lines needed grows with the scan: 1 for
                // SCAN2, 2 up to SCAN4, 3 up to SCAN8 and 4 up to SCAN16. Example: SCAN8 with the
                // socket's bits reading 0, 1, 0, 0 in the four bytes gives OKCount 3, which
                // passes.
                switch (scanMode)
                {
                    case ScanType.SCAN1:
                        isABCDOk = true;
                        break;
                    case ScanType.SCAN2:
                        isABCDOk = OKCount >= 1 ? true : false;
                        break;
                    case ScanType.SCAN4:
                    case ScanType.SCAN3:
                        isABCDOk = OKCount >= 2 ? true : false;
                        break;
                    case ScanType.SCAN8:
                    case ScanType.SCAN7:
                    case ScanType.SCAN6:
                    case ScanType.SCAN5:
                        isABCDOk = OKCount >= 3 ? true : false;
                        break;
                    case ScanType.SCAN16:
                    case ScanType.SCAN15:
                    case ScanType.SCAN14:
                    case ScanType.SCAN13:
                    case ScanType.SCAN12:
                    case ScanType.SCAN11:
                    case ScanType.SCAN10:
                    case ScanType.SCAN9:
                        isABCDOk = OKCount >= 4 ? true : false;
                        break;
                    default:
                        OutputDebugInfoStr(false, "138译码时扫描方式为:" + scanMode.ToString() + "，解析ABCD扫描数据失败!");
                        // A scan mode outside SCAN1 to SCAN16 makes the method return false, which
                        // the caller treats as a failure of the whole parse.
                        return false;
                }
            }
            //译码方式是直通时
            else if (decodeType == DecodeType.Nolinear)
            {
                // For direct decoding SCAN2, SCAN3 and SCAN4 need 2, 3 and 4 good lines, and any
                // larger scan mode is rejected.
                switch (scanMode)
                {
                    case ScanType.SCAN1:
                        isABCDOk = true;
                        break;
                    case ScanType.SCAN2:
                        isABCDOk = OKCount >= 2 ? true : false;
                        break;
                    case ScanType.SCAN3:
                        isABCDOk = OKCount >= 3 ? true : false;
                        break;
                    case ScanType.SCAN4:
                        isABCDOk = OKCount >= 4 ? true : false;
                        break;
                    default:
                        OutputDebugInfoStr(false, "直通译码时扫描方式为:" + scanMode.ToString() + "，解析ABCD扫描数据失败!");
                        return false;
                }
            }
            else if (decodeType == DecodeType.CABCDE)
            {
                // For CABCDE only an OKCount of exactly 2 passes, since it must be greater than 1
                // and at most 2; the scan mode is not consulted.
                if (OKCount > 1 && OKCount <= 2)
                {
                    isABCDOk = true;
                }
                else
                {
                    isABCDOk = false;
                }
            }
            else
            {
                // Any other decode type is logged and counted as OK, and the method still returns
                // true.
                OutputDebugInfoStr(false, "译码方式为为:" + decodeType.ToString() + "无该译码方式的ABCD数据解析方法，所以ABCD扫描信号默认为OK!");
                isABCDOk = true;
            }

            return true;
        }

        /// <summary>
        /// 获取RGB对应关系
        /// </summary>
        /// <param name="rgbCode">RGB顺序的一个字节</param>
        /// <param name="rgbIndexInfo">输出的一个dclk周期内各个地址映射信号的关系</param>
        /// <returns></returns>
        private static bool GetRGBIndexInfo(byte rgbCode, out RGBIndexInfo rgbIndexInfo)
        {
            // Reads rgbCode as four 2-bit fields from the low bits up; field number i, with value
            // 0, 1, 2 or 3, sets the position of R, G, B or virtual red to i. Example: 0x1B is 00
            // 01 10 11, so the fields from the low end are 3, 2, 1, 0, giving VR 0, B 1, G 2, R 3.
            rgbIndexInfo = new RGBIndexInfo();
            byte LoopIndex = 0;
            byte RGBFlag = 0;
            for (byte index = 0; index < BitsCountOfOneGroup; index++)
            {
                RGBFlag = (byte)((rgbCode >> LoopIndex) & GetLowestTwoBitData);
                //rgb 0代表r,1代表g,2代表b,3代表虚拟r
                if (RGBFlag == 0 && rgbIndexInfo.RIndex == -1)
                {
                    rgbIndexInfo.RIndex = index;
                }
                else if (RGBFlag == 1 && rgbIndexInfo.GIndex == -1)
                {
                    rgbIndexInfo.GIndex = index;
                }
                else if (RGBFlag == 2 && rgbIndexInfo.BIndex == -1)
                {
                    rgbIndexInfo.BIndex = index;
                }
                else if (RGBFlag == 3 && rgbIndexInfo.VRIndex == -1)
                {
                    rgbIndexInfo.VRIndex = index;
                }
                else
                {
                    OutputDebugInfoStr(false, "RGB映射位置的数据:" + RGBFlag.ToString() + "已存在，所以获取RGB映射位置失败！");
                    return false;
                }
                LoopIndex += 2;
            }

            if (rgbIndexInfo.BIndex == -1 || rgbIndexInfo.GIndex == -1 || rgbIndexInfo.RIndex == -1)
            {
                OutputDebugInfoStr(false, "RGB信号映射信息中存在未找到映射位置的信号，所以获取RGB映射位置失败！");
                return false;
            }

            // Outside 20-group mode virtual red also needs a position, because the 4-bit group
            // decoding reads the bit at VRIndex for most virtual modes.
            if (!Is20GroupData)
            {
                if (rgbIndexInfo.VRIndex == -1)
                {
                    OutputDebugInfoStr(false, "虚拟红信号映射信息中存在未找到映射位置的信号，所以获取RGB映射位置失败！");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 解析单个插座的RGB数据
        /// </summary>
        /// <param name="rowLineData1">每个插算后的4B RGB信号</param>
        /// <param name="rgbIndexInf">rgb对应关系</param>
        /// <param name="dataGroupCount">数据组的个数</param>
        /// <param name="soketIndex">当前插座索引</param>
        /// <param name="virModeType">虚拟红的模式</param>
        /// <param name="groupRGBInfList">最后解析获取的这个插座的16个的RGB信息</param>
        /// <returns>true=解析成功，false=解析失败</returns>
        private static bool ParseOneSoketRGBCodeData(bool groupSwapEnble, byte[] groupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData, byte[] rowLineData1, RGBIndexInfo rgbIndexInf, int dataGroupCount,
            byte soketIndex, VirtualModeType virModeType, out List<OneGroupRGBStatus> groupRGBInfList)
        {
            // Works on a copy because the swap steps below overwrite bytes 0 to 7, and the caller
            // reuses the original array for the ABCD and control parsers and for the other
            // sockets.
            byte[] rowLineData = new byte[rowLineData1.Length];
            Array.Copy(rowLineData1, 0, rowLineData, 0, rowLineData1.Length);

            groupRGBInfList = new List<OneGroupRGBStatus>();

            // groupCount is the overall number of this socket's first group; with 4 groups per
            // socket, socket 2 starts at group 8.
            int groupCount = dataGroupCount * soketIndex;

            //当前数据索引对应的字节数组的索引
            int byteIndex = 0;
            if (Is20GroupData)
            {
                //监控板专用组交换
                if (mgroupSwapEnble == true)
                {
                    // 20-group swap: bytes 0 to 7 become one 64-character binary string with byte
                    // 7 first, the top two bits of each 32-bit half are dropped to leave 60 bits,
                    // 20 groups of 3 bits with group g at position 57 - 3g, and the string is
                    // rebuilt so new group i takes old group monitorGroupData[i], with the dropped
                    // pairs refilled with 1s. Remove(32, 2) runs before Remove(0, 2) because
                    // removing the leading pair first would shift the second pair to position 30.
                    string str = ConvertToString(rowLineData);
                    if (str.Length != 64)
                    {
                        string strZero = "";
                        for (int i = 0; i < (64 - str.Length); i++)
                        {
                            strZero += "0";
                        }
                        str = str.Insert(0, strZero);
                    }
                    string mergeStr = "";
                    for (int j = 7; j >= 0; j--)
                    {
                        string tempMsg = "";
                        tempMsg = str.Substring(j * 8, 8);
                        mergeStr += tempMsg;
                    }
                    mergeStr = mergeStr.Remove(32, 2);
                    mergeStr = mergeStr.Remove(0, 2);
                    string strNew = "11";
                    for (int i = 19; i >= 0; i--)
                    {
                        // Table entries must be 0 to 19 and the table must have at least 20
                        // entries, or the index or Substring throws.
                        strNew += mergeStr.Substring(57 - monitorGroupData[i] * 3, 3);
                    }
                    strNew = strNew.Insert(32, "11");
                    string mergeStrNew = "";
                    for (int j = 7; j >= 0; j--)
                    {
                        string tempMsg = "";
                        tempMsg = strNew.Substring(j * 8, 8);
                        mergeStrNew += tempMsg;
                    }
                    byte[] tempbytedata = GetStrToArray(mergeStrNew);
                    Array.Copy(tempbytedata, 0, rowLineData, 0, 8);
                }
                else if (groupSwapEnble == true)
                {
                    // The general group-swap table is applied the same way when the monitor table
                    // is off.
                    string str = ConvertToString(rowLineData);
                    if (str.Length != 64)
                    {
                        string strZero = "";
                        for (int i = 0; i < (64 - str.Length); i++)
                        {
                            strZero += "0";
                        }
                        str = str.Insert(0, strZero);
                    }
                    string mergeStr = "";
                    for (int j = 7; j >= 0; j--)
                    {
                        string tempMsg = "";
                        tempMsg = str.Substring(j * 8, 8);
                        mergeStr += tempMsg;
                    }
                    mergeStr = mergeStr.Remove(32, 2);
                    mergeStr = mergeStr.Remove(0, 2);
                    string strNew = "11";
                    for (int i = 19; i >= 0; i--)
                    {
                        strNew += mergeStr.Substring(57 - groupSwapInfo[i] * 3, 3);
                    }
                    strNew = strNew.Insert(32, "11");
                    string mergeStrNew = "";
                    for (int j = 7; j >= 0; j--)
                    {
                        string tempMsg = "";
                        tempMsg = strNew.Substring(j * 8, 8);
                        mergeStrNew += tempMsg;
                    }
                    byte[] tempbytedata = GetStrToArray(mergeStrNew);
                    Array.Copy(tempbytedata, 0, rowLineData, 0, 8);
                }

                OneGroupRGBStatus groupRGBInfo = null;

                byte curGroupBeginBitIndex = 0;
                int curGroupBeginByteIndex = 0;

                // 20-group addressing: groups below 8 start at bit groupCount × 4 in bytes 0 to 3,
                // and groups from 8 restart the count and are moved into bytes 4 to 7. Example:
                // group 9 gives bit (9 - 8) × 4 = 4, so byte 0 + 4 = byte 4, bit 4; group 16
                // reaches byte 8 and fails the check below.
                for (int groupIndex = 0; groupIndex < dataGroupCount; groupIndex++)
                {
                    if (groupCount < MaxGroupCount / 2)
                    {
                        int curGreoupBeginBit = groupCount * BitsCountOfOneGroup;
                        curGroupBeginByteIndex = curGreoupBeginBit / ByteDataBitLength;
                        curGroupBeginBitIndex = (byte)(curGreoupBeginBit % ByteDataBitLength);
                        if (curGreoupBeginBit > ByteDataBitLength * (curGroupBeginByteIndex + 1))
                        {
                            curGroupBeginByteIndex += 1;
                        }
                    }
                    else
                    {
                        int curGreoupBeginBit = (groupCount - MaxGroupCount / 2) * BitsCountOfOneGroup;
                        curGroupBeginByteIndex = curGreoupBeginBit / ByteDataBitLength;
                        curGroupBeginBitIndex = (byte)(curGreoupBeginBit % ByteDataBitLength);
                        if (curGreoupBeginBit > ByteDataBitLength * (curGroupBeginByteIndex + 1))
                        {
                            curGroupBeginByteIndex += 1;
                        }
                        curGroupBeginByteIndex += DataSignalBytesCount / 2;
                    }


                    // The start byte must lie within bytes 0 to 7, the RGB area, and inside the
                    // array.
                    if (rowLineData == null || curGroupBeginByteIndex >= rowLineData.Length
                        || curGroupBeginByteIndex >= DataSignalBytesCount)
                    {
                        OutputDebugInfoStr(false, "需要解析的RGB信号数据无效，所以解析RGB信号失败!");
                        return false;
                    }

                    groupRGBInfo = new OneGroupRGBStatus();

                    //虚拟红默认正常
                    groupRGBInfo.IsVRedOk = true;


                    bool isOk;
                    // Each colour is read at its mapped position inside the group's bits; only the
                    // isOk result of ParseRGBOneData is kept.
                    ParseRGBOneData(rowLineData, rgbIndexInf.RIndex, curGroupBeginBitIndex, curGroupBeginByteIndex, out isOk);
                    groupRGBInfo.IsRedOk = isOk;

                    ParseRGBOneData(rowLineData, rgbIndexInf.GIndex, curGroupBeginBitIndex, curGroupBeginByteIndex, out isOk);
                    groupRGBInfo.IsGreenOk = isOk;

                    ParseRGBOneData(rowLineData, rgbIndexInf.BIndex, curGroupBeginBitIndex, curGroupBeginByteIndex, out isOk);
                    groupRGBInfo.IsBlueOk = isOk;

                    groupRGBInfList.Add(groupRGBInfo);
                    groupCount++;
                }
                return true;
            }
            else
            {
                //监控板专用组交换
                if (mgroupSwapEnble == true)
                {
                    // 16-group swap: bytes 0 to 7 become one 64-character binary string with byte
                    // 7 first, so group g, stored low nibble first in byte g / 2, sits at
                    // characters 60 - 4g to 63 - 4g. The string is rebuilt with new group i taken
                    // from old group monitorGroupData[i], split back into bytes in the original
                    // order and copied over bytes 0 to 7. Example: an entry of 3 at position 0
                    // moves the high nibble of byte 1 into the low nibble of byte 0.
                    string str = ConvertToString(rowLineData);
                    if (str.Length != 64)
                    {
                        string strZero = "";
                        for (int i = 0; i < (64 - str.Length); i++)
                        {
                            strZero += "0";
                        }
                        str = str.Insert(0, strZero);
                    }
                    string mergeStr = "";
                    for (int j = 7; j >= 0; j--)
                    {
                        string tempMsg = "";
                        tempMsg = str.Substring(j * 8, 8);
                        mergeStr += tempMsg;
                    }
                    string strNew = "";
                    for (int i = 15; i >= 0; i--)
                    {
                        // Entries must be 0 to 15 and the table must have at least 16 entries, or
                        // the index or Substring throws.
                        strNew += mergeStr.Substring(60 - monitorGroupData[i] * 4, 4);
                    }
                    string mergeStrNew = "";
                    for (int j = 7; j >= 0; j--)
                    {
                        string tempMsg = "";
                        tempMsg = strNew.Substring(j * 8, 8);
                        mergeStrNew += tempMsg;
                    }
                    byte[] tempbytedata = GetStrToArray(mergeStrNew);
                    Array.Copy(tempbytedata, 0, rowLineData, 0, 8);
                }
                else if (groupSwapEnble == true)
                {
                    // Same transform with the general group-swap table, used only when the monitor
                    // table is off.
                    string str = ConvertToString(rowLineData);
                    if (str.Length != 64)
                    {
                        string strZero = "";
                        for (int i = 0; i < (64 - str.Length); i++)
                        {
                            strZero += "0";
                        }
                        str = str.Insert(0, strZero);
                    }
                    string mergeStr = "";
                    for (int j = 7; j >= 0; j--)
                    {
                        string tempMsg = "";
                        tempMsg = str.Substring(j * 8, 8);
                        mergeStr += tempMsg;
                    }
                    string strNew = "";
                    for (int i = 15; i >= 0; i--)
                    {
                        strNew += mergeStr.Substring(60 - groupSwapInfo[i] * 4, 4);
                    }
                    string mergeStrNew = "";
                    for (int j = 7; j >= 0; j--)
                    {
                        string tempMsg = "";
                        tempMsg = strNew.Substring(j * 8, 8);
                        mergeStrNew += tempMsg;
                    }
                    byte[] tempbytedata = GetStrToArray(mergeStrNew);
                    Array.Copy(tempbytedata, 0, rowLineData, 0, 8);
                }

                //起始组是否在字节的低4位
                bool isEvenGroup = groupCount % 2 == 0;

                // Two 4-bit groups share a byte, low nibble first, so the first group sits in byte
                // groupCount / 2, in its high nibble when groupCount is odd. Example: 3 groups per
                // socket puts socket 1 at group 3, read from the high nibble of byte 1 and then
                // both nibbles of byte 2.
                groupCount = groupCount / 2;
                byteIndex = groupCount;

                // Only bytes 0 to 7 carry RGB groups; a start at byte 8 or beyond fails.
                if (rowLineData == null || byteIndex >= rowLineData.Length || byteIndex >= DataSignalBytesCount)
                {
                    OutputDebugInfoStr(false, "需要解析的RGB信号数据无效，所以解析RGB信号失败!");
                    return false;
                }

                //每个字节从b0开始移位
                byte rightMoveCount = 0;
                if (!isEvenGroup)
                {
                    rightMoveCount += BitsCountOfOneGroup;
                }

                //一个字节中的插座代表的数据移动的左右位数
                byte bitCountField = 0;

                OneGroupRGBStatus groupRGBInfo = null;
                for (int bIndex = byteIndex; bIndex < DataSignalBytesCount; bIndex++)
                {
                    bitCountField = rowLineData[bIndex];

                    // Starting gIndex at rightMoveCount / 4 skips the low nibble when the first
                    // group is odd. bitCountField keeps its earlier shift, so the second shift by
                    // 4 within the same byte lands on the high nibble, and rightMoveCount is reset
                    // to 0 for each new byte.
                    for (int gIndex = rightMoveCount / BitsCountOfOneGroup; gIndex < 2; gIndex++)
                    {
                        bitCountField = (byte)(bitCountField >> rightMoveCount);
                        groupRGBInfo = new OneGroupRGBStatus();

                        // The mapped positions pick the R, G and B bits within the group's four
                        // bits; a set bit means a fault.
                        groupRGBInfo.IsRedOk = ((bitCountField >> rgbIndexInf.RIndex) & GetLowestBitData) == 1 ? false : true;
                        groupRGBInfo.IsGreenOk = ((bitCountField >> rgbIndexInf.GIndex) & GetLowestBitData) == 1 ? false : true;
                        groupRGBInfo.IsBlueOk = ((bitCountField >> rgbIndexInf.BIndex) & GetLowestBitData) == 1 ? false : true;
                        // For the Blue, NONE and USERDEF virtual modes the virtual-red bit is not
                        // read and is reported OK; every other mode reads the bit at VRIndex.
                        switch (virModeType)
                        {
                            case VirtualModeType.Blue:
                            case VirtualModeType.NONE:
                            case VirtualModeType.USERDEF:
                                groupRGBInfo.IsVRedOk = true;
                                break;
                            default:
                                groupRGBInfo.IsVRedOk = ((bitCountField >> rgbIndexInf.VRIndex) & GetLowestBitData) == 1 ? false : true;
                                break;
                        }
                        groupRGBInfList.Add(groupRGBInfo);

                        //判断是否可以返回结果
                        if (groupRGBInfList.Count >= dataGroupCount)
                        {
                            // Stops as soon as dataGroupCount groups are collected; the check
                            // follows the add, so with dataGroupCount 0 one group is still
                            // returned.
                            return true;
                        }

                        rightMoveCount += BitsCountOfOneGroup;
                    }

                    if (groupRGBInfList.Count >= dataGroupCount)
                    {
                        return true;
                    }

                    rightMoveCount = 0;
                }

                // Reached only if the groups run past byte 7; the caller's cap of 16 on sockets
                // times groups keeps the last group at number 15, inside byte 7.
                return false;
            }
        }

        /// <summary>
        /// 获取二进制字符串
        /// </summary>
        /// <param name="bytedata"></param>
        /// <returns></returns>
        private static string ConvertToString(byte[] bytedata)
        {
            // Reads only bytes 0 to 7, each most significant bit first, so the result is always 64
            // characters of 0 and 1 and the array needs at least 8 bytes. Example: 0x05 becomes
            // 00000101.
            string tempmsg = "";
            for (int i = 0; i < 8; i++)
            {
                string msg = "";
                for (int j = 7; j >= 0; j--)
                {
                    msg += ((byte)((bytedata[i] >> j) & 1)).ToString();
                }
                tempmsg += msg;
            }

            return tempmsg;
        }

        /// <summary>
        /// 二进制字符串转字节数组
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private static byte[] GetStrToArray(string msg)
        {
            // Each full 8-character chunk is parsed in base 2 and trailing characters past a
            // multiple of 8 are dropped; a chunk holding any character other than 0 or 1 makes
            // Convert.ToByte throw.
            byte[] res = new byte[msg.Length / 8];
            for (int i = 0; i < msg.Length / 8; i++)
            {
                string tmp = msg.Substring(i * 8, 8);
                res[i] = Convert.ToByte(tmp, 2);
            }
            return res;
        }

        /// <summary>
        /// 解析单个插座的RGB数据
        /// </summary>
        /// <param name="rowLineData">每个插算后的4B RGB信号</param>
        /// <param name="SignalIndex">带载的数据组的ABCD代表的数据索引标识</param>
        /// <param name="curGroupBeginBitIndex">数据组在那个字节里面开始的位</param>
        /// <param name="curGroupBeginByteIndex">数据组在那个字节开始</param>
        /// <param name="isOk">true=ok，false=ng</param>
        /// <returns>true=解析成功，false=解析失败</returns>
        private static bool ParseRGBOneData(byte[] rowLineData, int SignalIndex, int curGroupBeginBitIndex, int curGroupBeginByteIndex, out bool isOk)
        {
            byte currData = 0;

            // The bit position is the group's start bit plus the signal's position, and a sum of 8
            // or more spills into the next byte. Example: start bit 4 and signal index 3 give bit
            // 7 of the same byte, while start bit 4 and index 5 would read bit 1 of the next byte.
            int bitIndex = 0;
            //判断这个信号是否超出从一个字节的开始到结束为止
            if ((curGroupBeginBitIndex + SignalIndex) < ByteDataBitLength)
            {
                bitIndex = curGroupBeginBitIndex + SignalIndex;
                currData = rowLineData[curGroupBeginByteIndex];
                isOk = ((currData >> bitIndex) & GetLowestBitData) == 1 ? false : true;
            }
            else
            {
                // When the next byte is past the end of the array the signal is reported not OK
                // and the method returns false.
                if ((curGroupBeginByteIndex + 1) >= rowLineData.Length)
                {
                    isOk = false;
                    return false;
                }

                bitIndex = curGroupBeginBitIndex + SignalIndex - ByteDataBitLength;
                currData = rowLineData[curGroupBeginByteIndex + 1];
                isOk = ((currData >> bitIndex) & GetLowestBitData) == 1 ? false : true;
            }

            return true;
        }
        #endregion

        static void OutputDebugInfoStr(bool v1, string v2)
        {

        }
    }
}
