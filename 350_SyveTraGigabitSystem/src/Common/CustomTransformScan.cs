using System;
using System.Collections;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描方式、数据组、译码、Gamma和芯片类型的换算：硬件保存的值与软件使用的逻辑值之间的转换。
    /// </summary>
    public static partial class CustomTransform
    {
        #region 扫描方式与扫描线

        /// <summary>
        /// 实际扫描数换算为逻辑扫描数：向上取到1、2、4、8、16、32、64、128；0及以下或大于128时为0。
        /// </summary>
        public static int RealScanModeToLogical(int realScanMode)
        {
            if (realScanMode <= 0 || realScanMode > MaxValue.MAX_SCAN_NEW)
            {
                return 0;
            }

            int logicalScan = 1;
            while (logicalScan < realScanMode)
            {
                logicalScan <<= 1;
            }
            return logicalScan;
        }

        /// <summary>
        /// 实际扫描数换算为逻辑扫描数；SC6600的逻辑扫描数就是实际扫描数。
        /// </summary>
        public static int RealScanModeToLogical(int realScanMode, bool isSc6660)
        {
            if (isSc6660)
            {
                return realScanMode;
            }
            return RealScanModeToLogical(realScanMode);
        }

        /// <summary>
        /// 模组固有的扫描线集合（旧的ABCD扫描码，最多16扫）：138译码的顺序码0..n-1（n为1、2、4、8、16），
        /// 以及四选一译码的低有效码14、13、11、7（排在同长度的顺序码之后）。
        /// </summary>
        public static void GetInherentScanLineList(ref List<byte[]> scanLineList)
        {
            GetInherentScanLineList(ref scanLineList, false);
        }

        /// <summary>
        /// 模组固有的扫描线集合；SC6600按实际扫描数取表，另加1到128扫的全部顺序码。
        /// </summary>
        public static void GetInherentScanLineList(ref List<byte[]> scanLineList, bool isSc6660)
        {
            if (scanLineList == null)
            {
                scanLineList = new List<byte[]>();
            }
            scanLineList.Clear();

            for (int count = 1; count <= MaxValue.MAX_SCAN; count <<= 1)
            {
                scanLineList.Add(SequenceScanLine(count));
                if (count == 4)
                {
                    //四选一译码，每行一个低有效的选通位
                    scanLineList.Add(new byte[] { 14, 13, 11, 7 });
                }
            }

            if (isSc6660)
            {
                for (int count = 1; count <= MaxValue.MAX_SCAN_NEW; count++)
                {
                    if (count > MaxValue.MAX_SCAN || (count & (count - 1)) != 0)
                    {
                        scanLineList.Add(SequenceScanLine(count));
                    }
                }
            }
        }

        /// <summary>
        /// 新扫描码（自定义扫描，最多128扫）的扫描线集合：每个逻辑扫描数一张顺序表0..n-1。
        /// </summary>
        public static void GetModuleScanLineList(ref List<byte[]> scanLineList)
        {
            if (scanLineList == null)
            {
                scanLineList = new List<byte[]>();
            }
            scanLineList.Clear();

            for (int count = 1; count <= MaxValue.MAX_SCAN_NEW; count <<= 1)
            {
                scanLineList.Add(SequenceScanLine(count));
            }
        }

        private static byte[] SequenceScanLine(int count)
        {
            byte[] scanLine = new byte[count];
            for (int i = 0; i < count; i++)
            {
                scanLine[i] = (byte)i;
            }
            return scanLine;
        }

        /// <summary>
        /// 新扫描码是否有效：前n个（n为扫描数）各不相同且都小于n，即每一扫对应模组内一个不同的行。
        /// </summary>
        public static bool CheckMouduleInfoValid(byte[] scanCode, ScanType scanType)
        {
            int scanCount = (int)scanType;
            if (scanCode == null || scanCount <= 0 || scanCode.Length < scanCount)
            {
                return false;
            }

            bool[] used = new bool[scanCount];
            for (int i = 0; i < scanCount; i++)
            {
                if (scanCode[i] >= scanCount || used[scanCode[i]])
                {
                    return false;
                }
                used[scanCode[i]] = true;
            }
            return true;
        }

        /// <summary>
        /// 扫描码的顺序：逐一递增为Asc，逐一递减为Desc，其它为None。
        /// </summary>
        public static ScanSequenceType GetScanSequenceType(byte[] scanCode)
        {
            if (scanCode == null || scanCode.Length < 2)
            {
                return ScanSequenceType.None;
            }

            bool isAsc = true;
            bool isDesc = true;
            for (int i = 1; i < scanCode.Length; i++)
            {
                isAsc &= scanCode[i] == scanCode[i - 1] + 1;
                isDesc &= scanCode[i] == scanCode[i - 1] - 1;
            }

            if (isAsc)
            {
                return ScanSequenceType.Asc;
            }
            return isDesc ? ScanSequenceType.Desc : ScanSequenceType.None;
        }

        /// <summary>
        /// 行偏移：第一扫所在的行，即扫描线表中第一个用到的码在扫描码中的位置。
        /// 扫描线表的选择与首点计算相同：长度等于逻辑扫描数或扫描码长度，且包含扫描码前scanCount个码的第一张表。
        /// </summary>
        public static int GetLineBias(byte[] scanCode, int scanCount)
        {
            return GetLineBias(scanCode, scanCount, false);
        }

        /// <summary>
        /// 行偏移（旧ABCD扫描码），SC6600按其扫描线集合取表。
        /// </summary>
        public static int GetLineBias(byte[] scanCode, int scanCount, bool isSc6660)
        {
            List<byte[]> scanLineList = new List<byte[]>();
            GetInherentScanLineList(ref scanLineList, isSc6660);
            return GetLineBias(scanLineList, scanCode, scanCount);
        }

        /// <summary>
        /// 行偏移；isNewScanCode为true时按新扫描码的扫描线集合取表。
        /// </summary>
        public static int GetLineBias(bool isNewScanCode, byte[] scanCode, int scanCount)
        {
            if (!isNewScanCode)
            {
                return GetLineBias(scanCode, scanCount);
            }
            List<byte[]> scanLineList = new List<byte[]>();
            GetModuleScanLineList(ref scanLineList);
            return GetLineBias(scanLineList, scanCode, scanCount);
        }

        /// <summary>
        /// 按实际扫描数求行偏移：先换算为逻辑扫描数。
        /// </summary>
        public static int GetLineBias(byte[] scanCode, int realScanMode, bool isSc6660, bool isNewScanCode)
        {
            int scanCount = RealScanModeToLogical(realScanMode, isSc6660);
            if (isNewScanCode)
            {
                return GetLineBias(true, scanCode, scanCount);
            }
            return GetLineBias(scanCode, scanCount, isSc6660);
        }

        private static int GetLineBias(List<byte[]> scanLineList, byte[] scanCode, int scanCount)
        {
            if (scanCode == null)
            {
                return 0;
            }
            int count = Math.Min(scanCount, scanCode.Length);

            foreach (byte[] scanLine in scanLineList)
            {
                if (scanLine.Length != scanCount && scanLine.Length != scanCode.Length)
                {
                    continue;
                }

                bool isValid = true;
                for (int j = 0; j < count && isValid; j++)
                {
                    isValid = Array.IndexOf(scanLine, scanCode[j]) >= 0;
                }
                if (!isValid)
                {
                    continue;
                }

                //表中按扫描顺序第一个用到的码所在的位置
                foreach (byte line in scanLine)
                {
                    int bias = Array.IndexOf(scanCode, line, 0, count);
                    if (bias >= 0)
                    {
                        return bias;
                    }
                }
                return 0;
            }
            return 0;
        }

        #endregion

        #region 数据组

        /// <summary>
        /// 扫描板的逻辑数据组数，按其物理数据组数和数据组模式计算。
        /// </summary>
        public static int RealDataGroupToLogical(ScanBoardProperty scanBdProp)
        {
            if (scanBdProp.Is24DataGroup)
            {
                return 24;
            }
            if (scanBdProp.Is28DataGroup)
            {
                return 28;
            }
            return RealDataGroupToLogical(scanBdProp.PhysicalDataGroupNum, scanBdProp.IsDExtendMode, scanBdProp.Is64DataGroup,
                scanBdProp.IsSymmetricalOutputMode, scanBdProp.TwentyDataGroupEnable, scanBdProp.StandardLedModuleProp.ScreenDriveType);
        }

        /// <summary>
        /// 逻辑数据组数（没有64组模式）。
        /// </summary>
        public static int RealDataGroupToLogical(int physicalDataGroup, bool isDExtend, bool isSymmetricalOutput,
            bool isTwentyDataGroup, ScreenDriveType screenDriveType)
        {
            return RealDataGroupToLogical(physicalDataGroup, isDExtend, false, isSymmetricalOutput, isTwentyDataGroup, screenDriveType);
        }

        /// <summary>
        /// 逻辑数据组数：D扩展模式32组，20组模式20组，64组模式64组；
        /// 否则为容纳物理数据组（对称输出时两边各一份，按两倍计）的8、16、32、64或128组。
        /// </summary>
        public static int RealDataGroupToLogical(int physicalDataGroup, bool isDExtend, bool is64DataGroup,
            bool isSymmetricalOutput, bool isTwentyDataGroup, ScreenDriveType screenDriveType)
        {
            if (isDExtend)
            {
                return 32;
            }
            if (isTwentyDataGroup)
            {
                return 20;
            }
            if (is64DataGroup)
            {
                return 64;
            }

            int groupCount = isSymmetricalOutput ? physicalDataGroup * 2 : physicalDataGroup;
            int logicalDataGroup = 8;
            while (logicalDataGroup < groupCount && logicalDataGroup < 128)
            {
                logicalDataGroup <<= 1;
            }
            return logicalDataGroup;
        }

        /// <summary>
        /// 箱体的门数：四门箱体4，三门箱体3，其它1。
        /// </summary>
        public static int GetDoorCountFromScanBdInfo(ScanBoardProperty scanBdProp)
        {
            if (scanBdProp == null)
            {
                return 1;
            }
            switch (scanBdProp.CommonIrCabinetMode)
            {
                case CommonIrCabinetType.FourDoor:
                    return 4;
                case CommonIrCabinetType.ThreeDoor:
                    return 3;
                default:
                    return 1;
            }
        }

        #endregion

        #region 串行译码

        private static readonly HashSet<DecodeType> SerialDecodeTypes = new HashSet<DecodeType>
        {
            DecodeType.DT_Serial, DecodeType.SERIAL, DecodeType.DT_ChipSerial, DecodeType.SerialNewType,
            DecodeType.SERIAL_DECODE_9X, DecodeType.DecType1024_SERIAL, DecodeType.DoubleDrvSerial,
            DecodeType.DECTYPE_DUAL_SERIAL_DRIVER, DecodeType.Decode_Serial_138_Ln, DecodeType.Decode_Serial_74_Ln,
            DecodeType.DecSerial13, DecodeType.DecSerialNewDriver, DecodeType.Serial2, DecodeType.Serial6,
            DecodeType.SCAN_1_16_SERIAL1, DecodeType.MBI5026Serial, DecodeType.Serial74HC595,
            DecodeType.DecodeType_MBI_MULTI_SERIAL, DecodeType.SerialDecode_1_RA, DecodeType.SerialDecode_2_RA,
            DecodeType.SerialDecode_4_RA, DecodeType.SerialDecode_2Serial_RA, DecodeType.SerialDecode_3Serial_RA,
            DecodeType.DECODE_1_4_8, DecodeType.Decode5, DecodeType.Decode6, DecodeType.five, DecodeType.six,
            DecodeType.decode2020, DecodeType.DECODE_2015, DecodeType.decode5958, DecodeType.Decode_5958,
            DecodeType.DECODE_5958, DecodeType.DECODE_5958_A, DecodeType.DT5958, DecodeType.DT5938,
            DecodeType.Z5958, DecodeType.Z5958A, DecodeType.Code5958, DecodeType.DS_5958, DecodeType.UnKonwn_5958,
            DecodeType.UnKonwn_5958New, DecodeType.BIT_DECODE_5958, DecodeType.BIT_DECODE_5958_1,
            DecodeType.DECODE_TYPE_CHIP_5958, DecodeType.DECODE_TYPE_CHIP_5958I, DecodeType.SM5958,
            DecodeType.SM5958OUT4, DecodeType.SM5958OUT8, DecodeType.SM5966, DecodeType.Toshiba,
            DecodeType.Decode_8010, DecodeType.DECODE_TYPE_58A, DecodeType.DECODE_TYPE_54a,
            DecodeType.MBI5045_MBI6123, DecodeType.MBI5038P_MBI5045_MBI6123, DecodeType.AleaLian, DecodeType.AleaLianDuLe,
        };

        /// <summary>
        /// 是否串行译码（行选通由译码芯片串行移位产生）。
        /// </summary>
        public static bool IsSerialDecode(DecodeType decodeType)
        {
            return SerialDecodeTypes.Contains(decodeType);
        }

        /// <summary>
        /// 串行译码的默认消隐时间：每扫需把扫描线移入译码芯片（每个复制一次），至少为默认的25。
        /// </summary>
        public static int GetSerialDecodeDefalutBlankTime(ScanType scanType, byte repeatTimes)
        {
            return GetSerialDecodeDefalutBlankTime((int)scanType, repeatTimes);
        }

        /// <summary>
        /// 同上，扫描数按整数给出（扫描类型的值即扫描数）。
        /// </summary>
        public static int GetSerialDecodeDefalutBlankTime(int scanType, int repeatTimes)
        {
            int shiftUnits = scanType * Math.Max(repeatTimes, 1);
            return Math.Max(_decodeDefalutBlankTime, shiftUnits);
        }

        #endregion

        #region Gamma与灰度

        /// <summary>
        /// 硬件Gamma值换算为逻辑Gamma值（10倍值，如28即2.8）。254、255是多色Gamma表的标记，
        /// 不是曲线Gamma：isTableMarker为true，逻辑值取默认的28；isFirstTable对应255，isSecondTable对应254。
        /// </summary>
        public static byte RealGammaToLogicalGamma(byte realGamma, out bool isTableMarker, out bool isFirstTable, out bool isSecondTable)
        {
            isFirstTable = realGamma == 255;
            isSecondTable = realGamma == 254;
            isTableMarker = isFirstTable || isSecondTable;
            return isTableMarker ? (byte)28 : realGamma;
        }

        /// <summary>
        /// 同上，另给出逻辑Gamma值作为指数。
        /// </summary>
        public static byte RealGammaToLogicalGamma(byte realGamma, out bool isTableMarker, out bool isFirstTable, out byte exponent)
        {
            bool isSecondTable;
            exponent = RealGammaToLogicalGamma(realGamma, out isTableMarker, out isFirstTable, out isSecondTable);
            return exponent;
        }

        /// <summary>
        /// Gamma表长度由视频源位深决定：12位4096，10位1024，其它256。
        /// </summary>
        public static int GetGammaTableLenghtByHDEnableMode(HDEnableMode hDEnable)
        {
            switch (hDEnable)
            {
                case HDEnableMode.Bit12:
                    return 4096;
                case HDEnableMode.Bit10:
                    return 1024;
                default:
                    return 256;
            }
        }

        /// <summary>
        /// 灰度位：低7位为灰度位深，PWM芯片（高灰芯片）置最高位。
        /// </summary>
        public static byte GetChipGrayBit(ChipType chipType, int grayDepth)
        {
            byte grayBit = (byte)(grayDepth & 0x7F);
            if (chipType != null && ChipInherentProperty.IsPWMChip(chipType))
            {
                grayBit |= 0x80;
            }
            return grayBit;
        }

        #endregion

        #region 芯片与译码类型

        /// <summary>
        /// 软件芯片类型换算为硬件芯片类型：改名的芯片以原芯片发送，DriverTypePro为其序号。
        /// </summary>
        public static void RealChipTypeToHWChipType(ref LEDModuleProperty moduleProperty)
        {
            foreach (Tuple<ChipType, ChipType, int> item in JunkChipNameReplaceMap)
            {
                if (moduleProperty.DriverChipType == item.Item1)
                {
                    moduleProperty.DriverChipType = item.Item2;
                    moduleProperty.DriverTypePro = (byte)item.Item3;
                    return;
                }
            }
        }

        /// <summary>
        /// 硬件芯片类型换算为软件芯片类型：原芯片加DriverTypePro序号还原为改名的芯片。
        /// </summary>
        public static void HWChipTypeToRealChipType(ref LEDModuleProperty moduleProperty)
        {
            foreach (Tuple<ChipType, ChipType, int> item in JunkChipNameReplaceMap)
            {
                if (moduleProperty.DriverChipType == item.Item2 && moduleProperty.DriverTypePro == item.Item3)
                {
                    moduleProperty.DriverChipType = item.Item1;
                    return;
                }
            }
        }

        /// <summary>
        /// 软件译码类型换算为硬件译码类型：群组成员以主芯片加DecodeTypePro序号保存。
        /// </summary>
        public static void RealDecodeTypeToHWDecodeType(ref LEDModuleProperty moduleProperty)
        {
            HardwareStoredDecodeLogic.DecodeChipItemIndexChangedCallback(moduleProperty, moduleProperty.DecType);
        }

        /// <summary>
        /// 硬件译码类型换算为软件译码类型：主芯片加DecodeTypePro序号还原为群组成员；未注册群组时不变。
        /// </summary>
        public static void HWDecodeTypeToRealDecodeType(ref LEDModuleProperty moduleProperty)
        {
            if (HardwareStoredDecodeLogic.GetTrueDecodeChipType == null)
            {
                return;
            }
            HardwareStoredDecodeLogic.GetDecodeChipItemIndex(moduleProperty, moduleProperty.DecType);
        }

        #endregion

        /// <summary>
        /// 多语言字符串：键按小写查找，找不到时返回false，strInfo为空字符串。
        /// </summary>
        public static bool GetLanguageString(this string key, Hashtable hsTable, out string strInfo)
        {
            strInfo = string.Empty;
            if (key != null && hsTable != null && hsTable.Contains(key.ToLower()))
            {
                strInfo = hsTable[key.ToLower()] as string ?? string.Empty;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否定义盒：只有尺寸、没有网口和接收卡序号的占位区域（网口0xFF且接收卡序号0xFFFF）。
        /// </summary>
        public static bool IsDefaultScanRegion(ScanBoardRegionInfo regionInfo)
        {
            return regionInfo != null
                && regionInfo.PortIndex == CommonDefine.CONST_NULL_INDEX
                && regionInfo.ConnectIndex == 0xFFFF;
        }
    }
}
