/*
 * Decodes a scan board's function table, a byte block of at least 256 bytes, into a module ID, a
 * table version and a dictionary of per-feature support flags. The constructor fills the
 * dictionary with every ScannerFunctionListEnum value set to false.
 * GetScannerFunctionInfoFromBytes validates the block with CheckIsSuceed and, only when the block
 * passes, reads the header fields and sets each listed flag from a single bit of bytes 34 through
 * 44 through IsSupport. Callers read ScannerFunctionDictionary after a true return; a false return
 * leaves every property as it was.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ScanBoardFunctionInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public UInt16 ScannerMuduleID { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public UInt16 Version { get; set; }

        /// <summary>
        /// Keyed by feature. The public setter can replace it, and a null or empty replacement is
        /// rebuilt on the next successful parse.
        /// </summary>
        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDictionary = new Dictionary<ScannerFunctionListEnum, bool>();
        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDictionary
        {
            get { return _scannerFunctionDictionary; }
            set { _scannerFunctionDictionary = value; }
        }


        public ScanBoardFunctionInfo()
        {
            IntialScannerFunctionInfoDic();
        }

        /// <summary>
        /// byte数组转换为扫描板功能信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool GetScannerFunctionInfoFromBytes(byte[] data)
        {
            // Both this test and CheckIsSuceed require 256 bytes, because the checksum reads up to
            // index 95; a null array is rejected before any indexing.
            if (data == null || data.Length < 256 || !CheckIsSuceed(data))
            {
                return false;
            }
            // ID and version are little-endian 16-bit values, so data[0] = 0x34 and data[1] = 0x12
            // give 0x1234.
            ScannerMuduleID = (UInt16)((data[1] << 8) | data[0]);
            Version = (UInt16)((data[33] << 8) | data[32]);
            // The indexer writes below add or overwrite only the keys they name. After this
            // rebuild, enum members that get no bit stay false; on a repeated parse without a
            // rebuild they keep their earlier values.
            if (ScannerFunctionDictionary == null || ScannerFunctionDictionary.Count == 0)
            {
                IntialScannerFunctionInfoDic();
            }
            // Byte 34 packs eight flags with bit 0 as the lowest. For example, 0x05 marks
            // IS_SUPPORT_SCAN_VER and IS_SUPPORT_LINE_CHANGE as supported and the other six as
            // not.
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_SUPPORT_SCAN_VER] = IsSupport(data[34], 0);
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_SUPPORT_HW_VER] = IsSupport(data[34], 1);
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_SUPPORT_LINE_CHANGE] = IsSupport(data[34], 2);
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_SUPPORT_LINE_SHORT] = IsSupport(data[34], 3);
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_SUPPORT_LED_OPEN] = IsSupport(data[34], 4);
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_SUPPORT_SCANLINE_OPEN] = IsSupport(data[34], 5);
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_SUPPORT_NET_WORK_SPEED] = IsSupport(data[34], 6);
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_SUPPORT_DVI_DATA_CHANGE] = IsSupport(data[34], 7);

            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_LEVEL8] = IsSupport(data[35], 0);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_LEVEL10] = IsSupport(data[35], 1);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_LEVEL12] = IsSupport(data[35], 2);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_LEVEL14] = IsSupport(data[35], 3);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_LEVEL16] = IsSupport(data[35], 4);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_RESERVED1] = IsSupport(data[35], 5);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_RESERVED2] = IsSupport(data[35], 6);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_RESERVED3] = IsSupport(data[35], 7);

            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_SUPPORT_RCHANEL] = IsSupport(data[36], 0);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_SUPPORT_GCHANEL] = IsSupport(data[36], 1);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_SUPPORT_BCHANEL] = IsSupport(data[36], 2);
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_IC_TYPE_IN_STM23QT] = IsSupport(data[36], 3);
            ScannerFunctionDictionary[ScannerFunctionListEnum.IS_IC_TYPE_IN_STM32] = IsSupport(data[36], 4);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_LEVEL9] = IsSupport(data[36], 5);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_LEVEL11] = IsSupport(data[36], 6);
            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMABRIGHT_CORR_LEVEL13] = IsSupport(data[36], 7);

            ScannerFunctionDictionary[ScannerFunctionListEnum.EXTEND_SUPPORT_SHIFTSETTING] = IsSupport(data[37], 0);
            ScannerFunctionDictionary[ScannerFunctionListEnum.EXTEND_SUPPORT_TESTCONFIG] = IsSupport(data[37], 1);
            ScannerFunctionDictionary[ScannerFunctionListEnum.EXTEND_SUPPORT_COLOREXTEND] = IsSupport(data[37], 2);
            ScannerFunctionDictionary[ScannerFunctionListEnum.EXTEND_SUPPORT_FDBKCONFIG] = IsSupport(data[37], 3);
            ScannerFunctionDictionary[ScannerFunctionListEnum.EXTEND_SUPPORT_SUBFIELDMODE] = IsSupport(data[37], 4);
            ScannerFunctionDictionary[ScannerFunctionListEnum.EXTEND_SUPPORT_MANAGETACHIP] = IsSupport(data[37], 5);
            ScannerFunctionDictionary[ScannerFunctionListEnum.EXTEND_SUPPORT_ADJUST_PERCENT] = IsSupport(data[37], 6);
            ScannerFunctionDictionary[ScannerFunctionListEnum.EXTEND_SUPPORT_CHANGECOLOR] = IsSupport(data[37], 7);

            // Only bits 0 to 3 of byte 38 are decoded, and its upper four bits are ignored.
            ScannerFunctionDictionary[ScannerFunctionListEnum.SUPPORT_SUBFIELD_WRITE_WIRTE_REG] = IsSupport(data[38], 0);
            ScannerFunctionDictionary[ScannerFunctionListEnum.SUPPORT_LOW_AND_HIGH_CURRENT_ADJUST] = IsSupport(data[38], 1);
            ScannerFunctionDictionary[ScannerFunctionListEnum.INDEPENDENTCOLOR_SUPPORT_EXTEND] = IsSupport(data[38], 2);
            ScannerFunctionDictionary[ScannerFunctionListEnum.SCAN_SUPPORT_UTCSET] = IsSupport(data[38], 3);

            ScannerFunctionDictionary[ScannerFunctionListEnum.GAMMA_SUPPORT_CHANNEL_REFRESH] = IsSupport(data[39], 4);
            ScannerFunctionDictionary[ScannerFunctionListEnum.SUPPORT_TEMPERATURE] = IsSupport(data[39], 3);

            ScannerFunctionDictionary[ScannerFunctionListEnum.SUPPORT_DCLK] = IsSupport(data[40], 2);
            ScannerFunctionDictionary[ScannerFunctionListEnum.UTC_MIX_SET] = IsSupport(data[43], 5);
            ScannerFunctionDictionary[ScannerFunctionListEnum.SUPPORT_TEMPERATURE_NEW] = IsSupport(data[40], 4);
            ScannerFunctionDictionary[ScannerFunctionListEnum.SUPPORT_TEMPERATURE_OFFSET] = IsSupport(data[44], 5);
            // The two functions 025's screen-effect reader asks this table for; the tree names no bit of
            // the table for them: byte 42 bits 0 and 1 are PLACEHOLDERS (a byte neither copy of this
            // parser reads).
            ScannerFunctionDictionary[ScannerFunctionListEnum.Scanner_18BitModel] = IsSupport(data[42], 0);
            ScannerFunctionDictionary[ScannerFunctionListEnum.ScannerFunctionData_ColorManageCoef] = IsSupport(data[42], 1);

            return true;
        }

        private void IntialScannerFunctionInfoDic()
        {
            // Assigns a new dictionary instead of clearing the old one, so a dictionary a caller
            // got earlier through the property keeps its contents.
            _scannerFunctionDictionary = new Dictionary<ScannerFunctionListEnum, bool>();
            foreach (ScannerFunctionListEnum enumValue in Enum.GetValues(typeof(ScannerFunctionListEnum)))
            {
                // Enum.GetValues returns one entry per name, so two names that share an underlying
                // value give the same key twice; this branch stops Add from throwing on that
                // duplicate.
                if (_scannerFunctionDictionary.ContainsKey(enumValue))
                {
                    _scannerFunctionDictionary[enumValue] = false;
                }
                else
                {
                    _scannerFunctionDictionary.Add(enumValue, false);
                }
            }
        }
        /// <summary>
        /// 判断是否支持
        /// </summary>
        /// <param name="data"></param>
        /// <param name="functionIndex"></param>
        /// <returns></returns>
        private bool IsSupport(byte data, byte functionIndex)
        {
            // Indexes above 7 return false instead of shifting past the byte.
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            // A shift binds tighter than &, so this tests bit functionIndex. For example, data
            // 0x0A with index 1 gives 0x05 & 1 = 1, which is true, and with index 2 gives 0x02 & 1
            // = 0, which is false.
            if ((data >> functionIndex & 1) == 1)
            {
                return true;
            }
             return false;
        }

        /// <summary>
        /// 校验和和校验码是否一致，并且对表格是否需要使用做出判断
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool CheckIsSuceed(byte[] data)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // The sum covers the 60 bytes at indexes 34 to 93, starting with the flag bytes. It is
            // at most 60 × 255 = 15300, so the int cannot overflow and compares directly with the
            // 16-bit code.
            int checkSum = 0;
            UInt16 tableVersion = (UInt16)((data[33] << 8) | data[32]);
            // The expected checksum is stored little-endian at bytes 94 and 95, right after the
            // summed region.
            UInt16 checkCode = (UInt16)((data[95] << 8) | data[94]);

            for (int i = 0; i < 60; i++)
            {
                checkSum += data[34 + i];
            }

            // Versions 1 and 65535 pass without a checksum test, any other version above 1 must
            // match the sum, and version 0 is rejected. For example, version 2 with bytes summing
            // to 300 (0x012C) passes only if data[94] = 0x2C and data[95] = 0x01.
            if (tableVersion == 1 || tableVersion == 65535)
            {
                return true;
            }
            else if (tableVersion > 1 && checkSum == checkCode)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
