/*
 * Decodes each module's status bytes from a scan board's monitoring data into per-group OK or open
 * flags for the RGB data lines, the ABCD(E) row-select lines and the LAT, OE and DCLK control
 * lines. The short ParseScanBoardRowLineData overload reads the board settings through
 * GetModuleStatusRelatedData and passes them to the long overload. The long overload validates
 * them, checks the RGB mapping through GetRGBIndexInfo, then walks the modules through
 * ParseOneSoketRGBCodeData, which calls ParseABCDECodeData and ParseCtrlSignalData for each group.
 * Static mode fields set by UpdateIs20GroupData are shared by every caller. A clear bit means OK;
 * a set bit means open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 监控数据的状态信息
    /// </summary>
    public class ParseModuleRowLineData
    {
        enum RGBCodeStaticInfo
        {
            RCodeStaticValue = 0,
            GCodeStaticValue = 1,
            BCodeStaticValue = 2,
            VRCodeStaticValue = 3
        }
        
        /// <summary>
        /// 一个插座上的模块的座数
        /// </summary>
        static byte MaxSoketCount = 8;

        /// <summary>
        /// 排线数据用到的字节的个数
        /// </summary>
        static byte DataSignalBytesCount = 8;

        /// <summary>
        /// 一片8x8模块有16个组
        /// </summary>
        static byte MaxGroupCount = 16;

        /// <summary>
        /// ABCD信号编码用到的字节长度
        /// </summary>
        static byte ABCDCodeBytesLength = 8;

        /// <summary>
        /// 一组数据用到的比特的个数(虚拟红 R G B)
        /// </summary>
        static byte BitsCountOfOneGroup = 4;

        /// <summary>
        /// A B C D四位信号用到的比特个数
        /// </summary>
        static byte BytesCountOfABCDCode = 4;

        /// <summary>
        /// 获取最低位数据用到的常量
        /// </summary>
        static byte GetLowestBitData = 1;

        /// <summary>
        /// 获取最低两位数据用到的常量
        /// </summary>
        static byte GetLowestTwoBitData = 3;

        /// <summary>
        /// 一个字节的数据位数
        /// </summary>
        static byte ByteDataBitLength = 8;

        /// <summary>
        /// 信息输出时的标识
        /// </summary>
        static string NormalInfoBeginStr = ": >>>>";

        /// <summary>
        /// 信息输出时的标识
        /// </summary>
        static string SeriousErrorBeginStr = ":@@@@@@@@";

        /// <summary>
        /// 信息输出时的标识
        /// </summary>
        static string NormalClassNameSeperate = "--";

        /// <summary>
        /// 信息输出时的标识
        /// </summary>
        static string NormalInfoEnd = "=====";

        /// <summary>
        /// 信息输出时的标识
        /// </summary>
        static string SeriousErrorInfEnd = "XXXXXX";

        /// <summary>
        /// 类名
        /// </summary>
        static string CLASS_NAME = "ParseRowLineData";

        /// <summary>
        /// 记录当前是否为20组数据
        /// </summary>
        static bool Is20GroupData = true;

        /// <summary>
        /// 设置Is20GroupData的状态
        /// </summary>
        /// <param name="is20GroupData"></param>
        public static void UpdateIs20GroupData(bool is20GroupData)
        {
            // The mode is process-wide static state: every later parse, from any caller, uses the
            // last value set here until this is called again.
            Is20GroupData = is20GroupData;

            // In 20-group mode only three two-bit fields are read from the RGB code, so virtual
            // red needs no position. 16-group mode reads four fields and requires one for virtual
            // red.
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

        public static bool GetIs20GroupData()
        {
            // Returns the mode last set by UpdateIs20GroupData. The field starts as true, so
            // 20-group handling applies until it is changed.
            return Is20GroupData;
        }

        /// <summary>
        /// 解析扫描板多个插座模块是否接收到正确的数据
        /// </summary>
        /// <param name="scannerMonitorData">扫描板监控数据</param>
        /// <param name="rowLineInfo">扫描板多个插座模块每组RGB信号行线数据对应的状态</param>
        /// <returns>true--成功  false--失败</returns>
        public static bool ParseScanBoardRowLineData(ScannerMonitorData scannerMonitorData, VirtualModeType virModeType, out ScanBdAllModuleRowLineStatus rowLineInfo)
        {
            // If the settings cannot be read, the caller gets this object with an empty list. Once
            // the long overload runs it replaces the object, and its early failures leave the list
            // null.
            rowLineInfo = new ScanBdAllModuleRowLineStatus();
            rowLineInfo.MuduleRowLineStatusList = new List<OneModuleErrorInfo>();

            ModuleCascadeDiretion cascadeDire;
            DecodeType decodeType;
            ScanType scanMode;
            int moduleRows;
            int moduleCols;
            int dataGroupCount;
            byte rgbCode;
            bool isKillMode;
            byte[] abcdCode;
            // Returns false only when ScanBdPorpertyInfo is null; otherwise every setting comes
            // from that block and its StandardLedModuleProp.
            if (!GetModuleStatusRelatedData(scannerMonitorData, out cascadeDire, out decodeType, out scanMode, out moduleRows, out moduleCols, out dataGroupCount, out rgbCode, out isKillMode, out abcdCode))
            {
                OutputDebugInfoStr(false, "解析模块状态的相关类型数据失败!");
                return false;
            }

            // The code packed from the board's RGBCode entries is replaced by a fixed value, so
            // the mapping validated by the long overload does not depend on those entries.
            rgbCode = 228;
            
            if (!ParseScanBoardRowLineData(scannerMonitorData, cascadeDire, virModeType, decodeType, scanMode,
                moduleRows, moduleCols, dataGroupCount, rgbCode, isKillMode, abcdCode, out rowLineInfo))
            {
                OutputDebugInfoStr(false, "解析排线数据失败!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析扫描板多个插座模块是否接收到正确的数据
        /// </summary>
        /// <param name="cascadeDire">级联方式</param>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanMode">扫描方式</param>
        /// <param name="moduleRows"> 小模块行数</param>
        /// <param name="moduleCols"> 小模块列数</param>
        /// <param name="abcdCode">ABCD码值</param>
        /// <param name="scannerMonitorData">扫描板监控数据</param>
        /// <param name="rowLineInfo">扫描板多个插座模块每组RGB信号行线数据对应的状态</param>
        /// <returns>true--成功  false--失败</returns>
        public static bool ParseScanBoardRowLineData(ScannerMonitorData scannerMonitorData, ModuleCascadeDiretion cascadeDire, VirtualModeType virModeType, DecodeType decodeType, ScanType scanMode, 
            int moduleRows, int moduleCols, int dataGroupCount, byte rgbCode, bool isKillMode, byte[] abcdCode, out ScanBdAllModuleRowLineStatus rowLineInfo)
        {
            rowLineInfo = new ScanBdAllModuleRowLineStatus();
            // Cascade, decode and scan settings must all be known. The first unknown one logs a
            // message and stops with the result's list still null.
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

            //获取RGB在字节中的对应关系
            //rgbModeByteCode中两位的顺序是R G B VR两两组织，从低位到高位分别存放其对应的转换关系
            RGBIndexInfo rgbIndexInfo = null;
            // A duplicate or missing position in the RGB code aborts the whole board before any
            // module is read.
            if (!GetRGBIndexInfo(rgbCode, out rgbIndexInfo))
            {
                OutputDebugInfoStr(false, "获取rgb的对应关系失败，解析排线数据失败!");
                return false;
            }
            
            rowLineInfo.MuduleRowLineStatusList = new List<OneModuleErrorInfo>();
            OneModuleErrorInfo curMoudleInfo = null;

            // Modules are handled in list order, and the list position becomes ModuleGroupIndex,
            // so result entry i describes ModuleInfoList[i].
            for (byte i = 0; i < scannerMonitorData.ModuleInfoList.Count; i++)
            {
                curMoudleInfo = new OneModuleErrorInfo();
                int tempModuleIndex = i;

                // A group count from the flash topology overrides the board-wide DataGroup only
                // when the topology has an entry at index i. The variable is not reset between
                // modules, so a module without an entry reuses the last override: with two entries
                // and four modules, modules 2 and 3 take entry 1's count.
                if (scannerMonitorData.ScanBdPorpertyInfo.FlashPTopology != null
                    && scannerMonitorData.ScanBdPorpertyInfo.FlashPTopology.FlashTopologyAndMeaasges != null 
                    && scannerMonitorData.ScanBdPorpertyInfo.FlashPTopology.FlashTopologyAndMeaasges.Count > i)
                {
                    dataGroupCount = scannerMonitorData.ScanBdPorpertyInfo.FlashPTopology.FlashTopologyAndMeaasges[i].GroupNumInModule;
                }

                // One failing module ends the whole parse, and modules already added stay in the
                // list the caller receives.
                if (!ParseOneSoketRGBCodeData(scannerMonitorData.ScanBdPorpertyInfo, scannerMonitorData.ModuleInfoList[i], rgbIndexInfo, dataGroupCount, i, virModeType, cascadeDire, 
                    decodeType, scanMode, moduleRows, moduleCols, rgbCode, isKillMode, abcdCode, out curMoudleInfo.RGBStatus))
                {
                    OutputDebugInfoStr(false, "解析RGB信号失败，解析排线数据失败!");
                    return false;
                }

                curMoudleInfo.ModuleGroupIndex = tempModuleIndex;

                rowLineInfo.MuduleRowLineStatusList.Add(curMoudleInfo);
            }

            return true;
        }

        public static bool GetModuleStatusRelatedData(ScannerMonitorData scannerMonitorData, out ModuleCascadeDiretion cascadeDire, out DecodeType decodeType, out ScanType scanMode, 
            out int moduleRows, out int moduleCols, out int dataGroupCount, out byte rgbCode, out bool isKillMode, out byte[] abcdCode)
        {
            // Every out value first gets an Unknown, zero or false default, so a false return
            // still leaves them all defined, and the Unknown values are rejected by the long
            // overload's checks.
            cascadeDire = ModuleCascadeDiretion.Unknown;
            decodeType = DecodeType.Unknow;
            scanMode = ScanType.Unknown;
            moduleRows = 0;
            moduleCols = 0;
            dataGroupCount = 0;
            rgbCode = 0x00;
            isKillMode = false;
            //由于有可能不是ABCD扫描方式，而是ABCDE扫描方式
            abcdCode = new byte[ModStatusDataStaticInfo.ABCDCodeBytesLength];
            

            // Only a null property block gives false. A null StandardLedModuleProp or a too-short
            // source array further down throws instead.
            if (scannerMonitorData.ScanBdPorpertyInfo == null)
            {
                return false;
            }

            cascadeDire = scannerMonitorData.ScanBdPorpertyInfo.ModCascadeType;
            decodeType = scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.DecType;
            scanMode = scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.ScanType;
            // Module counts use integer division of the board's pixel size by one module's size: a
            // height of 128 with 32-pixel modules gives 4 rows. Any remainder is dropped, and a
            // module size of zero throws.
            moduleRows = scannerMonitorData.ScanBdPorpertyInfo.Height / scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.ModulePixelRows;
            moduleCols = scannerMonitorData.ScanBdPorpertyInfo.Width / scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.ModulePixelCols;
            dataGroupCount = scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.DataGroup;
            // The four two-bit entries are packed lowest first, entry k into bits 2k and 2k+1.
            // Entries {2, 0, 1, 3} give 2 + (0<<2) + (1<<4) + (3<<6) = 210.
            rgbCode = (byte)((scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.RGBCode[0]) |
                (scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.RGBCode[1] << 2) |
                (scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.RGBCode[2] << 4) |
                (scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.RGBCode[3] << 6));
            // The ABCD code bytes are copied into the new array, so later changes to the returned
            // array do not reach the board properties.
            Array.Copy(scannerMonitorData.ScanBdPorpertyInfo.StandardLedModuleProp.ScanABCDCode, 0, abcdCode, 0, ModStatusDataStaticInfo.ABCDCodeBytesLength);
            isKillMode = scannerMonitorData.ScanBdPorpertyInfo.IsKillMode;

            return true;
        }
        
        /// <summary>
        /// 解析ABCD译码电路扫描信号
        /// </summary>
        /// <param name="dataLow">数据低字节</param>
        /// <param name="dataHigh">数据高字节</param>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanMode">扫描方式</param>
        /// <param name="isABCDOk">扫描信号是否正常</param>
        /// <returns>true--成功  false--失败</returns>
        private static bool ParseABCDECodeData(byte dataLow, byte dataHigh, DecodeType decodeType, ScanType scanMode, out bool isABCDOk)
        {
            // Reads A to D from the upper half of the low byte (bit 4 for A through bit 7 for D)
            // and E from bit 0 of the high byte; a clear bit sets that signal's flag. The decode
            // type and scan mode then pick which flags must all be set for isABCDOk to be true.
            isABCDOk = true;

            int opencount = 0;  //断开的个数
            bool isA = false, isB = false, isC = false, isD = false, isE = false;
            for (byte i = 0; i < BytesCountOfABCDCode; i++)
            {
                //获取每位信号的状态
                if (((dataLow >> (ByteDataBitLength / 2 + i)) & GetLowestBitData) == 0)
                {
                    switch (i)
                    {
                        case 0://A信号
                            isA = true;
                            break;
                        case 1://B信号
                            isB = true;
                            break;
                        case 2://C信号
                            isC = true;
                            break;
                        case 3://D信号
                            isD = true;
                            break;
                    }
                    opencount++;
                }
            }
            //处理E信号
            if (((dataHigh) & GetLowestBitData) == 0)
            {
                isE = true;
            }

            // With 138 decoding, the number of required lines grows with scan depth: none for
            // static, A for 2-scan, A and B for 4-scan, A to C for 8-scan, A to D for 16-scan, and
            // all five for any scan mode not listed. A low byte of 0x80 leaves bit 7 set, so D is
            // open: 8-scan passes and 16-scan fails.
            if (decodeType == DecodeType.Decode138)  //138译码
            {
                switch (scanMode)
                {
                    case ScanType.Scan_static:
                        {
                            isABCDOk = true;
                            return true;
                        }
                    case ScanType.Scan_2:
                        {
                            //判断A信号是否开路
                            isABCDOk = isA ? true : false;
                            return true;
                        }
                    case ScanType.Scan_4:
                    case ScanType.Scan4_H:
                        {
                            //判断A,B信号中是否存在开路信号
                            isABCDOk = (isA && isB) ? true : false;
                            return true;
                        }
                    case ScanType.Scan_8:
                    case ScanType.Scan8_H:
                    case ScanType.Scan8_HH:
                    case ScanType.Scan8_W:
                        {
                            //判断A,B,C信号中是否存在开路信号
                            isABCDOk = (isA && isB && isC) ? true : false;
                            return true;
                        }
                    case ScanType.Scan_16:
                    case ScanType.Scan16_H:
                    case ScanType.Scan16_HH:
                    case ScanType.Scan16_HHH:
                    case ScanType.Scan16_W:
                    case ScanType.Scan16_WW:
                    case ScanType.Scan16_WWW:
                    case ScanType.Scan16_WIPI:
                        {
                            //判断A,B,C,D信号中是否存在开路信号
                            isABCDOk = (isA && isB && isC && isD) ? true : false;
                            return true;
                        }
                    default:
                        {
                            //判断A,B,C,D,E信号中是否存在开路信号
                            isABCDOk = (isA && isB && isC && isD && isE) ? true : false;
                            return true;
                        }
                }
            }
            else if (decodeType == DecodeType.Decode154)   //154译码
            {
                // With 154 decoding, each scan step needs one more line than with 138: A and B for
                // 2-scan, A to C for 4-scan, A to D for Scan4_H, and all five lines for modes not
                // listed.
                switch (scanMode)
                {
                    case ScanType.Scan_static:
                        {
                            isABCDOk = true;
                            return true;
                        }
                    case ScanType.Scan_2:
                        {
                            //判断A,B信号中是否存在开路信号
                            isABCDOk = (isA && isB) ? true : false;
                            return true;
                        }
                    case ScanType.Scan_4:
                        {
                            //判断A,B,C信号中是否存在开路信号
                            isABCDOk = (isA && isB && isC) ? true : false;
                            return true;
                        }
                    case ScanType.Scan4_H:
                        {
                            //判断A,B和C,D信号中是否存在开路信号
                            isABCDOk = ((isA && isB) && (isC && isD)) ? true : false;
                            return true;
                        }
                    default:
                        {
                            //判断A,B,C,D,E信号中是否存在开路信号
                            isABCDOk = (isA && isB && isC && isD && isE) ? true : false;
                            return true;
                        }
                }
            }
            else if (decodeType == DecodeType.Decode595)  //TC译码
            {
                //判断A,B信号中是否存在开路信号
                if (isA && isB)
                {
                    // Under 595 decoding the scan mode is ignored, and only A and B decide the
                    // result.
                    isABCDOk = true;
                }
                else
                {
                    isABCDOk = false;
                }
                return true;
            }
            else
            {
                //译码方式不为138和154译码
                OutputDebugInfoStr(false, "译码方式为为:" + decodeType.ToString() + "无该译码方式的ABCD数据解析方法，所以ABCD扫描信号默认为OK!");
                // Any other decode type is not checked: after the type is logged, the lines are
                // reported OK.
                isABCDOk = true;
                return true;
            }
        }

        /// <summary>
        /// 解析一个或多个模块各组RGB信号是否接收到正确的数据
        /// </summary>
        /// <param name="rowLineData">模块行线数据</param>
        /// <param name="rgbModeBytes">每个译码类型下的数据点在各个byte中的映射模式
        ///                            以groupCount组信号来说，rgbModeBytes[0]用来表示第0组的位置关系，rgbModeBytes[1]用来表示第1组的位置关系
        ///                            以此类推，共有groupCount个byte，用来指明一片模块上的第i组的数据点在8位的byte中的位置
        /// </param>
        /// <param name="biasLightLedCount">虚拟红个数</param>
        /// <param name="groupCount">组数</param>
        /// <param name="groupRGBInfo">每组RGB信号行线数据对应的状态</param>
        /// <param name="cascadeDire">模块级联方式</param>
        /// <param name="translatorType">译码方式</param>
        /// <param name="scanType">扫描方式</param>
        /// <param name="modPixelRows">模块点行数</param>
        /// <param name="modPixelCols">模块点列数</param>
        /// <returns>true--成功   false--失败</returns>
        private static bool ParseOneSoketRGBCodeData(ScanBoardPropertyForMonitor scanBdProp, OneModuleInfo info, RGBIndexInfo rgbIndexInf, 
            int dataGroupCount, int soketIndex, VirtualModeType virModeType, ModuleCascadeDiretion cascadeDire, DecodeType decodeType, ScanType scanMode, int moduleRows, int moduleCols, 
            byte rgbCode, bool isKillMode, byte[] abcdCode, out List<ModuleOneGroupRGBStatus> groupRGBInfList)
        {
            int tempGroupIndex = 0;
            groupRGBInfList = new List<ModuleOneGroupRGBStatus>();

            // One status is added per group, connected or not, so the list length equals
            // dataGroupCount; a count of zero or less gives an empty list.
            for (int i = 0; i < dataGroupCount; i++)
            {
                tempGroupIndex = i;

                //存储每组RGB行线数据
                ModuleOneGroupRGBStatus tempGroupData = new ModuleOneGroupRGBStatus();
                
                // For an unconnected module the group is added without any flag being set here, so
                // it keeps the new object's initial values.
                if (info.IsConnectModule)
                {
                    // Virtual red has no bit in the group bytes, so it is marked OK for every
                    // group of a connected module.
                    tempGroupData.IsVRedOk = true;

                    //当前组的数据行线在数据字节列表中的字节
                    byte[] rowLineData = new byte[2];

                    // Each group owns two bytes at offset 2 * group. If the status array is short,
                    // the copy throws, and the buffer is then filled with set bits so every line
                    // of the group reads as open.
                    try
                    {
                        Array.Copy(info.ModuleStatusBytes, 2 * tempGroupIndex, rowLineData, 0, rowLineData.Length);
                    }
                    catch (Exception)
                    {
                        rowLineData[0] = 0xFF;
                        rowLineData[1] = 0xFF;
                    }                    

                    //解析R信号
                    if (((rowLineData[0]) & GetLowestBitData) == 0)
                    {
                        // The low byte holds R, G and B in bits 0 to 2 and A to D in bits 4 to 7,
                        // and a clear bit means OK. A low byte of 0x05 passes green only.
                        tempGroupData.IsRedOk = true;
                    }

                    //解析G信号
                    if (((rowLineData[0] >> 1) & GetLowestBitData) == 0)
                    {
                        tempGroupData.IsGreenOk = true;
                    }

                    //解析B信号
                    if (((rowLineData[0] >> 2) & GetLowestBitData) == 0)
                    {
                        tempGroupData.IsBlueOk = true;
                    }

                    // The high byte carries E in bit 0, LAT in bit 1, OE in bit 2 and DCLK in bit
                    // 3. E is read inside this call and the rest by the control-signal calls
                    // below.
                    if (!ParseABCDECodeData(rowLineData[0], rowLineData[1],
                        decodeType, scanMode, out tempGroupData.IsABCDOk))
                    {
                        OutputDebugInfoStr(false, "解析ABCD信号失败，解析排线数据失败!");
                        return false;
                    }

                    //奉玉扫描方式为DE直通模式则ABCD默认OK
                    if (scanBdProp.StandardLedModuleProp.DriverChipType == SmartModuleType.FY6204A)
                    {
                        // This runs after the decode, so for this driver chip the ABCD result is
                        // OK whatever the bits say.
                        tempGroupData.IsABCDOk = true;
                    }

                    //解析Latch信号
                    tempGroupData.IsLatchOk = ParseCtrlSignalData(rowLineData[1], CtrlSignalType.LATSignal, 1);
                    
                    //解析OE信号
                    if (isKillMode) //回显关闭
                    {
                        // In kill mode the OE bit is not read, and OE is reported OK.
                        tempGroupData.IsOEOk = true;
                    }
                    else //回显正常
                    {
                        // A high byte of 0x04 has bit 2 set, so OE is open while LAT (bit 1) and
                        // DCLK (bit 3) are OK.
                        tempGroupData.IsOEOk = ParseCtrlSignalData(rowLineData[1], CtrlSignalType.OESignal, 2);
                    }

                    //解析DCLK信号
                    tempGroupData.IsDCLKOk = ParseCtrlSignalData(rowLineData[1], CtrlSignalType.DCLKSignal, 3);

                    //灯板没有CTRL信号扫描板默认为OK,控制信号为LAT OE DCLK
                    tempGroupData.IsCtrlOk = true;
                }
                groupRGBInfList.Add(tempGroupData);
            }

            return true;
        }

        /// <summary>
        /// 解析RGB一组信号
        /// </summary>
        /// <param name="rowLineData">行线数据列表</param>
        /// <param name="SignalIndex">信号索引</param>
        /// <param name="curGroupBeginBitIndex">当前组起始bit位置</param>
        /// <param name="curGroupBeginByteIndex">当前组起始byte位置</param>
        /// <param name="isOk">数据状态正常标识</param>
        /// <returns></returns>
        private static bool ParseRGBOneData(byte[] rowLineData, int SignalIndex, int curGroupBeginBitIndex, int curGroupBeginByteIndex, out bool isOk)
        {
            byte dataValue = 0X00;
            int curBitIndex = 0;

            if ((curGroupBeginBitIndex + SignalIndex) < ByteDataBitLength)  //当前组的红信号在一个字节内
            {
                curBitIndex = curGroupBeginBitIndex + SignalIndex;
                dataValue = rowLineData[curGroupBeginByteIndex];    //获取当前字节数据
                //解析红信号
                isOk = ((dataValue >> curBitIndex) & GetLowestBitData) == 1 ? false : true;
            }
            else//当前组的红信号在两个字节内
            {
                if (curGroupBeginByteIndex + 1 >= rowLineData.Length)
                {
                    isOk = false;
                    return false;
                }

                curBitIndex = curGroupBeginBitIndex + SignalIndex - ByteDataBitLength;
                dataValue = rowLineData[curGroupBeginByteIndex + 1]; //获取当前字节数据
                //解析红信号
                isOk = ((dataValue >> curBitIndex) & GetLowestBitData) == 1 ? false : true;
            }
            return true;
        }

        /// <summary>
        /// 获取RGB映射信息
        /// 即RGB在字节中的对应关系
        /// 返回信息中的对应顺序为R G B VR在字节中的位置
        /// </summary>
        /// <param name="rgbCode">RGB映射字节码</param>
        /// <param name="rgbIndexInfo">RGB映射信息</param>
        /// <returns>true--成功 false--失败</returns>
        private static bool GetRGBIndexInfo(byte rgbCode, out RGBIndexInfo rgbIndexInfo)
        {
            // Reads BitsCountOfOneGroup two-bit fields from the code, lowest first; field i names
            // the signal at position i (0 R, 1 G, 2 B, 3 VR). For 210, binary 11 01 00 10, that
            // gives B at 0, R at 1, G at 2 and VR at 3.
            rgbIndexInfo = new RGBIndexInfo();

            //获取信号映射顺序
            byte tempGetBits = 0;
            byte tempRGB = 0;
            for (byte i = 0; i < BitsCountOfOneGroup; i++)
            {
                tempGetBits = (byte)((rgbCode >> tempRGB) & GetLowestTwoBitData);
                // A value seen twice fails at once, because its slot no longer holds -1, the value
                // these checks treat as unassigned.
                if (tempGetBits == 0 && rgbIndexInfo.RIndex == -1)
                {
                    rgbIndexInfo.RIndex = i;
                }
                else if (tempGetBits == 1 && rgbIndexInfo.GIndex == -1)
                {
                    rgbIndexInfo.GIndex = i;
                }
                else if (tempGetBits == 2 && rgbIndexInfo.BIndex == -1)
                {
                    rgbIndexInfo.BIndex = i;
                }
                else if (tempGetBits == 3 && rgbIndexInfo.VRIndex == -1)
                {
                    rgbIndexInfo.VRIndex = i;                  
                }
                else
                {
                    OutputDebugInfoStr(false, "RGB映射位置的数据:" + tempGetBits.ToString() + "已存在，所以获取RGB映射位置失败！");
                    return false;
                }

                // The shift steps two bits per field: 0, 2, 4, and then 6 when four fields are
                // read.
                tempRGB += 2;
            }

            //校验
            if (rgbIndexInfo.BIndex == -1 || rgbIndexInfo.GIndex == -1 || rgbIndexInfo.RIndex == -1)
            {
                OutputDebugInfoStr(false, "RGB信号映射信息中存在未找到映射位置的信号，所以获取RGB映射位置失败！");
                return false;
            }

            // Virtual red is required only in 16-group mode, where all four fields are read.
            if (!Is20GroupData && rgbIndexInfo.VRIndex == -1)
            {
                OutputDebugInfoStr(false, "虚拟红信号映射信息中存在未找到映射位置的信号，所以获取RGB映射位置失败！");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析控制信号
        /// </summary>
        /// <param name="rowLineData">数据信号</param>
        /// <param name="signalType">信号类型</param>
        /// <param name="selectIndex">选择字节中的第几位</param>
        /// <returns>true--正常,false--开路</returns>
        private static bool ParseCtrlSignalData(byte rowLineData, CtrlSignalType signalType, int selectIndex)
        {
            //判断dataSignal信号值的第selectIndex位是否不为1
            if (((rowLineData >> selectIndex) & GetLowestBitData) != 1)
            {
                // Returns true when bit selectIndex is clear: 0x04 with selectIndex 2 gives false,
                // meaning open.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 输出调试信息
        /// </summary>
        /// <param name="info">输入信息</param>
        private static void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            if (isSeriousError)
            {
                Trace.WriteLine(System.AppDomain.CurrentDomain.FriendlyName
                    + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr + info + SeriousErrorInfEnd);
            }
            else
            {
                string normalInfoStr = System.AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate
                    + CLASS_NAME + NormalInfoBeginStr;   
            }
        }
    }
}
