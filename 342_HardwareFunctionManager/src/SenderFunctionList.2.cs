/*
 * Reports a sending card's function flags. SenderFunctionList reads the sender's table through
 * HardwareFunctionOperate, passes it to its one SenderFunctionListInfo, and returns that object's
 * dictionary. The decoder starts every SendFunction flag at false. When a buffer of at least 64
 * bytes arrives, it takes the version from bytes 0 and 1 and sets twelve flags from bits of bytes
 * 4, 5 and 6. A null or shorter buffer changes nothing.
 */
using HardwareFunctionManager.Mode;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;

namespace HardwareFunctionManager
{
    public class SenderFunctionList
    {
        /// <summary>
        /// Kept across calls, so a rejected reply returns the previous flags, which are all false
        /// before the first accepted read.
        /// </summary>
        private readonly SenderFunctionListInfo _operateInfo;

        public SenderFunctionList()
        {
            _operateInfo = new SenderFunctionListInfo();
        }

        public Dictionary<SendFunction, bool> GetSenderFunction(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex)
        {
            var rdData = new HardwareFunctionOperate().ReadSenderFunctonData(serverProxy, commPort, senderIndex);

            _operateInfo.GetSenderFunctionInfoFromBytes(rdData);

            return _operateInfo.SenderFunctionDictionary;
        }


        /// <summary>
        /// res only says that some bytes came back; a reply shorter than 64 bytes still sets res
        /// true but leaves the flags unchanged.
        /// </summary>
        public Dictionary<SendFunction, bool> GetSenderFunction(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, out bool res)
        {
            var rdData = new HardwareFunctionOperate().ReadSenderFunctonData(serverProxy, commPort, senderIndex);
            if (rdData != null && rdData.Length !=0 )
            {
                res = true;
            }
            else
            {
                res = false;
            }
            _operateInfo.GetSenderFunctionInfoFromBytes(rdData);
            return _operateInfo.SenderFunctionDictionary;
        }

    }

    public class SenderFunctionListInfo
    {
        public UInt16 Version { get; set; }

        /// <summary>
        /// The public setter can put in null or an empty dictionary; the parse rebuilds it in that
        /// case before writing.
        /// </summary>
        public Dictionary<SendFunction, bool> SenderFunctionDictionary { get; set; }

        public SenderFunctionListInfo()
        {
            IntialScannerFunctionInfoDic();
        }

        public bool GetSenderFunctionInfoFromBytes(byte[] data)
        {
            // Longer buffers are accepted as well; nothing past byte 6 is read.
            if (data == null || data.Length < 64)
            {
                return false;
            }

            // Bytes 0 and 1 are read little-endian: 0x34 followed by 0x12 gives 0x1234.
            Version = (UInt16)((data[1] << 8) | data[0]);
            if (SenderFunctionDictionary == null || SenderFunctionDictionary.Count == 0)
            {
                IntialScannerFunctionInfoDic();
            }

            // Example: data[4] = 0x18 (binary 00011000) makes ABL and ITMO true and EDE and
            // FreeRoute false.
            SenderFunctionDictionary[SendFunction.ABL] = IsSupport(data[4], 3);
            SenderFunctionDictionary[SendFunction.ITMO] = IsSupport(data[4], 4);
            SenderFunctionDictionary[SendFunction.EDE] = IsSupport(data[4], 5);
            SenderFunctionDictionary[SendFunction.FreeRoute] = IsSupport(data[4], 6);
            SenderFunctionDictionary[SendFunction.Authorize] = IsSupport(data[5], 6);
            // Byte 6 supplies bits 0 to 3, in order: ReturnFactory, ResolutionRatio,
            // OnlySenderMode, SupportScanHDR10BitGamma.
            SenderFunctionDictionary[SendFunction.ResolutionRatio] = IsSupport(data[6], 1);
            SenderFunctionDictionary[SendFunction.SupportScanHDR10BitGamma] = IsSupport(data[6], 3);
            SenderFunctionDictionary[SendFunction.VirtualPixel] = IsSupport(data[5], 4);
            SenderFunctionDictionary[SendFunction.BiggerLoad] = IsSupport(data[5], 5);
            SenderFunctionDictionary[SendFunction.ReturnFactory] = IsSupport(data[6], 0);
            SenderFunctionDictionary[SendFunction.OnlySenderMode] = IsSupport(data[6], 2);
            // Reads the same bit as Authorize (byte 5, bit 6), so the two flags are always equal.
            SenderFunctionDictionary[SendFunction.TwoMillionLoad] = IsSupport(data[5], 6);
            return true;
        }


        /// <summary>
        /// Every SendFunction value starts false, UnKnow and SingleCardDuaScreen included; the
        /// parse never writes either of those two, so they stay false.
        /// </summary>
        private void IntialScannerFunctionInfoDic()
        {
            SenderFunctionDictionary = new Dictionary<SendFunction, bool>();
            foreach (SendFunction function in Enum.GetValues(typeof(SendFunction)))
            {
                if (SenderFunctionDictionary.ContainsKey(function))
                {
                    SenderFunctionDictionary[function] = false;
                }
                else
                {
                    SenderFunctionDictionary.Add(function, false);
                }
            }
        }

        /// <summary>
        /// Tests one bit with 0 as the least significant, so data 0x20 with index 5 gives true. An
        /// index above 7 gives false.
        /// </summary>
        private bool IsSupport(byte data, byte functionIndex)
        {
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }

            if (((data >> functionIndex) & 0x01) == 1)
            {
                return true;
            }

            return false;
        }
    }
}
