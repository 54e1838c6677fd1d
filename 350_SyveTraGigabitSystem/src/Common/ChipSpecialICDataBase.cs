/*
 * Holds chip RAM and register tables, both as hex strings and as raw byte arrays, plus a map of
 * the functions a receiving card supports. GetRamTableValue turns one hex string into a fixed
 * 256-byte table: verifyRamStr checks the string first, and GetBytesFromString parses it and
 * reorders the bytes. A string that fails the check gives a table of all zeros instead of an
 * exception.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片特殊数据序列化基类
    /// </summary>
    public class ChipSpecialICDataBase
    {
        /// <summary>
        /// nova400
        /// </summary>
        public virtual string RamAStr { get; set; }
        public virtual string RamBStr { get; set; }
        public virtual string RamCStr { get; set; }
        public virtual string RamDStr { get; set; }
        public virtual string ICRamAStr { get; set; }
        public virtual string ICRamDStr { get; set; }
        /// <summary>
        /// nova100
        /// </summary>
        public virtual string RamA_100Str { get; set; }
        public virtual string RamD_100Str { get; set; }

        /// <summary>
        /// 芯片类型，很多表图操作没有芯片类型，设置为Unknown，此对象不参与序列化
        /// </summary>
        public virtual ChipType ChipType { get; set; } = ChipType.Unknown;

        /// <summary>
        /// nova400
        /// </summary>
        public virtual byte[] RamA { get; set; }
        public virtual byte[] RamB { get; set; }
        public virtual byte[] RamC { get; set; }
        public virtual byte[] RamD { get; set; }
        /// <summary>
        /// nova100
        /// </summary>
        public virtual byte[] RamHeader { get; set; }//RamB

        #region  Chip表比对专用
        public virtual byte[] NormalLatRam { get; set; }
        public virtual byte[] NormalDecodeRAM { get; set; }
        public virtual byte[] NormalRAMA { get; set; }
        public virtual byte[] NormalRAMB { get; set; }
        public virtual byte[] NormalICReg { get; set; }
        public virtual byte[] NormalParamReg { get; set; }
        public virtual byte[] PowerOnLatRam { get; set; }
        public virtual byte[] PowerOnDecodeRAM { get; set; }
        public virtual byte[] PowerOnRAMA { get; set; }
        public virtual byte[] PowerOnRAMB { get; set; }
        public virtual byte[] PowerOnICReg { get; set; }
        public virtual byte[] PowerOnParamReg { get; set; }
        public virtual byte[] SpotCheckLatRam { get; set; }
        public virtual byte[] SpotCheckDecodeRAM { get; set; }
        public virtual byte[] SpotCheckRAMA { get; set; }
        public virtual byte[] SpotCheckRAMB { get; set; }
        public virtual byte[] SpotCheckICReg { get; set; }
        public virtual byte[] SpotCheckParamReg { get; set; }

        public virtual byte[] RBPointLatRam { get; set; }
        public virtual byte[] RBPointDecodeRAM { get; set; }
        public virtual byte[] RBPointRAMA { get; set; }
        public virtual byte[] RBPointRAMB { get; set; }
        public virtual byte[] RBPointICReg { get; set; }
        public virtual byte[] RBPointParamReg { get; set; }
        #endregion

        public ChipSpecialICDataBase()
        {

        }

        /// <summary>
        /// Callers always get a 256-byte array. A null string, or one whose length is not a
        /// multiple of 8, yields all zeros and is never parsed.
        /// </summary>
        public byte[] GetRamTableValue(string ramStr)
        {
            if (!verifyRamStr(ramStr)) {
                return new byte[256];
            }

            return GetBytesFromString(ramStr);        
        }

        /// <summary>
        /// Example: "0102030411223344" parses to 01 02 03 04 11 22 33 44, which is reordered to 04
        /// 03 02 01 44 33 22 11. Zeros then pad the table to 256 bytes.
        /// </summary>
        private byte[] GetBytesFromString(string IcRamString)
        {
            byte[] IcRamInfo = new byte[256];

            // Each pair of hex digits becomes one byte. Convert.ToByte throws FormatException on a
            // pair that is not hex.
            byte[] tmp = new byte[IcRamString.Length / 2];
            for (int i = 0; i < tmp.Length; i++)
            {
                tmp[i] = Convert.ToByte(IcRamString.Substring(i * 2, 2), 16);
            }
            // Reverses the byte order inside every 4-byte group. Because verifyRamStr requires a
            // length that is a multiple of 8, tmp's length is a multiple of 4, so i + 3 stays in
            // range.
            for (int i = 0; i < tmp.Length; i += 4)
            {
                byte chTemp = tmp[i];
                tmp[i] = tmp[i + 3];
                tmp[i + 3] = chTemp;

                chTemp = tmp[i + 1];
                tmp[i + 1] = tmp[i + 2];
                tmp[i + 2] = chTemp;
            }
            // Bytes beyond the parsed data stay zero. Input longer than 512 hex digits would index
            // past the 256-byte table and throw.
            for (int i = 0; i < IcRamString.Length / 2; i++)
            {
                IcRamInfo[i] = tmp[i];
            }

            return IcRamInfo;

        }

        /// <summary>
        /// An empty string passes this check, because 0 % 8 is 0. It then decodes to a table of all
        /// zeros.
        /// </summary>
        private bool verifyRamStr(string ram) 
        {
            if (ram == null || ram.Length % 8 != 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 接收卡支持的功能列表（功能 -> 是否支持）；芯片按它选用RAM数据，为空时取默认数据
        /// </summary>
        public System.Collections.Generic.Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic { get; set; }
    }
}
