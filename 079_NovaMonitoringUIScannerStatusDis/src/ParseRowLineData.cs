/*
 * Decodes receiving-card status bytes into per-socket ribbon-cable signal health (RGB data lines,
 * ABCD address lines, latch, OE and clock), and decodes two general-switch bits, treating a 0 bit
 * as active, closed or OK throughout. The byte-array ParseScanBoardRowLineData pulls the module
 * fields out with GetModuleStatusRelatedData, forces the RGB code to 0xE4 and hands off to the
 * typed overload. That overload validates the fields, derives the socket count from the cascade
 * direction and resolves the RGB bit order once with GetRGBIndexInfo. It then fills one
 * SoketRowLineInfo per socket through ParseOneSoketRGBCodeData, ParseABCDCodeData and
 * ParseCtrlSignalData. The bit layout depends on static state shared by every call:
 * UpdateIs20GroupData switches between 16 groups of 4 bits and 20 groups of 3 bits, so it must run
 * before parsing. The result classes offer CopyTo and Clone for deep copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using SyveTra.GigabitSystem.Common;

namespace Nova.Monitoring.UI.ScannerStatusDisplay
{
    //解析通用开关状态的类
    public class ParseGeneralSwitch
    {
        //通用开关的路数
        //由通信协议得知，通用开关的路数为2
        static byte GeneralSwitchCount = 2;

        //通用开关状态的位数;(int即8),max是指接受卡通用开关状态的最大数;
        static byte MaxGeneralSwitchBitCnt = 8;

        //获取数据的最低位
        static byte GetLowestBitData = 1;

        /// <summary>
        /// 解析接收卡通用开关的状态
        /// </summary>
        /// <param name="generalStatus">接收卡状态中的通用开关状态</param>
        /// <param name="isConnectMC">主控在线状态标志</param>
        /// <param name="isGeneralSwitchClose">解析成功后输出的通用开关状态信息</param>
        /// <returns>操作是否成功</returns>
        public static bool ParseMCGeneralSwitchStatus(byte generalStatus, bool isConnectMC, out List<bool> isGeneralSwitchClose)
        {
            // The list is created before the connection check, so the out value is never null;
            // with the master controller offline the method still returns true, and an empty list
            // is the only sign that nothing was parsed.
            isGeneralSwitchClose = new List<bool>();

            if (!isConnectMC)   //如果没有渃接到有效的主控
            {
                return true;
            }

            // Math.Min caps the switch count at the bit width of a byte; with the current values 2
            // and 8 only bits 0 and 1 are examined.
            int tempGenSwitchCount = Math.Min(GeneralSwitchCount, MaxGeneralSwitchBitCnt);

            for (int i = 0; i < tempGenSwitchCount; i++)
            {
                // Bit i of generalStatus becomes list entry i. Example: generalStatus 0x02 (binary
                // 10) has bit 0 = 0, so entry 0 is true (closed), and bit 1 = 1, so entry 1 is
                // false (open); bits above the switch count are ignored.
                if ((generalStatus >> i & GetLowestBitData) == 0)
                {
                    //该通用开关闭合(低有效，即为0时表示闭合)
                    isGeneralSwitchClose.Add(true);
                }
                else
                {
                    //该通用开关断开
                    isGeneralSwitchClose.Add(false);
                }
            }
            // Every path returns true, so the return value never signals a failure here.
            return true;
        }
    }

    /// <summary>
    /// 用于存储同一个灯板上所有排线信息的类
    /// </summary>
    public class ScanBoardRowLineStatus
    {
        /// <summary>
        /// One entry per socket, with the list index equal to the socket index used during parsing;
        /// null on a fresh instance and after CopyTo from an instance whose list is null.
        /// </summary>
        public List<SoketRowLineInfo> SoketRowLineStatusList = null;

        /// <summary>
        /// 复制所有的对象成员
        /// </summary>
        /// <returns>是否复制成功</returns>
        public Boolean CopyTo(Object obj)
        {
            // Anything that is not a ScanBoardRowLineStatus, including null (the is test is false
            // for null), is rejected and left unmodified.
            if (!(obj is ScanBoardRowLineStatus))
            {
                return false;
            }

            ScanBoardRowLineStatus otherScanBoardRowLineStatus = (ScanBoardRowLineStatus)obj;

            if (SoketRowLineStatusList == null)
            {
                otherScanBoardRowLineStatus.SoketRowLineStatusList = null;
            }
            else
            {
                // A new list is built and each element cloned, so later changes to either object's
                // sockets or their RGB groups do not show up in the other; the source list must
                // not contain null entries, because Clone is called on each one.
                otherScanBoardRowLineStatus.SoketRowLineStatusList = new List<SoketRowLineInfo>();

                for (int i = 0; i < SoketRowLineStatusList.Count; i++)
                {
                    otherScanBoardRowLineStatus.SoketRowLineStatusList.Add((SoketRowLineInfo)SoketRowLineStatusList[i].Clone());
                }
            }

            return true;
        }

        /// <summary>
        /// 复制所有的对象成员
        /// </summary>
        /// <returns>是否复制成功</returns>
        public Object Clone()
        {
            ScanBoardRowLineStatus tempSpcScanBoardRowLineStatus = new ScanBoardRowLineStatus();

            // Clone hands a fresh instance of the same type to CopyTo, which always passes
            // CopyTo's type check, so the null branch below is not reached through this path.
            Boolean isCopySucceed = CopyTo(tempSpcScanBoardRowLineStatus);

            if (!isCopySucceed)
            {
                return null;
            }

            return tempSpcScanBoardRowLineStatus;
        }
    }

    //保存有关灯板上某个插座的排线信息
    public class SoketRowLineInfo
    {
        /// <summary>
        /// These flags follow the parser's active-low rule: ParseRowLineData sets each one to true
        /// when the sampled bit is 0, and IsOEOk is forced to true in kill mode.
        /// </summary>
        public bool IsOEOk = false;    //使能信号
        public bool IsLatchOk = false;     //锁存信号
        public bool IsDCLKOk = false;  //数据时钟
        /// <summary>
        /// ParseRowLineData sets this to true for every socket it finishes, whatever the latch, OE
        /// and clock results are.
        /// </summary>
        public bool IsCtrlOk = false;  //表示灯板上插座对应的控制信号是否Ok

        /// <summary>
        /// Filled by ParseABCDCodeData, which compares the number of active address lines with what
        /// the scan mode requires.
        /// </summary>
        public bool IsABCDOk = false;      //ABCD信号是否ok

        /// <summary>
        /// One entry per data group driven from this socket, in group order.
        /// </summary>
        public List<OneGroupRGBStatus> RGBStatusList = null;

        /// <summary>
        /// 复制所有的对象成员
        /// </summary>
        /// <returns>是否复制成功</returns>
        public Boolean CopyTo(Object obj)
        {
            if (!(obj is SoketRowLineInfo))
            {
                return false;
            }

            SoketRowLineInfo otherSoketRowLineInfo = (SoketRowLineInfo)obj;

            // The five flags are bools and are copied directly; the RGB list below needs its own
            // deep copy because it holds reference objects.
            otherSoketRowLineInfo.IsOEOk = this.IsOEOk;
            otherSoketRowLineInfo.IsLatchOk = this.IsLatchOk;
            otherSoketRowLineInfo.IsDCLKOk = this.IsDCLKOk;
            otherSoketRowLineInfo.IsCtrlOk = this.IsCtrlOk;
            otherSoketRowLineInfo.IsABCDOk = this.IsABCDOk;

            if (RGBStatusList == null)
            {
                otherSoketRowLineInfo.RGBStatusList = null;
            }
            else
            {
                // Same deep-copy rule as ScanBoardRowLineStatus.CopyTo: a new list of cloned
                // elements, so the copy shares no group objects with the source.
                otherSoketRowLineInfo.RGBStatusList = new List<OneGroupRGBStatus>();

                for (int i = 0; i < RGBStatusList.Count; i++)
                {
                    otherSoketRowLineInfo.RGBStatusList.Add((OneGroupRGBStatus)RGBStatusList[i].Clone());
                }
            }

            return true;
        }

        /// <summary>
        /// 复制所有的对象成员
        /// </summary>
        /// <returns>是否复制成功</returns>
        public Object Clone()
        {
            SoketRowLineInfo tempSpcSoketRowLineInfo = new SoketRowLineInfo();

            Boolean isCopySucceed = CopyTo(tempSpcSoketRowLineInfo);

            if (!isCopySucceed)
            {
                return null;
            }

            return tempSpcSoketRowLineInfo;
        }
    }

    //单组排线RGB状态信息
    public class OneGroupRGBStatus
    {
        public bool IsRedOk = false;           //红色信号是否Ok
        public bool IsGreenOk = false;     //绿色信号是否ok
        public bool IsBlueOk = false;           //蓝色信号是否Ok
        /// <summary>
        /// In the 20-group layout this flag is always true, because that layout has no virtual red
        /// bit; in the 16-group layout it is read only when the virtual mode is neither Disable nor
        /// Unknown.
        /// </summary>
        public bool IsVRedOk = false; //虚拟红信号是否Ok

        /// <summary>
        /// 复制所有的对象成员
        /// </summary>
        /// <returns>是否复制成功</returns>
        public Boolean CopyTo(Object obj)
        {
            if (!(obj is OneGroupRGBStatus))
            {
                return false;
            }

            OneGroupRGBStatus otherRGBStatusInfo = (OneGroupRGBStatus)obj;

            // All four fields are bools, so this field-by-field assignment is a complete copy.
            otherRGBStatusInfo.IsRedOk = this.IsRedOk;
            otherRGBStatusInfo.IsGreenOk = this.IsGreenOk;
            otherRGBStatusInfo.IsBlueOk = this.IsBlueOk;
            otherRGBStatusInfo.IsVRedOk = this.IsVRedOk;

            return true;
        }

        /// <summary>
        /// 复制所有的对象成员
        /// </summary>
        /// <returns>是否复制成功</returns>
        public Object Clone()
        {
            OneGroupRGBStatus tempSpcRGBStatusInfo = new OneGroupRGBStatus();

            Boolean isCopySucceed = CopyTo(tempSpcRGBStatusInfo);

            if (!isCopySucceed)
            {
                return null;
            }

            return tempSpcRGBStatusInfo;
        }
    }

    //解析排线状态数据的类
    public class ParseRowLineData
    {
        //模块支持的插座数max数
        static byte MaxSoketCount = 8;

        //接收卡排线数据数据信号的字节数
        static byte DataSignalBytesCount = 8;

        //接收卡排线数据中组数的最大值(也即接收卡最大的带载能力)
        static byte MaxGroupCount = 16;

        //接收卡状态数据中ABCD译码数据的长度;
        static byte ABCDCodeBytesLength = 8;

        //一组RGB数据位数
        static byte BitsCountOfOneGroup = 4;

        //用于19138和直通的4位表示方式时，ABCD数据字节字节数(也即最大扫描支持到16扫的，即每 个ABCD信号16行，每行一个字节)
        static byte BytesCountOfABCDCode = 4;

        //获取数据的最低位
        static byte GetLowestBitData = 1;

        //获取数据的最低两位
        static byte GetLowestTwoBitData = 3;

        //1字节的位数(也即8)
        static byte ByteDataBitLength = 8;

        /// <summary>
        /// These fragments frame each debug message as application name, "--", class name, a begin
        /// marker, the message and an end marker; OutputDebugInfoStr picks the serious-error pair
        /// when isSeriousError is true.
        /// </summary>
        static string NormalInfoBeginStr = ": >>>>";
        static string SeriousErrorBeginStr = ":@@@@@@@@";
        static string NormalClassNameSeperate = "--";
        static string NormalInfoEnd = "=====";
        static string SeriousErrorInfEnd = "XXXXXX";


        static string CLASS_NAME = "ParseRowLineData";
        
         //由于20扫以前(包含16扫)和20扫以后的接收卡排线信号(ABCD除外)和虚拟译码的表示方式不同	，所以在此作特殊化处理，即判别一下是否是20扫的方式，	如果是20扫以后的则需要做相应处理
        static bool Is20GroupData = true;

        //更新是否为20组数据
        public static void UpdateIs20GroupData(bool is20GroupData)
        {
            // The mode flag, bits per group and maximum group count are process-wide statics
            // changed together here; every later parse by any caller uses them, so call this
            // before parsing whenever the card type changes.
            Is20GroupData = is20GroupData;

            if (is20GroupData)
            {
                // 20-group layout: 3 bits per group (R, G, B, no virtual red) and up to 20 groups;
                // with 3, GetRGBIndexInfo reads only three 2-bit fields of the RGB code and leaves
                // the virtual-red index unassigned.
                BitsCountOfOneGroup = 3;
                MaxGroupCount = 20;
            }
            else
            {
                // 16-group layout: 4 bits per group (R, G, B, virtual red), which packs two groups
                // into each data byte.
                BitsCountOfOneGroup = 4;
                MaxGroupCount = 16;
            }
        }

        //获取是否为20组数据
        public static bool GetIs20GroupData()
        {
            return Is20GroupData;
        }

        /// <summary>
        /// 解析排线的状态
        /// </summary>
        /// <param name="moduleStatus">模块状态数据</param>
        /// <param name="isConnectMC">主控在线状态标志</param>
        /// <param name="rowLineInfo">解析成功后输出的排线状态信息</param>
        /// <returns>操作是否成功</returns>
        public static bool ParseScanBoardRowLineData(byte[] moduleStatus,bool isConnectMC, VirtualModeType virModeType, out ScanBoardRowLineStatus rowLineInfo)
        {
            // rowLineInfo stays null only when extracting the module status fields fails; the
            // typed overload always assigns a new object, even when it returns false.
            rowLineInfo = null; //最后若解析失败则返回该错误状态

            if (!isConnectMC)   //如果没有渃接到有效的主控
            {
                // Offline controller: true with an empty but non-null socket list.
                rowLineInfo = new ScanBoardRowLineStatus();
                rowLineInfo.SoketRowLineStatusList = new List<SoketRowLineInfo>();

                return true;
            }

            ModuleCascadeDiretion cascadeDire;                       //模块级联方式
            DecodeType decodeType;                                          //译码方式
            ScanType scanMode;                                                   //扫描方式

            int moduleRows;                                                        //箱体每列模块行数
            int moduleCols;                                                        //箱体每行模块列数
            int dataGroupCount;                                               //接收卡要求输出数据组数
            byte rgbCode;                                                           //RGB映射方式代码
            bool isKillMode;                                                       //消隐模式

            byte[] abcdCode;                                                    //ABCD码
            byte[] rowLineData;                                           //存放FPGA所发送的接收卡排线信号数据

            // Offsets and lengths come from ModStatusDataStaticInfo; a null or short buffer, or a
            // byte that matches no enum member, ends the parse here.
            bool isSucceed = GetModuleStatusRelatedData(moduleStatus, out cascadeDire, out decodeType, out scanMode, out moduleRows, out moduleCols, out dataGroupCount, out rgbCode, out isKillMode, out abcdCode, out rowLineData);

            if (!isSucceed)
            {
                OutputDebugInfoStr(false, "解析模块状态的相关类型数据失败!");
                return false;
            }

            //RGB映射方式固定使用0xE4
            rgbCode = 0xE4;
            // The rgbCode read from the status bytes is overwritten just above, so the RGB bit
            // order always comes from 0xE4: R at group bit 0, G at 1, B at 2 and virtual red at 3
            // (the last only in the 16-group layout).
            isSucceed = ParseScanBoardRowLineData(cascadeDire, virModeType, decodeType, scanMode, moduleRows, moduleCols,
                dataGroupCount, rgbCode, isKillMode, abcdCode, rowLineData, out rowLineInfo);

            if (!isSucceed)
            {
                OutputDebugInfoStr(false, "解析排线数据失败!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析排线的状态
        /// </summary>
        /// <param name="cascadeDire">灯板级联方式</param>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanMode">扫描方式</param>
        /// <param name="moduleRows">模块行数</param>
        /// <param name="moduleCols">模块列数</param>
        /// <param name="dataGroupCount">组数</param>
        /// <param name="rgbCode">RGB映射方式代码</param>
        /// <param name="isKillMode">消隐模式</param>
        /// <param name="abcdCode">ABCD码</param>
        /// <param name="rowLineData">FPGA数据</param>
        /// <param name="rowLineInfo">解析成功后输出的排线状态信息</param>
        /// <returns>操作是否成功</returns>
        public static bool ParseScanBoardRowLineData(ModuleCascadeDiretion cascadeDire,VirtualModeType virModeType,
            DecodeType decodeType, ScanType scanMode, 
            int moduleRows, int moduleCols, int dataGroupCount,
            byte rgbCode, bool isKillMode, byte[] abcdCode, byte[] rowLineData, out ScanBoardRowLineStatus rowLineInfo)
        {
            // Created before any check, so a false return still hands back an object; its socket
            // list is null if a check before the loop fails and may hold some sockets if a socket
            // fails midway, so callers must test the return value.
            rowLineInfo = new ScanBoardRowLineStatus();

            if (cascadeDire == ModuleCascadeDiretion.Unknown)
            {
                OutputDebugInfoStr(false, "灯板级联方式未知，解析排线数据失败!");
                return false;
            }

            if (decodeType == DecodeType.Unknow)
            {
                OutputDebugInfoStr(false, "灯板译码方式未知，解析排线数据失败!");
                return false;
            }

            if (scanMode == ScanType.Unknown)
            {
                OutputDebugInfoStr(false, "灯板扫描方式未知，解析排线数据失败!");
                return false;
            }

            // In the byte-array path rows and columns come from single bytes and can only fail
            // here by being 0; direct callers of this overload may also pass negative values.
            if (moduleCols <= 0 || moduleRows <= 0)
            {
                OutputDebugInfoStr(false, "箱体帯载的模块行列数小于等于0，解析排线数据失败!");
                return false;
            }

            // MaxGroupCount is 16 or 20, depending on the last UpdateIs20GroupData call.
            if (dataGroupCount > MaxGroupCount)
            {
                OutputDebugInfoStr(false, "灯板数据组数大于16，解析排线数据失败!");
                return false;
            }

            // ABCDCodeBytesLength here is this class's own constant of 8; ParseABCDCodeData takes
            // its bits from rowLineData.
            if (abcdCode == null || abcdCode.Length != ABCDCodeBytesLength)
            {
                OutputDebugInfoStr(false, "ABCDCode数据长度出错，解析排线数据失败!");
                return false;
            }

            // The parsers below read bytes 0 to 7 of rowLineData for RGB data and bytes from index
            // 8 on for ABCD and control signals.
            if (rowLineData == null || rowLineData.Length < ModStatusDataStaticInfo.RowLineBytesLength)
            {
                OutputDebugInfoStr(false, "排线数据长度出错，解析排线数据失败!");
                return false;
            }

            //获取插座个数，以该插座个数构造插座对象列表
            int soketCount = 0;

            //获取插座数
            switch (cascadeDire)
            {
                // Horizontal cascade uses one socket per module column and vertical cascade one
                // per module row; a direction not listed leaves soketCount at 0, so the loop adds
                // no sockets and the method returns true with an empty list.
                case ModuleCascadeDiretion.LeftRight:
                case ModuleCascadeDiretion.RightLeft:
                    soketCount = moduleCols;
                    break;
                case ModuleCascadeDiretion.UpDown:
                case ModuleCascadeDiretion.DownUp:
                    soketCount = moduleRows;
                    break;
                case ModuleCascadeDiretion.Unknown:
                    OutputDebugInfoStr(false, "灯板级联方式未知，解析排线数据失败!");
                    return false;
                default:
                    break;
            }

            // Each socket drives dataGroupCount consecutive groups, so all of them must fit in
            // MaxGroupCount. Example: in the 16-group layout 4 sockets × 4 groups = 16 passes and
            // 5 × 4 = 20 fails; in the 20-group layout 5 × 4 passes.
            if (soketCount * dataGroupCount > MaxGroupCount)
            {
                OutputDebugInfoStr(false, "实际连接的插座个数为:" + soketCount.ToString() + "不否和要求，解析排线数据失败!");
                return false;
            }

            //接收卡20扫以前(16扫)只接一个箱体时会插满8个插座，而20扫以后接收卡不会插满8个插座
            if (!Is20GroupData)
            {
                // In the 16-group layout the control and ABCD bytes carry one bit per socket, so
                // at most 8 sockets can be decoded; the 20-group layout skips this limit, and
                // sockets 8 and up are handled separately in ParseABCDCodeData and
                // ParseCtrlSignalData.
                if (soketCount > MaxSoketCount)
                {
                    OutputDebugInfoStr(false, "实际连接的插座个数为:" + soketCount.ToString() + "不否和要求，解析排线数据失败!");
                    return false;
                }
            }      

            RGBIndexInfo rgbIndexInf = null;
            // The mapping is resolved once and shared by every socket in the loop.
            bool isSucceed = GetRGBIndexInfo(rgbCode, out rgbIndexInf);

            if (!isSucceed)
            {
                OutputDebugInfoStr(false, "获取rgb的对应关系失败，解析排线数据失败!");
                return false;
            }

            rowLineInfo.SoketRowLineStatusList = new List<SoketRowLineInfo>();
            SoketRowLineInfo tempSoketRowInfo = null;

            // Socket index i is the list position, the bit position inside the ABCD and control
            // bytes, and the source of the first group index (i × dataGroupCount) for RGB parsing.
            for (byte i = 0; i < soketCount; i++)
            {
                tempSoketRowInfo = new SoketRowLineInfo();

                // RGB status is written straight into the socket's out field; any RGB or ABCD
                // failure aborts the whole board, not just this socket.
                isSucceed = ParseOneSoketRGBCodeData(rowLineData, rgbIndexInf, dataGroupCount, i,virModeType, out tempSoketRowInfo.RGBStatusList);

                if (!isSucceed)
                {
                    OutputDebugInfoStr(false, "解析RGB信号失败，解析排线数据失败!");
                    return false;
                }

                isSucceed = ParseABCDCodeData(rowLineData, decodeType, scanMode, i, out tempSoketRowInfo.IsABCDOk);

                if (!isSucceed)
                {
                    OutputDebugInfoStr(false, "解析ABCD信号失败，解析排线数据失败!");
                    return false;
                }

                //解析锁存信号
                tempSoketRowInfo.IsLatchOk = ParseCtrlSignalData(rowLineData, CtrlSignalType.LATSignal, i);

                //消隐模式下使能信号默认为OK
                if (!isKillMode)
                {
                    tempSoketRowInfo.IsOEOk = ParseCtrlSignalData(rowLineData, CtrlSignalType.OESignal, i);
                }
                else
                {
                    tempSoketRowInfo.IsOEOk = true;
                }
                // Clock, latch and OE share one layout: one byte per signal type, one bit per
                // socket.
                tempSoketRowInfo.IsDCLKOk = ParseCtrlSignalData(rowLineData, CtrlSignalType.DCLKSignal, i);

                //灯板上插座的控制信号与对应插座解析正确，则认为对应控制信号(锁存和使能)OK。
                tempSoketRowInfo.IsCtrlOk = true;

                // A socket is added only after all its signals are parsed, so the list stays in
                // socket-index order.
                rowLineInfo.SoketRowLineStatusList.Add(tempSoketRowInfo);
            }

            return true;
        }

        //获取模块的状态数据中每个项目对应的数据
        public static bool GetModuleStatusRelatedData(byte[] moduleStatus,
            out ModuleCascadeDiretion cascadeDire, out DecodeType decodeType,
            out ScanType scanMode, out int moduleRows, out int moduleCols, out int dataGroupCount,
            out byte rgbCode, out bool isKillMode, out byte[] abcdCode, out byte[] rowLineData)
        {
            // Every out parameter gets a default first so it is assigned on each return path; on a
            // false return, fields read before the failing one keep their parsed values, and both
            // arrays are still unfilled because the copies come after every check that can fail.
            cascadeDire = ModuleCascadeDiretion.Unknown;
            decodeType = DecodeType.Unknow;
            scanMode = ScanType.Unknown;
            moduleRows = 0;
            moduleCols = 0;
            dataGroupCount = 0;
            rgbCode = 0;
            isKillMode = false;
            abcdCode = new byte[ModStatusDataStaticInfo.ABCDCodeBytesLength];
            rowLineData = new byte[ModStatusDataStaticInfo.RowLineBytesLength];

            // The whole record must be present; a null or shorter buffer returns false with only
            // the defaults set.
            if (moduleStatus != null
                 && moduleStatus.Length >= ModStatusDataStaticInfo.ModuleStatusDataLength)
            {
                //获取模块级联方式
                int synValue = 0;
                Object tempEnumVale = null;
                synValue = moduleStatus[ModStatusDataStaticInfo.CascadeTypeIndex];
                // Enum.Parse on a numeric string returns a value even when no member has that
                // number, so the IsDefined test is what rejects unknown bytes; the same pattern
                // repeats for the decode type and the scan mode.
                tempEnumVale = Enum.Parse(typeof(ModuleCascadeDiretion), synValue.ToString());
                if (Enum.IsDefined(typeof(ModuleCascadeDiretion), tempEnumVale))   //是否已定义
                {
                    cascadeDire = (ModuleCascadeDiretion)tempEnumVale;
                }
                else
                {
                    cascadeDire = ModuleCascadeDiretion.Unknown;
                    return false;
                }

                //获取译码方式
                tempEnumVale = null;
                synValue = moduleStatus[ModStatusDataStaticInfo.DecodeModeIndex];
                tempEnumVale = Enum.Parse(typeof(DecodeType), synValue.ToString());
                if (Enum.IsDefined(typeof(DecodeType), tempEnumVale))   //是否已定义
                {
                    decodeType = (DecodeType)tempEnumVale;
                }
                else
                {
                    decodeType = DecodeType.Unknow;
                    return false;
                }

                //获取扫面方式
                tempEnumVale = null;
                synValue = moduleStatus[ModStatusDataStaticInfo.ScanModeIndex];
                tempEnumVale = Enum.Parse(typeof(ScanType), synValue.ToString());
                if (Enum.IsDefined(typeof(ScanType), tempEnumVale))   //是否已定义
                {
                    scanMode = (ScanType)tempEnumVale;
                }
                else
                {
                    scanMode = ScanType.Unknown;
                    return false;
                }

                //获取箱体每列模块行数
                moduleRows = moduleStatus[ModStatusDataStaticInfo.ModuleRowsIndex];

                //获取箱体每行模块列数
                moduleCols = moduleStatus[ModStatusDataStaticInfo.ModuleColsIndex];

                //获取接收卡要求输出数据组数
                dataGroupCount = moduleStatus[ModStatusDataStaticInfo.DataGroupCountIndex];

                //获取RGB映射方式代码
                rgbCode = moduleStatus[ModStatusDataStaticInfo.RGBCodeIndex];

                // The ABCD code bytes are copied out as a block of
                // ModStatusDataStaticInfo.ABCDCodeBytesLength bytes.
                Array.Copy(moduleStatus, ModStatusDataStaticInfo.ABCDCodeIndex,
                    abcdCode, 0, ModStatusDataStaticInfo.ABCDCodeBytesLength);

                //获取消隐模式
                synValue = moduleStatus[ModStatusDataStaticInfo.KillModeIndex];      //消隐模式(0为关隐，非0为开隐)
                // Any nonzero byte turns kill mode on.
                if (synValue == 0)
                {
                    isKillMode = false;                                                                  //关隐模式
                }
                else
                {
                    isKillMode = true;                                                                    //开隐模式
                }

                //获取所有的排线数据
                Array.Copy(moduleStatus, ModStatusDataStaticInfo.RowLineIndex,
                    rowLineData, 0, ModStatusDataStaticInfo.RowLineBytesLength);
            }
            else
            {
                return false;
            }

            return true;
        }

        //解析回读ABCD码(测试发现对于16扫(包含16扫后面的扫描方式)的接收卡板子，在3扫译码时，当ABCD有一个锁存后另外的不会重新锁存保持为0，
        //也即此时返回的值为0，因此对于138译码，只要锁存的个数满足要求，则认为是OK的(和直通译码一致)
        private static bool ParseABCDCodeData(byte[] rowLineData, DecodeType decodeType, ScanType scanMode, byte soketIndex, out bool isABCDOk)
        {
            // Every branch below assigns isABCDOk; a false return means the scan mode is not
            // handled for the decode type, and that makes the caller fail the whole board.
            isABCDOk = true;

            //解析静态ABCD的系列变量数，该变量的最大个数应该等于ABCDCode数组的元素个数
            int activeABCDCount = 0;

            //回读的ABCD码数据
            byte validABCDCode = 0;

            // For sockets 0–7, each of the four bytes after the eight data-signal bytes
            // (rowLineData[8] to [11]) stands for one address line, with one bit per socket, and a
            // 0 bit counts as active. Example: socket 2 with bytes 0xFB, 0xFF, 0xFB, 0xFF has bit
            // 2 clear in two of them, so activeABCDCount is 2.
            if (soketIndex < MaxSoketCount)
            {
                for (byte cdIndex = 0; cdIndex < BytesCountOfABCDCode; cdIndex++)
                {
                    validABCDCode = rowLineData[DataSignalBytesCount + cdIndex];

                    if ((validABCDCode >> soketIndex & GetLowestBitData) == 0)
                    {
                        activeABCDCount++;
                    }
                }
            }
            else
            {
                // Sockets 8 and above have no bit in these bytes; they count as having all four
                // lines active and so pass every threshold below.
                activeABCDCount = BytesCountOfABCDCode;
            }              

            // For 138 decoding, more scan rows need more address lines: 1 line for 2-scan, 2 for
            // 3- and 4-scan, 3 for 5- to 8-scan, and 4 for the higher scans. Only the number of
            // active lines is checked, not which ones are active.
            if (decodeType == DecodeType.Decode138)
            {
                // With the example count of 2, Scan_3 and Scan_4 pass while Scan_8 fails; a scan
                // mode not listed returns false.
                switch (scanMode)
                {
                    case ScanType.Scan_static:
                        isABCDOk = true;
                        break;
                    case ScanType.Scan_2:
                        isABCDOk = (activeABCDCount >= 1 ? true : false);
                        break;
                    //以下方式至少需要2路ABCD信号有效
                    case ScanType.Scan_3:
                    case ScanType.Scan_4:
                        isABCDOk = (activeABCDCount >= 2 ? true : false);
                        break;
                    //以下方式至少需要3路ABCD信号有效
                    case ScanType.Scan_5:
                    case ScanType.Scan_6:
                    case ScanType.Scan_7:
                    case ScanType.Scan_8:
                        isABCDOk = (activeABCDCount >= 3 ? true : false);
                        break;
                    //以下方式至少需要4路ABCD信号有效
                    case ScanType.Scan_9:
                    case ScanType.Scan_10:
                    case ScanType.Scan_11:
                    case ScanType.Scan_12:
                    case ScanType.Scan_13:
                    case ScanType.Scan_14:
                    case ScanType.Scan_15:
                    case ScanType.Scan_16:
                        isABCDOk = (activeABCDCount >= 4 ? true : false);
                        break;
                    default:
                        OutputDebugInfoStr(false, "138译码时扫描方式为:" + scanMode.ToString() + "，解析ABCD扫描数据失败!");
                        return false;
                }
            }
            else if(decodeType == DecodeType.DecodeDirect)
            {
                // For direct decoding the required count equals the scan number, from 2 to 4;
                // other scan modes return false.
                switch (scanMode)
                {
                    case ScanType.Scan_static:
                        isABCDOk = true;
                        break;
                    case ScanType.Scan_2:
                        isABCDOk = (activeABCDCount >= 2 ? true : false);
                        break;
                    case ScanType.Scan_3:
                        isABCDOk = (activeABCDCount >= 3 ? true : false);
                        break;
                    case ScanType.Scan_4:
                        isABCDOk = (activeABCDCount >= 4 ? true : false);
                        break;
                    default:
                        OutputDebugInfoStr(false, "直通译码时扫描方式为:" + scanMode.ToString() + "，解析ABCD扫描数据失败!");
                        return false;
                }
            }
            else
            {
                // Any other decode type is not checked and reports ABCD as OK, with a debug
                // message.
                OutputDebugInfoStr(false, "译码方式为为:" + decodeType.ToString() + "无该译码方式的ABCD数据解析方法，所以ABCD扫描信号默认为OK!");
                isABCDOk = true;
            }

            return true;
        }

        private static bool ParseOneSoketRGBCodeData(byte[] rowLineData, RGBIndexInfo rgbIndexInf, int dataGroupCount, byte soketIndex,
            VirtualModeType virModeType, out List<OneGroupRGBStatus> groupRGBInfList)
        {
            groupRGBInfList = new List<OneGroupRGBStatus>();

            OneGroupRGBStatus tempGroupRGBInf = null;

            //该插座第一组数据的组索引
            int curGroupIndex = dataGroupCount * soketIndex;

            // 20-group layout: 3-bit groups packed across byte boundaries, with groups 0–9 in
            // bytes 0–3 and groups 10–19 in bytes 4–7.
            if(Is20GroupData)
            {
                //当前组的开始位索引
                int curGroupBeginBitIndex = 0;

                //当前组数据所在的字节索引
                int curGroupBeginByteIndex = 0;

                //当前组在字节中的开始位
                int bitIndexInByte = 0;

                for (int groupIndex = 0; groupIndex < dataGroupCount; groupIndex++)
                {
                    // After UpdateIs20GroupData(true), MaxGroupCount / 2 is 10, the split point
                    // between the two byte halves.
                    if (curGroupIndex < (MaxGroupCount / 2))
                    {
                        curGroupBeginBitIndex = curGroupIndex * BitsCountOfOneGroup;
                    }
                    else
                    {
                        //后一半的组从数据的后半部分字节开始计算
                        curGroupBeginBitIndex = (curGroupIndex - MaxGroupCount / 2) * BitsCountOfOneGroup;
                    }

                    //计算开始数据组的字节索引
                    curGroupBeginByteIndex = curGroupBeginBitIndex / ByteDataBitLength;

                    //计算在字节中的开始位
                    bitIndexInByte = curGroupBeginBitIndex % ByteDataBitLength;

                    if (curGroupBeginBitIndex > ByteDataBitLength * (curGroupBeginByteIndex + 1))
                    {
                        curGroupBeginByteIndex++;
                    }

                    if (curGroupIndex >= (MaxGroupCount / 2))
                    {
                        // Example: group 12 gives bit (12 − 10) × 3 = 6, so byte 0 and bit 6, then
                        // byte 4 after this shift; R is bit 6 and G bit 7 of byte 4, and B spills
                        // into bit 0 of byte 5 through ParseRGBOneData.
                        curGroupBeginByteIndex += DataSignalBytesCount / 2;
                    }

                    //防止返回的数据长度不够，引发越界异常
                    if (!(rowLineData != null && curGroupBeginByteIndex < rowLineData.Length && curGroupBeginByteIndex < DataSignalBytesCount))
                    {
                        OutputDebugInfoStr(false, "需要解析的RGB信号数据无效，所以解析RGB信号失败!");
                        return false;
                    }

                    tempGroupRGBInf = new OneGroupRGBStatus();
                    // This layout has no virtual red bit, so it is always reported OK.
                    tempGroupRGBInf.IsVRedOk = true;
                    // A signal whose bit would lie past the end of rowLineData comes back as not
                    // OK instead of failing the socket.
                    ParseRGBOneData(rowLineData, rgbIndexInf.RIndex, bitIndexInByte, curGroupBeginByteIndex, out tempGroupRGBInf.IsRedOk);
                    ParseRGBOneData(rowLineData, rgbIndexInf.GIndex, bitIndexInByte, curGroupBeginByteIndex, out tempGroupRGBInf.IsGreenOk);
                    ParseRGBOneData(rowLineData, rgbIndexInf.BIndex, bitIndexInByte, curGroupBeginByteIndex, out tempGroupRGBInf.IsBlueOk);
                    groupRGBInfList.Add(tempGroupRGBInf);

                    // A socket's groups are consecutive, so the global group index simply
                    // advances.
                    curGroupIndex++;
                }

                return true;
            }
            else
            {
                // 16-group layout: 4-bit groups, two per byte, with even groups in the low nibble
                // and odd groups in the high nibble. Example: socket 1 with 3 groups starts at
                // group 3, reading the high nibble of byte 1 and then the low and high nibbles of
                // byte 2.
                int odd_even = curGroupIndex % 2;

                int BytesIndex = curGroupIndex / 2;

                //防止返回的数据长度不够，引发越界异常
                if (!(rowLineData != null && BytesIndex < rowLineData.Length && BytesIndex < DataSignalBytesCount))
                {
                    OutputDebugInfoStr(false, "需要解析的RGB信号数据无效，所以解析RGB信号失败!");
                    return false;
                }

                int bitIndex = 0;

                if (!(odd_even == 0))
                {
                    bitIndex += BitsCountOfOneGroup;
                }

                byte tempByteStatus = 0;

                // Bytes are walked from the first group's byte up to byte 7; bitIndex starts at 4
                // only for an odd first group, so only the high nibble of that first byte is read.
                for (int index = BytesIndex; index < DataSignalBytesCount; index++)
                {
                    tempByteStatus = rowLineData[index];

                    // The shift below is cumulative: by 0 for the low nibble, then by 4 more so
                    // the high nibble moves into bits 0–3, where the R/G/B/VR indexes (0–3) pick
                    // its bits; an odd starting group shifts by 4 in its single pass.
                    for (int i = bitIndex / BitsCountOfOneGroup; i < 2; i++)
                    {
                        tempByteStatus = (byte)(tempByteStatus >> bitIndex);

                        tempGroupRGBInf = new OneGroupRGBStatus();

                        // A set bit means the signal failed; 0 means OK.
                        tempGroupRGBInf.IsRedOk = ((tempByteStatus >> rgbIndexInf.RIndex & GetLowestBitData) == 1 ? false : true);
                        tempGroupRGBInf.IsGreenOk = ((tempByteStatus >> rgbIndexInf.GIndex & GetLowestBitData) == 1 ? false : true);
                        tempGroupRGBInf.IsBlueOk = ((tempByteStatus >> rgbIndexInf.BIndex & GetLowestBitData) == 1 ? false : true);

                        //以下虚拟模式时虚拟红信号默认为OK
                        if ( (virModeType == VirtualModeType.Disable)
                            || (virModeType == VirtualModeType.Unknown)
                            || (virModeType == VirtualModeType.Unknown))
                        {
                            tempGroupRGBInf.IsVRedOk = true;
                        }
                        else
                        {
                            tempGroupRGBInf.IsVRedOk = ((tempByteStatus >> rgbIndexInf.VRIndex & GetLowestBitData) == 1 ? false : true);
                        }

                        groupRGBInfList.Add(tempGroupRGBInf);

                        // Stops as soon as the socket's group count is reached, possibly in the
                        // middle of a byte.
                        if (groupRGBInfList.Count >= dataGroupCount)
                        {
                            return true;
                        }

                        bitIndex += BitsCountOfOneGroup;
                    }

                    if (groupRGBInfList.Count >= dataGroupCount)
                    {
                        return true;
                    }

                    //调整到从第0位开始解析
                    bitIndex = 0;

                }
                // Reached only when byte 7 is passed before enough groups were collected, that is,
                // when the socket's groups would run past group 15; the soketCount ×
                // dataGroupCount check in the caller keeps valid input below that.
                return false;
            }
        }

        /// <summary>
        /// SignalIndex is the signal's offset inside a group (0–3), and curGroupBeginBitIndex here
        /// receives the group's start bit within the byte (0–7), so their sum is at most 10 and a
        /// signal reaches at most into the next byte; bit 0 means OK.
        /// </summary>
        private static bool ParseRGBOneData(byte[] rowLineData, int SignalIndex, int curGroupBeginBitIndex, int curGroupBeginByteIndex, out bool isOk)
        {
            //一个信号可能会位于两个不同的字节
            byte tempByteStatus = 0;
            //记录信号在字节中的位
            int recordBitIndex = 0;

            if (curGroupBeginBitIndex + SignalIndex < ByteDataBitLength)
            {
                recordBitIndex = curGroupBeginBitIndex + SignalIndex;
                tempByteStatus = rowLineData[curGroupBeginByteIndex];
                isOk = ((tempByteStatus >> recordBitIndex & GetLowestBitData) == 1 ? false : true);
            }
            else
            {
                // A spill past the end of rowLineData is reported as not OK and returns false.
                if (curGroupBeginByteIndex + 1 >= rowLineData.Length)
                {
                    isOk = false;
                    return false;
                }
                else
                {
                    // Example: start bit 6 with SignalIndex 2 gives 8, so bit 0 of the next byte
                    // is read.
                    recordBitIndex = curGroupBeginBitIndex + SignalIndex- ByteDataBitLength;
                    tempByteStatus = rowLineData[curGroupBeginByteIndex + 1];
                    isOk = ((tempByteStatus >> recordBitIndex & GetLowestBitData) == 1 ? false : true);
                }
            }

            return true;
        }

        //获取RGB映射信息
        private static bool GetRGBIndexInfo(byte rgbCode, out RGBIndexInfo rgbIndexInfo)
        {
            // rgbCode holds 2-bit fields starting at the least significant end, and field i names
            // the signal at group bit i. Example with 0xE4 (binary 11 10 01 00): field 0 is 0, so
            // R is at 0; field 1 is 1, so G is at 1; field 2 is 2, so B is at 2; field 3 is 3, so
            // VR is at 3.
            rgbIndexInfo = new RGBIndexInfo();

            byte bitIndex = 0;
            byte tempByteStatus = 0;
            byte i = 0;
            // BitsCountOfOneGroup sets how many fields are read: 4 in the 16-group layout, and 3
            // in the 20-group layout, where the fourth field and with it VR are skipped.
            while (i < BitsCountOfOneGroup)
            {
                tempByteStatus = (byte)((rgbCode >> bitIndex) & GetLowestTwoBitData);

                // Each index is set only while it still equals -1, so a code that names a signal
                // twice falls to the else branch and fails. Example: rgbCode 0x00 puts R at field
                // 0, then field 1 is 0 again and is rejected.
                if (tempByteStatus == (byte)RGBCodeStaticInfo.RCodeStaticValue && rgbIndexInfo.RIndex == -1)
                {
                    rgbIndexInfo.RIndex = i;
                }
                else if (tempByteStatus == (byte)RGBCodeStaticInfo.GCodeStaticValue && rgbIndexInfo.GIndex == -1)
                {
                    rgbIndexInfo.GIndex = i;
                }
                else if (tempByteStatus == (byte)RGBCodeStaticInfo.BCodeStaticValue && rgbIndexInfo.BIndex == -1)
                {
                    rgbIndexInfo.BIndex = i;
                }
                else if (tempByteStatus == (byte)RGBCodeStaticInfo.VRCodeStaticValue && rgbIndexInfo.VRIndex == -1)
                {
                    rgbIndexInfo.VRIndex = i;
                }
                else
                {
                    OutputDebugInfoStr(false, "RGB映射位置的数据:" + tempByteStatus.ToString() + "已存在，所以获取RGB映射位置失败！");
                    return false;
                }

                bitIndex += 2;
                i++;
            }

            // R, G and B must all be placed in both layouts.
            if (rgbIndexInfo.BIndex == -1 || rgbIndexInfo.GIndex == -1 || rgbIndexInfo.RIndex == -1)
            {
                OutputDebugInfoStr(false, "RGB信号映射信息中存在未找到映射位置的信号，所以获取RGB映射位置失败！");
                return false;
            }

            //20扫的接收卡VR的映射值为-1，直接忽略
            if (!Is20GroupData)
            {
                // Only the 16-group layout needs a VR position, because only
                // ParseOneSoketRGBCodeData's 4-bit branch reads it.
                if (rgbIndexInfo.VRIndex == -1)
                {
                    OutputDebugInfoStr(false, "虚拟红信号映射信息中存在未找到映射位置的信号，所以获取RGB映射位置失败！");
                    return false;
                }
            }        

            return true;
        }

        //解析控制信号是否正常(DCLK锁存信号，OE使能信号，
        private static bool ParseCtrlSignalData(byte[] rowLineData, CtrlSignalType signalType, byte soketIndex)
        {
            //20扫时受驱动板限制，使能锁存时钟信号仅有前面8个插座，超出的插座直接认为正常
            if (Is20GroupData && soketIndex >= MaxSoketCount)
            {
                // In the 20-group layout, sockets 8 and up have no bit in the control bytes and
                // are reported OK.
                return true;
            }

            // The control byte lies after the eight data-signal bytes, offset by the numeric value
            // of the CtrlSignalType member, with one bit per socket and 0 meaning OK.
            byte tempByteStatus = rowLineData[DataSignalBytesCount + (byte)signalType];

            return (((tempByteStatus >> soketIndex) & GetLowestBitData) == 1 ? false : true);
        }

       /// <summary>
        /// 输出调试信息
       /// </summary>
       /// <param name="isSeriousError">是否为调试信息还是错误信息</param>
       /// <param name="info">对应信息</param>
        static void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            // Every call in this class passes false, so messages go through Debug.WriteLine, which
            // is left out of builds without the DEBUG symbol, and a message reads like "<app
            // name>--ParseRowLineData: >>>>text=====".
            string preStr = "";

            if (isSeriousError)
            {
                preStr = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr;
                Trace.WriteLine(preStr + info + SeriousErrorInfEnd);
            }
            else
            {
                preStr = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + NormalInfoBeginStr;
                Debug.WriteLine(preStr + info + NormalInfoEnd);
            }
        }

        //**************用于获取led基本信息的结构体，如红绿蓝等信号在返回的rgb数据中的位置***************
        private enum RGBCodeStaticInfo
        {
            /// <summary>
            /// Each value is a 2-bit code that GetRGBIndexInfo compares against the fields of
            /// rgbCode to find which group bit carries that signal.
            /// </summary>
            RCodeStaticValue = 0,                   //R信号静态变量值
            GCodeStaticValue = 1,                  //G信号静态变量值
            BCodeStaticValue = 2,                   //B信号静态变量值
            VRCodeStaticValue = 3                //VR信号静态变量值
        }
    }
}
