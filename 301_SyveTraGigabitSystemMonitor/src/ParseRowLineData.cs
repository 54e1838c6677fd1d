/*
 * Turns the module-status block polled from a scan board into a per-socket ribbon-cable report.
 * For each socket it records which RGB and virtual-red data groups, ABCD address lines and
 * latch/OE/DCLK control signals read as active. The public ParseScanBoardRowLineData decodes the
 * block with GetModuleStatusRelatedData and picks an RGB mapping code. The private overload then
 * validates the layout, derives the socket count, builds an RGBIndexInfo and calls the RGB, ABCD
 * and control parsers for each socket in turn. In the row-line bytes a clear bit means the signal
 * is OK and a set bit means it is not. UpdateIs20GroupData sets static state (group width, maximum
 * group count) that every later parse in the process shares, and optional group-swap tables remap
 * groups or ports before bits are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using System.Diagnostics;



namespace SyveTra.GigabitSystem.Monitor
{
    public class ParseRowLineData
    {
        /// <summary>
        /// Socket limit for the default layout; it is also the number of per-socket bit positions
        /// in each ABCD and control byte, so ABCD reads only cover remapped ports 0 to 7.
        /// </summary>
        private static byte MaxSoketCount = 8;
        /// <summary>
        /// The first eight row-line bytes hold RGB group data. The ABCD bytes start at this offset,
        /// and each control-signal byte sits at this offset plus the signal type value.
        /// </summary>
        private static byte DataSignalBytesCount = 8;
        /// <summary>
        /// Mutable: 16 in the default layout and 20 after UpdateIs20GroupData(true). It bounds
        /// dataGroupCount and sockets times groups, and in the 2.0 layout its half (10) splits
        /// groups between the low and high four data bytes.
        /// </summary>
        private static byte MaxGroupCount = 16;
        /// <summary>
        /// Exact length the abcdCode array must have to pass validation in the private
        /// ParseScanBoardRowLineData.
        /// </summary>
        private static byte ABCDCodeBytesLength = 8;
        /// <summary>
        /// Bits per data group: 4 in the default layout, 3 in the 2.0 layout. It also sets how many
        /// 2-bit fields GetRGBIndexInfo reads from the mapping code.
        /// </summary>
        private static byte BitsCountOfOneGroup = 4;
        /// <summary>
        /// Four ABCD bytes follow the data bytes, one per address line, each with one bit per
        /// socket port.
        /// </summary>
        private static byte BytesCountOfABCDCode = 4;
        /// <summary>
        /// Single-bit mask used after shifting to read one signal bit.
        /// </summary>
        private static byte GetLowestBitData = 1;
        /// <summary>
        /// Two-bit mask used to read one colour field from the RGB mapping code.
        /// </summary>
        private static byte GetLowestTwoBitData = 3;
        private static byte ByteDataBitLength = 8;
        /// <summary>
        /// Markers wrapped around each trace message by OutputDebugInfoStr; the serious-error pair
        /// is chosen when isSeriousError is true.
        /// </summary>
        private static string NormalInfoBeginStr = ": >>>>";
        private static string SeriousErrorBeginStr = ":@@@@@@@@";
        private static string NormalClassNameSeperate = "--";
        private static string NormalInfoEnd = "=====";
        private static string SeriousErrorInfEnd = "XXXXXX";
        private static string CLASS_NAME = "ParseRowLineData";
        /// <summary>
        /// Shared by every parse in the process; when true, groups are 3 bits wide, virtual red is
        /// not read, and the RGB and swap code take the 2.0 branches.
        /// </summary>
        private static bool Is20GroupData = false;

        /// <summary>
        /// Two-bit values found in the RGB mapping code; the position of each value in the code
        /// gives the bit offset of that colour inside a data group.
        /// </summary>
        private enum RGBCodeStaticInfo : int
        {
            RCodeStaticValue = 0,
            GCodeStaticValue = 1,
            BCodeStaticValue = 2,
            VRCodeStaticValue = 3,
        }

        /// <summary>
        /// 刷新是否为2.0数据类型
        /// </summary>
        /// <param name="is20GroupData">是否是2.0数据类型</param>
        public static void UpdateIs20GroupData(bool is20GroupData)
        {
            // Group width and maximum group count are switched together, because the 2.0 layout
            // packs 20 groups of 3 bits where the default packs 16 groups of 4. Call this before
            // parsing, since the change applies to all later calls.
            Is20GroupData = is20GroupData;
            if (is20GroupData)
            {
                BitsCountOfOneGroup = 3;
                MaxGroupCount = 20;
            }
            else
            {
                BitsCountOfOneGroup = 4;
                MaxGroupCount = 16;
            }
        }

        /// <summary>
        /// Reports the layout flag last set by UpdateIs20GroupData; false until that method is
        /// called.
        /// </summary>
        public static bool GetIs20GroupData()
        {
            return Is20GroupData;
        }

        /// <summary>
        /// 根据模块状态数据解析排线状态
        /// </summary>
        /// <param name="GroupSwapEnable">是否使能数据组交换</param>
        /// <param name="GroupSwapInfo">数据组交换信息</param>
        /// <param name="mgroupSwapEnble">是否使能监控数据组交换</param>
        /// <param name="monitorGroupData">监控数据组交换信息</param>
        /// <param name="moduleStatus">从下位机轮询得到的模块状态</param>
        /// <param name="isConnectMC">是否连接了监控卡</param>
        /// <param name="virModeType">虚拟方式</param>
        /// <param name="scanBdProp">接收卡属性</param>
        /// <param name="rowLineInfo">排线状态信息</param>
        /// <returns>解析成功返回True否则返回False</returns>
        public static bool ParseScanBoardRowLineData(bool GroupSwapEnable, byte[] GroupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData, byte[] moduleStatus, bool isConnectMC, VirtualModeType virModeType, ScanBoardProperty scanBdProp, out ScanBoardRowLineStatus rowLineInfo)
        {
            //初始化为空
            rowLineInfo = null;
            // Without a monitoring card there is nothing to read, so this succeeds with an empty
            // socket list rather than null.
            if (!isConnectMC)
            {
                rowLineInfo = new ScanBoardRowLineStatus();
                rowLineInfo.SoketRowLineStatusList = new List<SoketRowLineInfo>();
                return true;
            }

            #region 定义并解析模块状态信息
            ModuleCascadeDiretion cascadeDire;
            DecodeType decodeType;
            ScanType scanMode;
            int moduleRows;
            int moduleCols;
            int dataGroupCount;
            byte rgbCode;
            byte[] abcdCode;
            byte[] rowLineData;
            bool isKillMode;

            // Door count later multiplies the socket count taken from the module rows or columns.
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);
            //解析模块状态信息
            if (!GetModuleStatusRelatedData(moduleStatus, out cascadeDire, out decodeType, out scanMode, out moduleRows, out moduleCols, out dataGroupCount, out rgbCode, out isKillMode, out abcdCode, out rowLineData))
            {
                // Each decoded field must parse to a defined enum value, and the block needs at
                // least RowLineIndex + RowLineBytesLength bytes; otherwise this returns false and
                // rowLineInfo stays null.
                OutputDebugInfoStr(false, "解析模块状态的相关类型数据失败!");
                return false;
            }

            // The mapping code decoded from the module status is replaced here, so only 228 or the
            // monitor-configured code reaches GetRGBIndexInfo. Code 228 is 11 10 01 00 in 2-bit
            // fields read from the low end, giving R at offset 0, G at 1, B at 2 and virtual red
            // at 3.
            rgbCode = 228;
            if (scanBdProp.IsEnableMonitorRGB)
            {
                // A monitor-side mapping overrides the default 228 whenever the board property
                // enables it.
                rgbCode = GetRGBCodeByMonitor(scanBdProp.MonitorRGBCode);
            }
            //解析排线信息
            if (!ParseScanBoardRowLineData(GroupSwapEnable, GroupSwapInfo, mgroupSwapEnble, monitorGroupData, cascadeDire, virModeType, decodeType, scanMode, moduleRows, moduleCols, dataGroupCount, rgbCode, isKillMode, abcdCode, rowLineData, doorCount, out rowLineInfo))
            {
                OutputDebugInfoStr(false, "解析排线数据失败!");
                // If the private overload fails, rowLineInfo is not null: that method has already
                // assigned a new object, which may hold sockets parsed before the failure.
                return false;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Packs each entry as a 2-bit field, the first entry at the lowest bits. For example,
        /// [2,1,0,3] gives 2 | 1&lt;&lt;2 | 0&lt;&lt;4 | 3&lt;&lt;6 = 198. An entry beyond the
        /// fourth is shifted past bit 7 and lost in the byte cast.
        /// </summary>
        private static byte GetRGBCodeByMonitor(byte[] monitorRGBCode)
        {
            byte rgbCode = 0;
            int leftCount = 0;
            // A mapping that gives two colours the same position cannot be decoded, so this falls
            // back to the default code 228.
            if (IsRepeat(monitorRGBCode))
            {
                return 228;
            }
            for (int i = 0; i < monitorRGBCode.Length; i++)
            {
                rgbCode |= (byte)((monitorRGBCode[i]) << leftCount);
                leftCount += 2;
            }
            return rgbCode;
        }
        /// <summary>
        /// Marks each value seen in a four-slot table, so entries must lie in 0 to 3; any other
        /// value throws IndexOutOfRangeException. Five or more valid entries always report a
        /// repeat.
        /// </summary>
        private static bool IsRepeat(byte[] data)
        {
            int[] sta = new int[4];
            for (int i = 0; i < data.Length; i++)
            {
                int index = data[i];
                if (sta[index] != 0)
                {
                    return true;
                }
                sta[index] = 1;
            }
            return false;
        }

        /// <summary>
        /// Runs the checks in a fixed order: layout values, socket count, RGB mapping, then the
        /// per-socket loop. The first failing step logs and returns false. rowLineInfo is created
        /// first, so callers get an object even on failure.
        /// </summary>
        private static bool ParseScanBoardRowLineData(bool groupSwapEnable, byte[] groupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData, ModuleCascadeDiretion cascadeDire, VirtualModeType virModeType, DecodeType decodeType, ScanType scanMode, int moduleRows, int moduleCols, int dataGroupCount, byte rgbCode, bool isKillMode, byte[] abcdCode, byte[] rowLineData, int doorCount, out ScanBoardRowLineStatus rowLineInfo)
        {
            //初始化为空
            rowLineInfo = new ScanBoardRowLineStatus();

            #region 第一步:解析前估基本数据是否合法，不合法则退出
            //级联方式异常？
            if (cascadeDire == ModuleCascadeDiretion.Unknown)
            {
                OutputDebugInfoStr(false, "灯板级联方式未知，解析排线数据失败!");
                return false;
            }
            //译码方式异常？
            if (decodeType == DecodeType.Unknow)
            {
                OutputDebugInfoStr(false, "灯板译码方式未知，解析排线数据失败!");
                return false;
            }
            //扫描方式异常？
            if (scanMode == ScanType.Unknown)
            {
                OutputDebugInfoStr(false, "灯板扫描方式未知，解析排线数据失败!");
                return false;
            }
            // Zero rows or columns would give zero sockets; they are rejected here rather than
            // producing an empty list.
            if ((moduleCols <= 0) || (moduleRows <= 0))
            {
                OutputDebugInfoStr(false, "箱体帯载的模块行列数小于等于0，解析排线数据失败!");
                return false;
            }
            //数据组数超过最大组数?
            if (dataGroupCount > MaxGroupCount)
            {
                OutputDebugInfoStr(false, "灯板数据组数大于16，解析排线数据失败!");
                return false;
            }
            //abcd数据无效或其数据长度不对?
            if ((abcdCode == null) || abcdCode.Length != ABCDCodeBytesLength)
            {
                // abcdCode is only length-checked; the parsers below never read its contents and
                // use the ABCD bytes inside rowLineData instead.
                OutputDebugInfoStr(false, "ABCDCode数据长度出错，解析排线数据失败!");
                return false;
            }
            //排线数据无效或其数据长度不够?
            if ((rowLineData == null) || (rowLineData.Length < ModStatusDataStaticInfo.RowLineBytesLength))
            {
                OutputDebugInfoStr(false, "排线数据长度出错，解析排线数据失败!");
                return false;
            }
            #endregion

            #region 第二步:使用级联方式,数据组数和帯载的行列数计算出总的插座个数
            // Left-to-right cascades give one socket per module row and right-to-left cascades one
            // per column. Any cascade value not listed in the switch leaves this at 0, and the
            // loop then adds no sockets.
            int soketCount = 0;//定义插座个数
            //根据级联方式获取灯板上级联插座的个数
            switch (cascadeDire)
            {
                //从左到右单向级联方式
                case ModuleCascadeDiretion.LeftToRightSingleIN:
                //从左到右双向方式
                case ModuleCascadeDiretion.LeftToRightDoubleIN:
                    //总的插座个数为行数
                    soketCount = moduleRows;
                    break;
                //从右到左单向级联方式
                case ModuleCascadeDiretion.RightToLeftSingleIN:
                //从右到左双向方式
                case ModuleCascadeDiretion.RightToLeftDoubleIN:
                    //总的插座个数为列数
                    soketCount = moduleCols;
                    break;
                //未知方式
                case ModuleCascadeDiretion.Unknown:
                    OutputDebugInfoStr(false, "灯板级联方式未知，解析排线数据失败!");
                    return false;
            }

            //插座个数乘以门数
            soketCount = soketCount * doorCount;

            //判断插座个数是否合法
            if ((soketCount * dataGroupCount) > MaxGroupCount)
            {
                // Reached when the groups across all sockets exceed the limit. With 16 groups, 2
                // rows, 1 door and 8 groups per socket give 16 and pass; 3 rows give 24 and fail
                // here.
                OutputDebugInfoStr(false, "实际连接的插座个数为:" + soketCount.ToString() + "不否和要求，解析排线数据失败!");
                return false;
            }

            //此处增加一个为2.0数据类型的判断
            if ((Is20GroupData == false) && (soketCount > MaxSoketCount))
            {
                // The default layout also caps sockets at 8. The 2.0 layout is limited only by the
                // product check above, and sockets 8 and up get special handling in
                // ParseCtrlSignalData.
                OutputDebugInfoStr(false, "实际连接的插座个数为:" + soketCount.ToString() + "不否和要求，解析排线数据失败!");
                return false;
            }
            #endregion

            #region 第三步:使用映射代码获取RGB映射信息
            RGBIndexInfo rgbIndexInf = null;
            // The mapping is decoded once and shared by every socket, since the colour offsets
            // within a group are the same for all groups.
            if (!GetRGBIndexInfo(rgbCode, out rgbIndexInf))
            {
                OutputDebugInfoStr(false, "获取rgb的对应关系失败，解析排线数据失败!");
                return false;
            }
            #endregion

            #region 第四步:按插座个数循环解析插座的RGB扫描状态和ABCD扫描状态
            //分配插座排线状态解析业务类的空间
            rowLineInfo.SoketRowLineStatusList = new List<SoketRowLineInfo>();

            // Each socket index is passed unchanged to every parser; each parser applies its own
            // swap remapping.
            SoketRowLineInfo SoketStatusInfo = null;
            //按插座的个数循环解析插座的排线状态
            for (byte index = 0; index < soketCount; index++)
            {
                // A fresh record per socket; the out arguments below write straight into its
                // fields.
                SoketStatusInfo = new SoketRowLineInfo();
                //分别解析插座RGB扫描的状态
                if (!ParseOneSoketRGBCodeData(groupSwapEnable, groupSwapInfo, mgroupSwapEnble, monitorGroupData, rowLineData, rgbIndexInf, dataGroupCount, index, virModeType,
                                                        out SoketStatusInfo.RGBStatusList))
                {
                    // An RGB or ABCD failure for any socket aborts the whole parse, so one
                    // unsupported scan mode or an out-of-range swap table fails every socket.
                    OutputDebugInfoStr(false, "解析RGB信号失败，解析排线数据失败!");
                    return false;
                }
                //分别解析插座ABCD扫描的状态
                if (!ParseABCDCodeData(groupSwapEnable, groupSwapInfo, mgroupSwapEnble, monitorGroupData, dataGroupCount, rowLineData, decodeType, scanMode, index, out SoketStatusInfo.IsABCDOk))
                {
                    OutputDebugInfoStr(false, "解析ABCD信号失败，解析排线数据失败!");
                    return false;
                }
                //解析插座的Latch信号状态
                SoketStatusInfo.IsLatchOk = ParseCtrlSignalData(groupSwapEnable, groupSwapInfo, mgroupSwapEnble, monitorGroupData, dataGroupCount, rowLineData, CtrlSignalType.LATSignal, index);

                //解析插座的OE信号状态
                if (isKillMode)
                {
                    //此处直接赋值为OK因为消影方式时OE信号没有使用
                    SoketStatusInfo.IsOEOk = true;
                }
                else
                {
                    // Outside kill mode, OE is read from the row-line bytes like latch and DCLK.
                    SoketStatusInfo.IsOEOk = ParseCtrlSignalData(groupSwapEnable, groupSwapInfo, mgroupSwapEnble, monitorGroupData, dataGroupCount, rowLineData, CtrlSignalType.OESignal, index);
                }

                //解析插座的DCLK信号状态
                SoketStatusInfo.IsDCLKOk = ParseCtrlSignalData(groupSwapEnable, groupSwapInfo, mgroupSwapEnble, monitorGroupData, dataGroupCount, rowLineData, CtrlSignalType.DCLKSignal, index);
                // No row-line bit is read for this flag; it is always set to OK.
                SoketStatusInfo.IsCtrlOk = true; //使ctrl信号默认OK

                //将该插座的排线状态加到箱体的排线解析结果中
                rowLineInfo.SoketRowLineStatusList.Add(SoketStatusInfo);

            }
            #endregion

            //所有解析工作都成功返回 true
            return true;

        }

        /// <summary>
        /// 获取灯板的模块信息
        /// </summary>
        /// <param name="moduleStatus">从下位机轮询得到的模块状态</param>
        /// <param name="cascadeDire">级联方式</param>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanMode">扫描方式</param>
        /// <param name="moduleRows">模块行数</param>
        /// <param name="moduleCols">模块列数</param>
        /// <param name="dataGroupCount">网口数据组数</param>
        /// <param name="rgbCode">RGB映射信息</param>
        /// <param name="isKillMode">是否为消影方式</param>
        /// <param name="abcdCode">ABCD扫描ID是否映射修改</param>
        /// <param name="rowLineData">排线数据</param>
        /// <returns>解析成功返回Ture否则返回False</returns>
        public static bool GetModuleStatusRelatedData(byte[] moduleStatus, out ModuleCascadeDiretion cascadeDire, out DecodeType decodeType, out ScanType scanMode,
                                                              out int moduleRows, out int moduleCols, out int dataGroupCount, out byte rgbCode, out bool isKillMode,
                                                              out byte[] abcdCode, out byte[] rowLineData)
        {
            //数据赋初值
            cascadeDire = ModuleCascadeDiretion.Unknown;
            // Defaults are set first so that every early return leaves defined out values.
            decodeType = DecodeType.Unknow;
            scanMode = ScanType.Unknown;
            moduleRows = 0;
            moduleCols = 0;
            dataGroupCount = 0;
            rgbCode = 0;
            isKillMode = false;

            // Both arrays are allocated before validation, so on failure the caller gets zeroed
            // arrays of the expected sizes rather than null.
            abcdCode = new byte[ModStatusDataStaticInfo.ABCDCodeBytesLength];
            rowLineData = new byte[ModStatusDataStaticInfo.RowLineBytesLength];

            //需要解析的数据无效直接返回失败
            if ((moduleStatus == null) || (moduleStatus.Length < ModStatusDataStaticInfo.ModuleStatusDataLength)
                || (moduleStatus.Length < ModStatusDataStaticInfo.RowLineIndex + ModStatusDataStaticInfo.RowLineBytesLength))
            {
                // The block must reach past the row-line bytes as well as the nominal status
                // length; otherwise the copies below could run off the end.
                return false;
            }


            //解析级联方式(根据下位机返回的数据解析出级联信息)
            int dataValue = 0;
            //解析级联方式
            object objValue = null;
            dataValue = moduleStatus[ModStatusDataStaticInfo.CascadeTypeIndex];
            // Enum.Parse accepts any numeric string even when no member has that value, so the
            // IsDefined check that follows is what rejects unknown codes. The same pattern repeats
            // for the decode type and scan mode.
            objValue = Enum.Parse(typeof(ModuleCascadeDiretion), dataValue.ToString());
            if (Enum.IsDefined(typeof(ModuleCascadeDiretion), objValue))
            {
                cascadeDire = (ModuleCascadeDiretion)objValue;
            }
            else
            {
                cascadeDire = ModuleCascadeDiretion.Unknown;
                return false;
            }

            //解析译码方式
            dataValue = moduleStatus[ModStatusDataStaticInfo.DecodeModeIndex];
            objValue = Enum.Parse(typeof(DecodeType), dataValue.ToString());
            if (Enum.IsDefined(typeof(DecodeType), objValue))
            {
                decodeType = (DecodeType)objValue;
            }
            else
            {
                decodeType = DecodeType.Unknow;
                return false;
            }

            //解析扫描方式
            dataValue = moduleStatus[ModStatusDataStaticInfo.ScanModeIndex];
            objValue = Enum.Parse(typeof(ScanType), dataValue.ToString());
            if (Enum.IsDefined(typeof(ScanType), objValue))
            {
                scanMode = (ScanType)objValue;
            }
            else
            {
                scanMode = ScanType.Unknown;
                return false;
            }

            //解析模块行数
            moduleRows = moduleStatus[ModStatusDataStaticInfo.ModuleRowsIndex];
            //解析模块列数
            moduleCols = moduleStatus[ModStatusDataStaticInfo.ModuleColsIndex];
            //解析网口数据组数
            dataGroupCount = moduleStatus[ModStatusDataStaticInfo.DataGroupCountIndex];
            //解析RGB映射信息
            rgbCode = moduleStatus[ModStatusDataStaticInfo.RGBCodeIndex];
            //解析ABCD地址是否映射
            Array.Copy(moduleStatus, ModStatusDataStaticInfo.ABCDCodeIndex, abcdCode, 0, ModStatusDataStaticInfo.ABCDCodeBytesLength);

            //解析消影方式
            dataValue = moduleStatus[ModStatusDataStaticInfo.KillModeIndex];
            // Any non-zero byte means kill mode; in that mode the caller reports OE as OK without
            // reading it.
            if (dataValue == 0)
            {
                isKillMode = false;
            }
            else
            {
                isKillMode = true;
            }

            //解析排线数据
            Array.Copy(moduleStatus, ModStatusDataStaticInfo.RowLineIndex, rowLineData, 0, ModStatusDataStaticInfo.RowLineBytesLength);

            return true;
        }


        /// <summary>
        /// 解析插座的ABCD扫描状态
        /// </summary>
        /// <param name="rowLineData">排线数据</param>
        /// <param name="decodeType">译码芯片类型</param>
        /// <param name="scanMode">扫描方式</param>
        /// <param name="soketIndex">插座索引</param>
        /// <param name="isABCDOk">ABCD扫描信号状态</param>
        /// <returns>解析成功返回Ture否则返回False</returns>
        private static bool ParseABCDCodeData(bool groupSwapEnble, byte[] groupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData, int dataGroupCount,
          byte[] rowLineData, DecodeType decodeType, ScanType scanMode, byte soketIndex, out bool isABCDOk)
        {
            // Counts how many of the four ABCD address lines read active for the socket's port,
            // then compares the count with the minimum the decoder and scan mode need. It returns
            // false only for an unsupported scan mode; otherwise the verdict goes in isABCDOk.
            isABCDOk = true;

            int lackAndPower = 0;
            byte currentPort = soketIndex;
            #region GroupSwap mportAdjust 计算当前插座的具体情况
            if (mgroupSwapEnble)
            {
                // Finds where this socket's first group was moved to. With 4 groups per socket,
                // socket 1 starts at group 4; if monitorGroupData[8] == 4, the port becomes 8 / 4
                // = 2. When several entries match, the last one wins. Monitor swap takes priority
                // over group swap.
                int beginIndex = soketIndex * dataGroupCount;
                for (int i = 0; i < monitorGroupData.Length; i++)
                {
                    if (monitorGroupData[i] == beginIndex)
                    {
                        currentPort = (byte)(i / dataGroupCount);
                    }
                }
            }
            else if (groupSwapEnble)
            {

                int beginIndex = soketIndex * dataGroupCount;
                for (int i = 0; i < groupSwapInfo.Length; i++)
                {
                    if (groupSwapInfo[i] == beginIndex)
                    {
                        // As in the monitor-swap branch and ParseCtrlSignalData, the port is the
                        // entry index divided by the group count.
                        currentPort = (byte)(i / dataGroupCount);
                    }
                }

            }


            #endregion

            // From here on the remapped port selects the bit in each ABCD byte.
            soketIndex = currentPort;
            //统计ABCD信号亮的个数
            if (soketIndex < MaxSoketCount)
            {
                for (byte index = 0; index < BytesCountOfABCDCode; index++)
                {
                    // A clear bit means that address line is active for this port, so the counter
                    // grows for each active line among the four ABCD bytes.
                    if ((((rowLineData[DataSignalBytesCount + index] >> soketIndex) & GetLowestBitData) == 0))
                    {
                        lackAndPower++;
                    }
                }
            }
            else
            {
                // A port outside the eight bit positions is counted as all four lines active, so
                // it passes every threshold below.
                lackAndPower = 4;
            }
            // A 138 decoder needs enough address lines to encode the scan count: 1 line for 2
            // scans, 2 for 3 to 4, 3 for 5 to 8, and 4 for 9 to 16. More active lines than needed
            // still pass.
            if (decodeType == DecodeType.Decode138)
            {
                switch (scanMode)
                {
                    case ScanType.Scan_static:
                        isABCDOk = true;
                        break;
                    case ScanType.Scan_2:
                        isABCDOk = ((lackAndPower >= 1) ? true : false);
                        break;
                    case ScanType.Scan_3:
                    case ScanType.Scan_4:
                        isABCDOk = ((lackAndPower >= 2) ? true : false);
                        break;
                    case ScanType.Scan_5:
                    case ScanType.Scan_6:
                    case ScanType.Scan_7:
                    case ScanType.Scan_8:
                        isABCDOk = ((lackAndPower >= 3) ? true : false);
                        break;
                    case ScanType.Scan_9:
                    case ScanType.Scan_10:
                    case ScanType.Scan_11:
                    case ScanType.Scan_12:
                    case ScanType.Scan_13:
                    case ScanType.Scan_14:
                    case ScanType.Scan_15:
                    case ScanType.Scan_16:
                        isABCDOk = ((lackAndPower >= 4) ? true : false);
                        break;
                    default://其他扫描方式时不支持
                        OutputDebugInfoStr(false, "138译码时扫描方式为:" + scanMode.ToString() + "，解析ABCD扫描数据失败!");
                        return false;
                }
            }
            else if (decodeType == DecodeType.DecodeDirect)
            {
                // Direct decoding uses one line per scan, so N-scan needs at least N active lines,
                // and only static through 4-scan are supported.
                switch (scanMode)
                {
                    case ScanType.Scan_static:
                        isABCDOk = true;
                        break;
                    case ScanType.Scan_2:
                        isABCDOk = ((lackAndPower >= 2) ? true : false);
                        break;
                    case ScanType.Scan_3:
                        isABCDOk = ((lackAndPower >= 3) ? true : false);
                        break;
                    case ScanType.Scan_4:
                        isABCDOk = ((lackAndPower >= 4) ? true : false);
                        break;
                    default://其他扫描方式时不支持
                        OutputDebugInfoStr(false, "直通译码时扫描方式为:" + scanMode.ToString() + "，解析ABCD扫描数据失败!");
                        return false;
                }
            }
            else if (decodeType == DecodeType.TwoPieces)  //传统1/2扫
            {
                // Passes only when exactly two lines are active; one line, or three or more,
                // fails.
                if (lackAndPower > 1 && lackAndPower <= 2)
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
                // Unknown decoder types are logged and treated as OK, and the method still returns
                // true.
                OutputDebugInfoStr(false, "译码方式为为:" + decodeType.ToString() + "无该译码方式的ABCD数据解析方法，所以ABCD扫描信号默认为OK!");
                isABCDOk = true;
            }

            return true;
        }

        /// <summary>
        /// 解析插座的RGB扫描状态 
        /// </summary>
        /// <param name="rowLineData1">排线数据</param>
        /// <param name="rgbIndexInf">RGB映射位置信息</param>
        /// <param name="dataGroupCount">网口数据组数</param>
        /// <param name="soketIndex">插座索引</param>
        /// <param name="groupRGBInfList">插座的RGB状态列表</param>
        /// <returns>解析成功返回Ture否则返回False</returns>
        private static bool ParseOneSoketRGBCodeData(bool groupSwapEnble, byte[] groupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData, byte[] rowLineData1, RGBIndexInfo rgbIndexInf, int dataGroupCount, byte soketIndex, VirtualModeType virModeType, out List<OneGroupRGBStatus> groupRGBInfList)
        {
            // Works on a copy because the swap rewrite below overwrites the first eight bytes. The
            // caller's array stays unswapped for the ABCD and control parsers, which remap ports
            // themselves.
            byte[] rowLineData = new byte[rowLineData1.Length];
            Array.Copy(rowLineData1, 0, rowLineData, 0, rowLineData1.Length);

            //初始化插座的RGB信号数据为空
            groupRGBInfList = new List<OneGroupRGBStatus>();

            try
            {
                //用插座计算当前组的起始组编号
                int curGroupBeginIndex = dataGroupCount * soketIndex;
                //记录当前组的起始字节号
                int curGroupBeginByteIndex = 0;

                // The 2.0 layout places each group by computed bit offset. The default layout
                // walks nibbles, two groups per byte.
                if (Is20GroupData)
                {
                    #region GroupSwap 交换字符处理 mportAdjust 交换组处理
                    if (mgroupSwapEnble)
                    {

                        // Builds a 64-character bit string with byte 7 first, so the last
                        // character is bit 0 of byte 0. After dropping the two top bits of byte 3
                        // and of byte 7, group g occupies three characters at (19 - g) * 3. New
                        // group i takes the bits of old group monitorGroupData[i].
                        string data1 = ConvertToString(rowLineData);
                        if (data1.Length != 64)
                        {
                            string null1 = "";
                            for (int i = 0; i < (64 - data1.Length); i++)
                            {
                                null1 += "0";
                            }
                            data1 = data1.Insert(0, null1);
                        }
                        string data2 = "";
                        for (int i = 7; i >= 0; i--)
                        {
                            data2 += data1.Substring(i * 8, 8);
                        }
                        // Removing at 32 before removing at 0 keeps the first offset valid. The
                        // result is 60 characters, exactly 20 groups of 3 bits.
                        data2 = data2.Remove(32, 2);
                        data2 = data2.Remove(0, 2);
                        string data3 = "11";
                        for (int i = 19; i >= 0; i--)
                        {

                            // The table needs at least 20 entries valued 0 to 19; any other value
                            // makes Substring throw, and the catch turns that into false.
                            data3 += data2.Substring((19 - monitorGroupData[i]) * 3, 3);

                        }
                        // Restores the two dropped bits of byte 3 as 1s, matching the leading "11"
                        // for byte 7, so the string is again 64 characters. Those positions then
                        // read as not OK.
                        data3 = data3.Insert(32, "11");
                        string data4 = "";
                        for (int i = 7; i >= 0; i--)
                        {
                            data4 += data3.Substring(i * 8, 8);
                        }
                        // Reverses the byte order back and overwrites only the eight data bytes of
                        // the copy.
                        Array.Copy(GetStrToArray(data4), 0, rowLineData, 0, 8);
                    }
                    else if (groupSwapEnble)
                    {
                        string data1 = ConvertToString(rowLineData);
                        if (data1.Length != 64)
                        {
                            string null1 = "";
                            for (int i = 0; i < (64 - data1.Length); i++)
                            {
                                null1 += "0";
                            }
                            data1 = data1.Insert(0, null1);
                        }
                        string data2 = "";
                        for (int i = 7; i >= 0; i--)
                        {
                            data2 += data1.Substring(i * 8, 8);
                        }
                        data2 = data2.Remove(32, 2);
                        data2 = data2.Remove(0, 2);
                        string data3 = "11";
                        for (int i = 19; i >= 0; i--)
                        {

                            data3 += data2.Substring((19 - groupSwapInfo[i]) * 3, 3);

                        }
                        data3 = data3.Insert(32, "11");
                        string data4 = "";
                        for (int i = 7; i >= 0; i--)
                        {
                            data4 += data3.Substring(i * 8, 8);
                        }
                        Array.Copy(GetStrToArray(data4), 0, rowLineData, 0, 8);
                    }

                    #endregion


                    // Groups 0 to 9 start at group * 3 bits from byte 0; groups 10 to 19 use the
                    // same formula offset by four bytes. For example, group 3 gives bit 9, so byte
                    // 1 bit 1. Group 13 gives (13 - 10) * 3 = 9, so byte 1 bit 1, then byte 5.
                    // Each loop pass advances to the next group number.
                    OneGroupRGBStatus curGroupRGBInf = null;
                    byte curGroupBeginBitIndex = 0;
                    for (int i = 0; i < dataGroupCount; i++)
                    {

                        //计算当前组的起始字节索引和起始位索引
                        if (curGroupBeginIndex < (MaxGroupCount / 2))
                        {
                            int dataTemp = curGroupBeginIndex * BitsCountOfOneGroup;
                            curGroupBeginByteIndex = (byte)(dataTemp / ByteDataBitLength);
                            curGroupBeginBitIndex = (byte)(dataTemp % ByteDataBitLength);
                            if (dataTemp > (ByteDataBitLength * (curGroupBeginByteIndex + 1)))
                            {
                                curGroupBeginByteIndex++;
                            }
                        }
                        else
                        {
                            int dataTemp = ((curGroupBeginIndex - (MaxGroupCount / 2)) * BitsCountOfOneGroup);
                            curGroupBeginByteIndex = (byte)(dataTemp / ByteDataBitLength);
                            curGroupBeginBitIndex = (byte)(dataTemp % ByteDataBitLength);
                            if (dataTemp > (ByteDataBitLength * (curGroupBeginByteIndex + 1)))
                            {
                                curGroupBeginByteIndex++;
                            }

                            // Shifts groups 10 to 19 into the upper four data bytes.
                            curGroupBeginByteIndex += (byte)(DataSignalBytesCount / 2);
                        }
                        // A start byte past the data bytes means the socket's groups run beyond
                        // the 2.0 layout, so this fails instead of reading ABCD or control bytes
                        // as colour data.
                        if (rowLineData == null || curGroupBeginByteIndex >= rowLineData.Length || curGroupBeginByteIndex >= DataSignalBytesCount)
                        {
                            OutputDebugInfoStr(false, "需要解析的RGB信号数据无效，所以解析RGB信号失败!");
                            return false;
                        }
                        curGroupRGBInf = new OneGroupRGBStatus();
                        // The 2.0 layout has no virtual-red bit, so it is always reported OK here.
                        curGroupRGBInf.IsVRedOk = true;
                        //解析RGB信号数据(传入组号，每组起始数据所在的字节，红，绿，兰的映射信息)
                        ParseRGBOneData(rowLineData, rgbIndexInf.RIndex, curGroupBeginBitIndex, curGroupBeginByteIndex, out curGroupRGBInf.IsRedOk);
                        ParseRGBOneData(rowLineData, rgbIndexInf.GIndex, curGroupBeginBitIndex, curGroupBeginByteIndex, out curGroupRGBInf.IsGreenOk);
                        ParseRGBOneData(rowLineData, rgbIndexInf.BIndex, curGroupBeginBitIndex, curGroupBeginByteIndex, out curGroupRGBInf.IsBlueOk);
                        //将解析的数据放到链表里
                        groupRGBInfList.Add(curGroupRGBInf);
                        //读取下一组，组编号加1
                        curGroupBeginIndex++;
                    }
                }
                else
                {
                    #region GroupSwap 交换字符处理 mportAdjust 交换组处理
                    // Same string permutation with 4-bit groups: no bits are dropped, and group g
                    // sits at (15 - g) * 4. The table needs at least 16 entries valued 0 to 15, or
                    // the catch returns false.
                    if (mgroupSwapEnble)
                    {
                        string data1 = ConvertToString(rowLineData);
                        if (data1.Length != 64)
                        {
                            string null1 = "";
                            for (int i = 0; i < (64 - data1.Length); i++)
                            {
                                null1 += "0";
                            }
                            data1 = data1.Insert(0, null1);
                        }
                        string data2 = "";
                        for (int i = 7; i >= 0; i--)
                        {
                            data2 += data1.Substring(i * 8, 8);
                        }
                        string data3 = "";
                        for (int i = 15; i >= 0; i--)
                        {
                            data3 += data2.Substring((15 - monitorGroupData[i]) * 4, 4);
                        }
                        string data4 = "";
                        for (int i = 7; i >= 0; i--)
                        {
                            data4 += data3.Substring(i * 8, 8);
                        }
                        Array.Copy(GetStrToArray(data4), 0, rowLineData, 0, 8);
                    }
                    else if (groupSwapEnble)
                    {
                        string data1 = ConvertToString(rowLineData);
                        if (data1.Length != 64)
                        {
                            string null1 = "";
                            for (int i = 0; i < (64 - data1.Length); i++)
                            {
                                null1 += "0";
                            }
                            data1 = data1.Insert(0, null1);
                        }
                        string data2 = "";
                        for (int i = 7; i >= 0; i--)
                        {
                            data2 += data1.Substring(i * 8, 8);
                        }
                        string data3 = "";
                        for (int i = 15; i >= 0; i--)
                        {
                            data3 += data2.Substring((15 - groupSwapInfo[i]) * 4, 4);
                        }
                        string data4 = "";
                        for (int i = 7; i >= 0; i--)
                        {
                            data4 += data3.Substring(i * 8, 8);
                        }
                        Array.Copy(GetStrToArray(data4), 0, rowLineData, 0, 8);
                    }


                    #endregion

                    bool isEven = false;
                    byte bitNum = 0;

                    // Two groups share a byte: even groups in the low nibble, odd groups in the
                    // high nibble. Socket 1 with 4 groups starts at group 4, so byte 2 low nibble;
                    // groups 4 and 5 come from byte 2 and groups 6 and 7 from byte 3.
                    isEven = (curGroupBeginIndex % 2 == 0) ? true : false;
                    //计算当前组的起始字节索引和起始位索引
                    curGroupBeginByteIndex = (byte)(curGroupBeginIndex / 2);


                    // Rejects a start group whose byte lies past the eight data bytes.
                    if (rowLineData == null || curGroupBeginByteIndex >= rowLineData.Length || curGroupBeginByteIndex >= DataSignalBytesCount)
                    {
                        OutputDebugInfoStr(false, "需要解析的RGB信号数据无效，所以解析RGB信号失败!");
                        return false;
                    }
                    //根据组的奇数偶数决定从第几位开始读
                    bitNum = 0;
                    if (!isEven)
                    {
                        bitNum += BitsCountOfOneGroup;
                    }

                    byte dataTmp = 0x00;
                    OneGroupRGBStatus curGroupRGBInf = null;
                    // Reads nibbles in order through byte 7 until dataGroupCount groups are
                    // collected; bitNum resets to 0 for every byte after the first.
                    for (int i = curGroupBeginByteIndex; i < DataSignalBytesCount; i++)
                    {
                        dataTmp = rowLineData[i];

                        for (int j = bitNum / BitsCountOfOneGroup; j < (ByteDataBitLength / BitsCountOfOneGroup); j++)
                        {
                            // The shift accumulates on dataTmp: 0 then 4 from an even start, or a
                            // single 4 from an odd start, so the low nibble always holds the
                            // current group.
                            dataTmp >>= bitNum;
                            curGroupRGBInf = new OneGroupRGBStatus();
                            // Each colour bit is read at its mapped offset within the nibble; 1
                            // means the signal failed.
                            curGroupRGBInf.IsRedOk = ((dataTmp >> rgbIndexInf.RIndex) & GetLowestBitData) == 1 ? false : true;
                            curGroupRGBInf.IsGreenOk = ((dataTmp >> rgbIndexInf.GIndex) & GetLowestBitData) == 1 ? false : true;
                            curGroupRGBInf.IsBlueOk = ((dataTmp >> rgbIndexInf.BIndex) & GetLowestBitData) == 1 ? false : true;
                            // Virtual red is read only for virtual modes other than RGB16, Unknown
                            // and Disable; those three report it OK.
                            switch (virModeType)
                            {
                                case VirtualModeType.RGB16:
                                case VirtualModeType.Unknown:
                                case VirtualModeType.Disable:
                                    //默认为OK
                                    curGroupRGBInf.IsVRedOk = true;
                                    break;
                                default:
                                    curGroupRGBInf.IsVRedOk = ((dataTmp >> rgbIndexInf.VRIndex) & GetLowestBitData) == 1 ? false : true;
                                    break;
                            }

                            groupRGBInfList.Add(curGroupRGBInf);
                            // The count is checked after adding, so a group count of 0 still
                            // returns one entry.
                            if (groupRGBInfList.Count >= dataGroupCount)
                            {
                                return true;
                            }
                            bitNum += BitsCountOfOneGroup;

                        }
                        if (groupRGBInfList.Count >= dataGroupCount)
                        {
                            return true;
                        }
                        bitNum = 0;

                    }
                    // Reached when the data bytes run out before dataGroupCount groups are
                    // collected.
                    return false;
                }
            }
            catch
            {
                // Any exception, such as an out-of-range swap entry or an index error, becomes a
                // plain false with no log entry.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the characters of text in reverse order; text must not be null.
        /// </summary>
        public static string StrReverse(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = (text.Length - 1); i >= 0; i--)
            {
                sb.Append(text[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the first eight bytes as 64 '0'/'1' characters, most significant bit first within
        /// each byte and byte 0 first. The input needs at least eight bytes.
        /// </summary>
        private static string ConvertToString(byte[] bytedata)
        {
            string msg = "";
            for (int i = 0; i < 8; i++)
            {
                string temp = "";
                for (int j = 7; j >= 0; j--)
                {
                    temp += ((byte)((bytedata[i] >> j) & 0x01)).ToString();

                }
                msg += temp;
            }
            return msg;
        }

        /// <summary>
        /// Parses each full group of eight characters as a base-2 byte; leftover characters beyond
        /// a multiple of eight are ignored.
        /// </summary>
        private static byte[] GetStrToArray(string msg)
        {
            byte[] pubuTable = new byte[msg.Length / 8];
            for (int i = 0; i < msg.Length / 8; i++)
            {
                string temp = msg.Substring(i * 8, 8);
                pubuTable[i] = Convert.ToByte(temp, 2);
            }
            return pubuTable;
        }


        /// <summary>
        /// 解析RGB中某一个颜色的状态
        /// </summary>
        /// <param name="rowLineData">排线数据</param>
        /// <param name="SignalIndex">信号所在的编号</param>
        /// <param name="curGroupBeginBitIndex">当前组起始位在该字节中的编号</param>
        /// <param name="curGroupBeginByteIndex">当前组起始字节的编号</param>
        /// <param name="isOk">该色度是否OK:TRUE FALSE</param>
        /// <returns>解析成功返回true失败返回false</returns>
        private static bool ParseRGBOneData(byte[] rowLineData, int SignalIndex, int curGroupBeginBitIndex, int curGroupBeginByteIndex, out bool isOk)
        {
            // The bit offset is the group's start bit plus the colour's offset. If that reaches 8
            // or more, it wraps into the next byte; for example, start bit 6 with offset 3 reads
            // bit 1 of the following byte. A clear bit gives OK.
            byte dataOfByte = 0; //一个字节中低八位的信号数据
            int bitIndex = 0; //信号所在的位的编号
            if ((curGroupBeginBitIndex + SignalIndex) < ByteDataBitLength)
            {
                //取得低八位中该色度所在的位的索引
                bitIndex = curGroupBeginBitIndex + SignalIndex;
                //取得当前字节
                dataOfByte = rowLineData[curGroupBeginByteIndex];
            }
            else
            {
                // A spill past the end of the array gives isOk false and returns false.
                if ((curGroupBeginByteIndex + 1) >= rowLineData.Length)
                {
                    isOk = false;
                    return false;
                }
                //取得高字节中该色度所在的位的编号
                bitIndex = curGroupBeginBitIndex + SignalIndex - ByteDataBitLength;
                //取得下一个字节
                dataOfByte = rowLineData[curGroupBeginByteIndex + 1];



            }
            //取得当前数据二进制位
            isOk = ((dataOfByte >> bitIndex) & GetLowestBitData) == 1 ? false : true;

            return true;
        }


        /// <summary>
        /// 根据RGB的映射代码获取RGB的映射结构信息
        /// </summary>
        /// <param name="rgbCode">RGB的映射代码</param>
        /// <param name="rgbIndexInfo">RGB映射结构信息</param>
        /// <returns>解析成功返回True否则返回False</returns>
        private static bool GetRGBIndexInfo(byte rgbCode, out RGBIndexInfo rgbIndexInfo)
        {
            // Reads one 2-bit field per group bit, from the low end of the code: 4 fields in the
            // default layout, 3 in 2.0. For example, 198 splits into 10, 01, 00, 11, giving B at
            // 0, G at 1, R at 2 and virtual red at 3. The code treats -1 as an unassigned index.
            rgbIndexInfo = new RGBIndexInfo();
            //左移动的位数
            byte leftMoveNums = 0;
            //低二位数据
            byte twoLowBitData = 0x00;


            //每组每位读取映射码
            for (byte index = 0; index < BitsCountOfOneGroup; index++)
            {
                //读取相应位的数据
                twoLowBitData = (byte)((rgbCode >> leftMoveNums) & GetLowestTwoBitData);
                //将相应位的索引赋值到结构中(第二个判断表示该数据未被占用)
                if ((twoLowBitData == (int)RGBCodeStaticInfo.RCodeStaticValue) && (rgbIndexInfo.RIndex == -1))
                {
                    rgbIndexInfo.RIndex = index;
                }
                else if ((twoLowBitData == (int)RGBCodeStaticInfo.GCodeStaticValue) && (rgbIndexInfo.GIndex == -1))
                {
                    rgbIndexInfo.GIndex = index;
                }
                else if ((twoLowBitData == (int)RGBCodeStaticInfo.BCodeStaticValue) && (rgbIndexInfo.BIndex == -1))
                {
                    rgbIndexInfo.BIndex = index;
                }
                else if ((twoLowBitData == (int)RGBCodeStaticInfo.VRCodeStaticValue) && (rgbIndexInfo.VRIndex == -1))
                {
                    rgbIndexInfo.VRIndex = index;
                }
                else //否则为出错
                {
                    // Only reached when a value repeats, since every 2-bit value has a branch; for
                    // example, code 0 assigns R twice and fails on the second field.
                    OutputDebugInfoStr(false, "RGB映射位置的数据:" + twoLowBitData.ToString() + "已存在，所以获取RGB映射位置失败！");
                    return false;
                }
                leftMoveNums += 2;
            }
            // Red, green and blue must each get a position. In the 2.0 layout only three fields
            // are read, so the top two bits of the code are ignored.
            if ((rgbIndexInfo.BIndex == -1) || (rgbIndexInfo.GIndex == -1) || (rgbIndexInfo.RIndex == -1))
            {
                OutputDebugInfoStr(false, "RGB信号映射信息中存在未找到映射位置的信号，所以获取RGB映射位置失败！");
                return false;
            }

            //此处增加对2.0类型时使用3位的判断
            if (Is20GroupData == false)
            {
                // Only the default layout requires virtual red, because only its 4-bit groups
                // carry that bit.
                if (rgbIndexInfo.VRIndex == -1)
                {
                    OutputDebugInfoStr(false, "虚拟红信号映射信息中存在未找到映射位置的信号，所以获取RGB映射位置失败！");
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 解析插座的Ctrl信号状态
        /// </summary>
        /// <param name="rowLineData">排线数据</param>
        /// <param name="signalType">信号类型:Latch,OE,DCLK</param>
        /// <param name="soketIndex">插座的索引(即色度卡插座编号)</param>
        /// <returns>解析成功返回Ture失败返回False</returns>
        private static bool ParseCtrlSignalData(bool groupSwapEnble, byte[] groupSwapInfo, bool mgroupSwapEnble, byte[] monitorGroupData, int dataGroupCount, byte[] rowLineData, CtrlSignalType signalType, byte soketIndex)
        {
            // Remaps the port with the same first-group search as ParseABCDCodeData, then tests
            // one bit of the byte for the requested control signal. Bit clear returns OK (true)
            // and bit set returns false.
            byte currentPort = soketIndex;
            #region GroupSwap mportAdjust 计算当前插座的具体情况
            if (mgroupSwapEnble)
            {
                int beginIndex = soketIndex * dataGroupCount;

                for (int i = 0; i < monitorGroupData.Length; i++)
                {
                    if (monitorGroupData[i] == beginIndex)
                    {
                        currentPort = (byte)(i / dataGroupCount);
                    }
                }
            }
            else if (groupSwapEnble)
            {

                int beginIndex = soketIndex * dataGroupCount;


                for (int i = 0; i < groupSwapInfo.Length; i++)
                {
                    if (groupSwapInfo[i] == beginIndex)
                    {
                        currentPort = (byte)(i / dataGroupCount);
                    }
                }

            }


            #endregion

            // The 2.0 shortcut checks the socket index before remapping, so sockets 8 and up
            // report OK whatever their remapped port.
            if (Is20GroupData && soketIndex >= MaxSoketCount)
            {
                return true; //默认为OK
            }

            //判断插座的该控制信号是否亮
            if (((rowLineData[DataSignalBytesCount + (int)signalType] >> currentPort) & GetLowestBitData) == 0)
            {
                // The byte is promoted to int before shifting, so a remapped port of 8 or more
                // reads a 0 bit and also reports OK.
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 打印调式信息
        /// </summary>
        /// <param name="isSeriousError">是否为错误信息</param>
        /// <param name="info">打印的信息</param>
        private static void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            // Prefixes each message with the application domain name and class name, so trace
            // output from several components can be told apart. Every call shown passes false and
            // uses the normal markers.
            if (isSeriousError)
                System.Diagnostics.Trace.WriteLine(AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr + info + SeriousErrorInfEnd);
            else
                System.Diagnostics.Trace.WriteLine(AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + NormalInfoBeginStr + info + NormalInfoEnd);
        }
    }
}
