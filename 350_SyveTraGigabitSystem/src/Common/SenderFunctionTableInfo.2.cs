/*
 * Decodes a sender card's function table into a module ID, a table version and a dictionary of
 * support flags keyed by SenderFunctionTable. It follows the same path as the scan board decoder.
 * The constructor sets every enum value to false, and GetSenderFunctionInfoFromBytes runs
 * CheckIsSuceed before it reads the header and maps bits of bytes 34 to 37 into the dictionary.
 * Unlike the scan board check, this one ignores the table version and requires the stored code to
 * equal the byte sum plus 0x5555.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class SenderFunctionTableInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public UInt16 SenderMuduleID { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public UInt16 Version { get; set; }

        private Dictionary<SenderFunctionTable, bool> _senderFunctionDictionary = new Dictionary<SenderFunctionTable, bool>();
        public Dictionary<SenderFunctionTable, bool> SenderFunctionDictionary
        {
            get { return _senderFunctionDictionary; }
            set { _senderFunctionDictionary = value; }
        }


        public SenderFunctionTableInfo()
        {
            IntialSenderFunctionInfoDic();
        }

        /// <summary>
        /// byte数组转换为发送卡功能信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool GetSenderFunctionInfoFromBytes(byte[] data)
        {
            // The length limit comes from MaxValueInfo, and CheckIsSuceed separately rejects
            // anything under 256 bytes, so input must meet both; a false return changes no
            // property.
            if (data == null || data.Length < MaxValueInfo.MAX_SENDER_FUNCTION_TABLE_LEN || !CheckIsSuceed(data))
            {
                return false;
            }
            // The ID is little-endian at bytes 0 and 1, and the version at bytes 32 and 33; the
            // version is only stored, not checked.
            SenderMuduleID = (UInt16)((data[1] << 8) | data[0]);
            Version = (UInt16)((data[33] << 8) | data[32]);
            // Rebuilds the dictionary when the public setter left it null or empty. After a
            // rebuild, members not written below stay false.
            if (SenderFunctionDictionary == null || SenderFunctionDictionary.Count == 0)
            {
                IntialSenderFunctionInfoDic();
            }
            // Each flag is one bit of byte 34 with bit 0 as the lowest. For example, 0x41 sets
            // IS_SUPPORT_SENDER_VER and IS_SUPPORT_SINGLE_GAMMA to true and the other six to
            // false.
            SenderFunctionDictionary[SenderFunctionTable.IS_SUPPORT_SENDER_VER] = IsSupport(data[34], 0);
            SenderFunctionDictionary[SenderFunctionTable.IS_SUPPORT_HW_VER] = IsSupport(data[34], 1);
            SenderFunctionDictionary[SenderFunctionTable.IS_SUPPORT_LINK_STATE] = IsSupport(data[34], 2);
            SenderFunctionDictionary[SenderFunctionTable.IS_SUPPORT_PORT_PACKAGE_CNT] = IsSupport(data[34], 3);
            SenderFunctionDictionary[SenderFunctionTable.IS_SUPPORT_NET_URGENT] = IsSupport(data[34], 4);
            SenderFunctionDictionary[SenderFunctionTable.IS_SUPPORT_VOLTAGE_BRIGHTNESS_AUTO_STORAGE] = IsSupport(data[34], 5);
            SenderFunctionDictionary[SenderFunctionTable.IS_SUPPORT_SINGLE_GAMMA] = IsSupport(data[34], 6);
            SenderFunctionDictionary[SenderFunctionTable.IS_SUPPORT_CHANGE_GHOST_COLOR] = IsSupport(data[34], 7);

            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_FRANGLE_VERIFY] = IsSupport(data[35], 0);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_LOW_DELAY_LOCAL_MODE_CHANGE] = IsSupport(data[35], 1);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_LOW_DELAY_NET_DOMAIN_EXCHANGE] = IsSupport(data[35], 2);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_LOW_DELAY_BY_POWER] = IsSupport(data[35], 3);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_LOW_DELAY_DVI_CHANGE] = IsSupport(data[35], 4);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_LOW_DELAY_INDEPENDENT] = IsSupport(data[35], 5);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_LOW_DELAY_LOCAL_DIRECT] = IsSupport(data[35], 6);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_BACKUP_TEST_MODE] = IsSupport(data[35], 7);

            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_LOW_DELAY_DVI_CHANGE2] = IsSupport(data[36], 0);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_DOWN_LINKSPEED] = IsSupport(data[36], 1);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_NET_COMM_LINKSPEED_EXCHANGE] = IsSupport(data[36], 2);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_6300SET_INDEPENDENT_PARAM] = IsSupport(data[36], 3);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_SYNC_SPECIAL_POINTER] = IsSupport(data[36], 4);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_DISABLE_RECEIVE_ASYN_SCANTABLE] = IsSupport(data[36], 5);
            SenderFunctionDictionary[SenderFunctionTable.IS_SNPPORT_DISABLE_RECEIVE_ASYN_SCANTABLE2] = IsSupport(data[36], 6);
            SenderFunctionDictionary[SenderFunctionTable.SUPPORT_SET_ROTATE] = IsSupport(data[36], 7);

            // Byte 37 contributes only bits 0 and 1, and its other six bits are not decoded.
            SenderFunctionDictionary[SenderFunctionTable.SUPPORT_SET_AUTO_BACKUP_TEST_MODE] = IsSupport(data[37], 0);
            SenderFunctionDictionary[SenderFunctionTable.SUPPORT_SCAN_LINE_SPEED] = IsSupport(data[37], 1);
            return true;
        }

        private void IntialSenderFunctionInfoDic()
        {
            // Creates a new instance, so a dictionary a caller got earlier from the property is
            // not changed.
            _senderFunctionDictionary = new Dictionary<SenderFunctionTable, bool>();
            foreach (SenderFunctionTable enumValue in Enum.GetValues(typeof(SenderFunctionTable)))
            {
                // Guards Add against enum names that share one value, since Enum.GetValues reports
                // such a value once per name.
                if (_senderFunctionDictionary.ContainsKey(enumValue))
                {
                    _senderFunctionDictionary[enumValue] = false;
                }
                else
                {
                    _senderFunctionDictionary.Add(enumValue, false);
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
            // An index above 7 returns false; otherwise bit functionIndex of data is tested, so
            // data 0x80 with index 7 gives true.
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            if ((data >> functionIndex & 1) == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 校验和和校验码是否一致
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool CheckIsSuceed(byte[] data)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }

            int checkSum = 0;
            UInt16 tableVersion = (UInt16)((data[33] << 8) | data[32]);
            UInt16 checkCode = (UInt16)((data[95] << 8) | data[94]);

            // Sums the 60 bytes at indexes 34 to 93. The largest possible sum, 15300, plus 0x5555
            // (21845) is 37145, which still fits the 16-bit code stored at bytes 94 and 95.
            for (int i = 0; i < 60; i++)
            {
                checkSum += data[34 + i];
            }
            // With this offset, flag bytes that sum to 300 need a stored code of 0x5681, meaning
            // data[94] = 0x81 and data[95] = 0x56.
            checkSum += 0x5555;
            if (checkSum == checkCode)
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
