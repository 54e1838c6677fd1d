/*
 * Decodes a sender card function table into a 16-bit version and a map from each SendFunction
 * member to a supported flag. The constructor fills the map with every member set to false.
 * GetSenderFunctionInfoFromBytes checks the length, reads the version from bytes 00 and 01, and
 * reads single flags from bytes 04 to 06 through IsSupport, updating the map in place.
 */
using System;
using System.Collections.Generic;
using HardwareFunctionManager.Mode;

namespace HardwareFunctionManager
{
    /// <summary>
    /// 控制器功能表描述(取自于主控系统功能表，保留主控功能表原有数据)
    /// </summary>
    public class SenderFunctionListInfo
    {
        public UInt16 Version { get; set; }

        /// <summary>
        /// The setter is public, so the map can be replaced or set to null; a null or empty map is
        /// rebuilt before any flags are written.
        /// </summary>
        public Dictionary<SendFunction, bool> SenderFunctionDictionary { get; set; }


        public SenderFunctionListInfo()
        {
            IntialScannerFunctionInfoDic();
        }

        /// <summary>
        /// 根据需要，添加回读信息至以下函数及结构体，如果之后回读和设置编辑不需要更改当前函数，更改函数语句：
        /// this.ABL这样的语句，this用实际实例替代
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool GetSenderFunctionInfoFromBytes(byte[] data)
        {
            // Replies of 64 bytes or more are accepted, and only bytes 00 to 06 are read. Null or
            // shorter data returns false and changes nothing.
            if (data == null || data.Length < 64)
            {
                return false;
            }
            else
            {
                // Little-endian: byte 00=0x05 and byte 01=0x01 give version 0x0105.
                Version = (UInt16)(data[0x01] << 8 | data[0x00]);
                if (SenderFunctionDictionary == null || SenderFunctionDictionary.Count == 0)
                {
                    IntialScannerFunctionInfoDic();
                }
                // Bytes 02 and 03 are not read, and UnKnow is never assigned, so it stays false.
                SenderFunctionDictionary[SendFunction.ABL] = IsSupport(data[0x04], 3);
                SenderFunctionDictionary[SendFunction.ITMO] = IsSupport(data[0x04], 4);
                SenderFunctionDictionary[SendFunction.EDE] = IsSupport(data[0x04], 5);
                SenderFunctionDictionary[SendFunction.FreeRoute] = IsSupport(data[0x04], 6);
                SenderFunctionDictionary[SendFunction.Authorize] = IsSupport(data[0x05], 6);
                SenderFunctionDictionary[SendFunction.ResolutionRatio] = IsSupport(data[0x06], 1);
                SenderFunctionDictionary[SendFunction.SupportScanHDR10BitGamma] = IsSupport(data[0x06], 3);
                SenderFunctionDictionary[SendFunction.VirtualPixel] = IsSupport(data[0x05], 4);
                SenderFunctionDictionary[SendFunction.BiggerLoad] = IsSupport(data[0x05], 5);
                SenderFunctionDictionary[SendFunction.ReturnFactory] = IsSupport(data[0x06], 0);
                SenderFunctionDictionary[SendFunction.OnlySenderMode] = IsSupport(data[0x06], 2);
                return true;
            }
        }

        private void IntialScannerFunctionInfoDic()
        {
            // Each call assigns a new dictionary, so a map obtained earlier no longer follows this
            // object.
            SenderFunctionDictionary = new Dictionary<SendFunction, bool>();
            foreach (SendFunction item in Enum.GetValues(typeof(SendFunction)))
            {
                if (SenderFunctionDictionary.ContainsKey(item))
                {
                    SenderFunctionDictionary[item] = false;
                }
                else
                {
                    SenderFunctionDictionary.Add(item, false);
                }
            }
        }

        /// <summary>
        /// 解析控制卡信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="functionIndex"></param>
        /// <returns></returns>
        private bool IsSupport(byte data, byte functionIndex)
        {
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            // Bit 0 is the least significant: data 0x08 with index 3 gives true, which is how byte
            // 04 bit 3 sets ABL.
            if (((data >> functionIndex) & 0x1) == 1)
            {
                return true;
            }
            return false;
        }

    }
}
