/*
 * Turns the raw status bytes of one module into per-group health flags. GetMuduleRowLineStatus
 * first checks the environment's decode type and scan mode. ParseOneSoketRGBCodeData then walks
 * the bytes in pairs. From the low byte of each pair it reads the RGB driver bits and the A–D line
 * bits. ParseABCDECodeData judges row-decode health from those bits, the E bit, the decode type
 * and the scan mode. ParseCtrlSignalData reads the latch, OE and clock bits from the high byte.
 * The class keeps no state apart from its static byte constants.
 */
using System;
using System.Collections.Generic;
using Monitor.BLL.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Monitor;
using MuduleRowLineStatus = SyveTra.GigabitSystem.Monitor.OneModuleErrorInfo;

namespace Monitor.BLL.BaseService.DataProcess
{
    /// <summary>
    /// 擷碼板智能排線辅助
    /// </summary>
    internal static class SmartModelFlatCableStatusHelper
    {
        #region 字段

        /// <summary>
        /// 表示ABCD行译码数据的字节数
        /// </summary>
        public static byte ABCDCodeBytesLength = 8;

        /// <summary>
        /// 表示ABCD行译码有_字节数
        /// </summary>
        private static byte BytesCountOfABCDCode = 4;

        /// <summary>
        /// Mask for bit 0 after a right shift. It tests the A–D bits of the low byte, the E bit of
        /// the high byte and each control bit.
        /// </summary>
        private static byte GetLowestBitData = 0x01;

        #endregion 字段

        /// <summary>
        /// 从<see cref="OneModuleInfo" />中获取1个擷碼板状态
        /// </summary>
        /// <param name="oneModuleInfo"></param>
        /// <param name="moduleGroupIndex"></param>
        /// <param name="lineStatusEnvironment"></param>
        /// <returns></returns>
        internal static MuduleRowLineStatus GetMuduleRowLineStatus(OneModuleInfo oneModuleInfo, int moduleGroupIndex,
            GetMuduleRowLineStatusEnvironment lineStatusEnvironment)
        {
            // A null environment, an undefined decode type or an undefined scan mode returns null
            // at once, and no bytes are parsed.
            if (lineStatusEnvironment is null || lineStatusEnvironment.DecodeType == DecodeType.Undefined ||
                lineStatusEnvironment.ScanMode == ScanType.NotDefine) { return null; }

            // Stays null unless parsing succeeds, so a failed parse also reaches the caller as
            // null.
            MuduleRowLineStatus roMuduleRowLineStatus = null;
            //1.进行解析
            if (ParseOneSoketRGBCodeData(oneModuleInfo, lineStatusEnvironment.DecodeType, lineStatusEnvironment.ScanMode,
                out List<ModuleOneGroupRGBStatus> rgbGroupInfo))
            {
                // The parsed group list is paired with the group index passed in by the caller.
                roMuduleRowLineStatus = new MuduleRowLineStatus()
                {
                    RGBStatus = rgbGroupInfo,
                    ModuleGroupIndex = moduleGroupIndex
                };
            }
            //返回
            return roMuduleRowLineStatus;
        }

        public static void Custom()
        {
        }

        #region 解析

        /// <summary>
        /// 解析一个擷碼板上数据
        /// </summary>
        /// <param name="info"></param>
        /// <param name="decodeType"></param>
        /// <param name="scanMode"></param>
        /// <param name="groupRGBInfList"></param>
        private static bool ParseOneSoketRGBCodeData(OneModuleInfo info, DecodeType decodeType
            , ScanType scanMode, out List<ModuleOneGroupRGBStatus> groupRGBInfList)
        {
            // The list is created before any work, so the out value is a list even when parsing
            // stops early.
            groupRGBInfList = new List<ModuleOneGroupRGBStatus>();

            //一组颜色是2个字节
            int oneSoketCount = info.ModuleStatusBytes.Length / 2;
            // Every two bytes form one group, and an odd trailing byte is ignored. For example, 5
            // status bytes give 2 groups, built from bytes 0–1 and 2–3.
            for (int i = 0; i < oneSoketCount; i++)
            {
                // A group from an unconnected module is still added, with its flags left as the
                // constructor sets them.
                ModuleOneGroupRGBStatus oneID = new ModuleOneGroupRGBStatus();
                //只有当擷碼板连接在设备时才能遍历
                if (info.IsConnectModule)
                {
                    // Group i takes byte 2i as its low byte and byte 2i+1 as its high byte; group
                    // 1 uses bytes 2 and 3. In the low byte, bits 0, 1 and 2 give red, green and
                    // blue, and a 0 bit means that chip initialised.
                    byte[] rowLineData = new byte[2];
                    if (2 * i + rowLineData.Length <= info.ModuleStatusBytes.Length)
                    { Array.Copy(info.ModuleStatusBytes, 2 * i, rowLineData, 0, 2); }

                    //VR驱动芯片初始化成功
                    oneID.IsVRedOk = true;
                    //驱动芯片Red初始化OK
                    if ((rowLineData[0] & 0x01) == 0) { oneID.IsRedOk = true; }
                    //驱动芯片Green初始化OK
                    if ((rowLineData[0] & 0x02) == 0) { oneID.IsGreenOk = true; }
                    //驱动芯片Blue初始化OK
                    if ((rowLineData[0] & 0x04) == 0) { oneID.IsBlueOk = true; }

                    //高low字节低4为ABCD数据
                    if (!ParseABCDECodeData(rowLineData[0], rowLineData[1], decodeType
                        , scanMode, out bool isABCDOk))
                    {
                        // If the ABCD parse reports failure, the whole module is abandoned and
                        // GetMuduleRowLineStatus returns null.
                        return false;
                    }

                    // The control flags below come from bits 1, 2 and 3 of the high byte: latch,
                    // OE and clock. A 1 bit means failure and a 0 bit means OK, so a high byte of
                    // 0x04 fails only OE.
                    oneID.IsABCDOk = isABCDOk;

                    //High1bit锁存信号
                    oneID.IsLatchOk = ParseCtrlSignalData(rowLineData[1], 1);
                    //High2bit OE改变
                    oneID.IsOEOk = ParseCtrlSignalData(rowLineData[1], 2);
                    //High3bit 时钟数据
                    oneID.IsDCLKOk = ParseCtrlSignalData(rowLineData[1], 3);

                    //控制信号高low字节低5为ABCDE、VR、VG、VB、LAT、OE、DCLK数据
                    oneID.IsCtrlOk = true;
                }

                // Every group is added, connected or not, so the list has one entry per byte pair.
                groupRGBInfList.Add(oneID);
            }

            // Returns true once every group has been visited. An empty status byte array gives
            // true with an empty list.
            return true;
        }

        /// <summary>
        /// 解析ABCDE译码数据
        /// </summary>
        /// <param name="dataLow"></param>
        /// <param name="dataHigh"></param>
        /// <param name="decodeType"></param>
        /// <param name="scanMode"></param>
        /// <param name="isABCDOk"></param>
        private static bool ParseABCDECodeData(byte dataLow, byte dataHigh, DecodeType decodeType
            , ScanType scanMode, out bool isABCDOk)
        {
            // Each decode-type branch below overwrites this starting value.
            isABCDOk = true;

            //记录ABCD中有几个0
            int countOfZero = 0;
            //A行译码正常
            bool isAOK = false;
            //b行译码正常
            bool isBOK = false;
            //c行译码正常
            bool isCOK = false;
            //d行译码正常
            bool isDOK = false;
            //e行译码正常
            bool isEOK = false;

            //解析ABCD译码数据
            for (byte i = 0; i < BytesCountOfABCDCode; i++)
            {
                //工控机返回的数据是2个字节在1个16bit中放着4组2bit数据，每个字节对应了1个芯片，
                //4个芯片在1个摸组中完成一次ABCD的译码。
                //1个字节中最低4bit是ABCD译码数据，ABCD从高向低排列。
                //2个字节中第一个字节含有A、B、C、D信号状态，第2个字节的最低位储存有E信号状态
                byte oneByte = dataLow;

                // Bit 4+i of the low byte carries line i, from A at bit 4 to D at bit 7, and a 0
                // bit means that line is OK. For example, a low byte of 0x30 sets bits 4 and 5, so
                // A and B fail while C and D pass.
                if (((oneByte >> (4 + i)) & GetLowestBitData) == 0)
                {
                    // Maps the loop index to its line: 0 to A, 1 to B, 2 to C, 3 to D.
                    switch (i)
                    {
                        case 0:
                            isAOK = true;
                            break;

                        case 1:
                            isBOK = true;
                            break;

                        case 2:
                            isCOK = true;
                            break;

                        case 3:
                            isDOK = true;
                            break;
                    }

                    // Counts how many of A–D read 0.
                    countOfZero++;
                }
            }

            // The E line comes from bit 0 of the high byte, and again a 0 bit means OK.
            if ((dataHigh & GetLowestBitData) == 0)
            {
                isEOK = true;
            }

            //1/4扫描,1/8扫描,1/16扫描
            // A: 0
            // B: 0 0
            // C: 0 1
            // D: 0 1 1
            // E: 0 1 1 1
            if (decodeType == DecodeType.ScanConstruct_74HC595)
            {
                // For the 74HC595 decode, higher scan modes require more lines to pass. 1/1 needs
                // none and 1/2 needs only A. 2/4 and 2/5 need A and B, 1/4 to 1/8 need A–C, and
                // 1/9 to 1/16 need A–D. Any other mode needs all five, E included.
                switch (scanMode)
                {
                    case ScanType.OneOneDotScan:
                        isABCDOk = true;
                        break;

                    case ScanType.OneTwoDotScan:
                        isABCDOk = isAOK;
                        break;

                    case ScanType.TwoFourDotScan:
                    case ScanType.TwoFiveDotScan:
                        isABCDOk = isAOK && isBOK;
                        break;
                    case ScanType.OneFourDotScan:
                    case ScanType.OneSixDotScan:
                    case ScanType.OneSevenDotScan:
                    case ScanType.OneEightDotScan:
                        isABCDOk = isAOK && isBOK && isCOK;
                        break;

                    case ScanType.OneNineDotScan:
                    case ScanType.OneTenDotScan:
                    case ScanType.OneElevenDotScan:
                    case ScanType.OneTwelveDotScan:
                    case ScanType.OneThirteenDotScan:
                    case ScanType.OneFourteenDotScan:
                    case ScanType.OneFifteenDotScan:
                    case ScanType.OneSixteenDotScan:
                        isABCDOk = isAOK && isBOK && isCOK && isDOK;
                        break;

                    default:
                        isABCDOk = isAOK && isBOK && isCOK && isDOK && isEOK;
                        break;
                }
            }
            //1/4扫描,1/8扫描,1/16扫描
            // A:
            // B: 0
            // C: 0 1
            // D: 0 1
            // E: 0 1 0 1
            else if (decodeType == DecodeType.ScanConstruct_138)
            {
                // For the 138 decode, 1/1 needs no lines and 1/2 needs A and B. 2/4 needs A–C, 2/5
                // needs A–D, and every other mode needs A–E. For example, a 1/8 scan falls to the
                // default, so E must also read 0.
                switch (scanMode)
                {
                    case ScanType.OneOneDotScan:
                        isABCDOk = true;
                        break;

                    case ScanType.OneTwoDotScan:
                        isABCDOk = isAOK && isBOK;
                        break;

                    case ScanType.TwoFourDotScan:
                        isABCDOk = isAOK && isBOK && isCOK;
                        break;

                    case ScanType.TwoFiveDotScan:
                        isABCDOk = isAOK && isBOK && isCOK && isDOK;
                        break;

                    default:
                        isABCDOk = isAOK && isBOK && isCOK && isDOK && isEOK;
                        break;
                }
            }
            //固定译码
            else if (decodeType == DecodeType.ScanConstruct_2DFixType)
            {
                // The fixed decode checks only A and B, whatever the scan mode.
                if (isAOK && isBOK)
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
                // Any other decode type counts as OK without looking at the lines.
                isABCDOk = true;
            }

            // Always returns true; the decode verdict travels only in isABCDOk.
            return true;
        }

        /// <summary>
        /// 解析控制信号
        /// </summary>
        /// <param name="rowLineData"></param>
        /// <param name="selectIndex"></param>
        /// <returns></returns>
        private static Boolean ParseCtrlSignalData(byte rowLineData, int selectIndex)
        {
            //工控机没有取反，BD和黑匣子取反
            return ((rowLineData >> selectIndex) & GetLowestBitData) == 0x01 ? false : true;
        }

        #endregion 解析
    }
}
