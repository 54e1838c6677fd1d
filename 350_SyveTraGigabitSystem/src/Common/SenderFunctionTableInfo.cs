/*
 * Records which functions a sending card supports, decoded from a status block the card returns.
 * The constructor fills the dictionary with false for every SenderFunctionTable value.
 * GetSenderFunctionInfoFromBytes first checks the block's length and checksum. It then takes the
 * card ID and version and sets each capability flag from one bit of bytes 34–37. A block that
 * fails the checks returns false and leaves the earlier state unchanged.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class SenderFunctionTableInfo
    {
        #region FieldProperty

        public ushort SenderMuduleID   //发送卡ID
        {
            get;
            set;
        }

        public ushort Version          //卡功能状态信息版本
        {
            get;
            set;
        }

        public Dictionary<SenderFunctionTable, bool>  SenderFunctionDictionary  //发送卡功能开启信息字典 0：不支持，1：支持
        {
            get
            {
                return _senderFunctionDictionary;
            }
            set
            {
                _senderFunctionDictionary = value;
            }
        }

        private Dictionary<SenderFunctionTable, bool> _senderFunctionDictionary = new Dictionary<SenderFunctionTable, bool>();
        #endregion

        #region Method
        public SenderFunctionTableInfo()
        {
            IntialSenderFunctionInfoDic();
        }
        /// <summary>
        /// On success, ID and Version are read little-endian from bytes 0–1 and 32–33. Flag BIT n
        /// comes from bit n % 8 of byte 34 + n / 8. For example, BIT10 comes from bit 2 of byte 35,
        /// and BIT25 from bit 1 of byte 37. Dictionary entries not assigned below keep their
        /// current value.
        /// </summary>
        public bool GetSenderFunctionInfoFromBytes(byte[] data)
        {
            if ((data == null) || (data.Length < MaxValueInfo.MAX_SENDER_FUNCTION_TABLE_LEN) || (!CheckIsSuceed(data)))
            {
                return false;
            }
            SenderMuduleID = (ushort)((data[1] << 8) | data[0]);
            Version = (ushort)((data[33] << 8) | data[32]);

            // The public setter can replace the dictionary with null or an empty one. Rebuilding
            // it here ensures the indexer assignments below have every key present.
            if (SenderFunctionDictionary == null || SenderFunctionDictionary.Count == 0)
            {
                IntialSenderFunctionInfoDic();
            }

            #region 发送卡功能信息
            //支持6bbg;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT0] = IsSupport(data[34], 0); 

            //暗场开关;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT1] = IsSupport(data[34], 1);  

            //aging模式播放;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT2] = IsSupport(data[34], 2);  

            //支持端口参数调整;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT3] = IsSupport(data[34], 3);  

            //支持PMDATA;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT4] = IsSupport(data[34], 4);  

            //支持矫正功能;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT5] = IsSupport(data[34], 5);

            //支持冗余数据;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT6] = IsSupport(data[34], 6); 

            //支持白边调制;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT7] = IsSupport(data[34], 7);

            //支持鬼像测试;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT8] = IsSupport(data[35], 0);  

            //支持高亮散点输出;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT9] = IsSupport(data[35], 1);

            //支持行场PWM的SET ENH功能;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT10] = IsSupport(data[35], 2);  

            //支持行场PWM的SET ELH功能;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT11] = IsSupport(data[35], 3);  

            //支持GOE1023输出;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT12] = IsSupport(data[35], 4);  

            //支持逻辑宽度功能;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT13] = IsSupport(data[35], 5);

            //支持5-5-5参数恢复默认值功能;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT14] = IsSupport(data[35], 6); 

            //支持12Bit模式;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT15] = IsSupport(data[35], 7);

            //支持10Bit模式;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT16] = IsSupport(data[36], 0);  

            //支持端口有效性读回；
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT17] = IsSupport(data[36], 1);

            //支持端口最优配置算法;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT18] = IsSupport(data[36], 2);  

            //支持端口长宽与像素密度调整功能;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT19] = IsSupport(data[36], 3);  

            //支持最大亮度调整;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT20] = IsSupport(data[36], 4);  

            //支持gammatable虚拟索引功能;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT21] = IsSupport(data[36], 5);

            //是否支持gammatable调节功能;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT22] = IsSupport(data[36], 6); 

            //gammatable调节功能是否被CTRL占用;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT23] = IsSupport(data[36], 7);

            //AGING数据不用带有AGING屏序号;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT24] = IsSupport(data[37], 0);  

            //支持以字符串等新格式显示AGING类型;
            SenderFunctionDictionary[SenderFunctionTable.SENDER_FUNCTIONTABLE_BIT25] = IsSupport(data[37], 1);
            #endregion

            return true;
        }

        /// <summary>
        /// Builds a new dictionary with every enum value set to false. The ContainsKey branch
        /// covers enum names that share a numeric value, which Enum.GetValues returns more than
        /// once and which Add would reject as duplicate keys.
        /// </summary>
        private void IntialSenderFunctionInfoDic()
        {
            _senderFunctionDictionary = new Dictionary<SenderFunctionTable, bool>();
            foreach (SenderFunctionTable functionTableEnum in Enum.GetValues(typeof(SenderFunctionTable)))
            {
                if (_senderFunctionDictionary.ContainsKey(functionTableEnum))
                {
                    _senderFunctionDictionary[functionTableEnum] = false;
                }
                else
                {
                    _senderFunctionDictionary.Add(functionTableEnum, false);
                }
            }
        }

        /// <summary>
        /// Tests bit functionIndex of data, counting bit 0 as least significant. An index above 7
        /// returns false. For example, data 0x05 with index 2 gives (0x05 &gt;&gt; 2) &amp; 1 = 1,
        /// so the result is true.
        /// </summary>
        private bool IsSupport(byte data, byte functionIndex)
        {
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            if (((data>>functionIndex)&1)==1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Requires at least 256 bytes. The checksum is the sum of the 60 bytes at offsets 34–93
        /// plus 0x5555, compared with the little-endian value at bytes 94–95. The ID and version
        /// bytes are not included. The largest sum, 60 × 255 + 0x5555 = 37145, fits in a ushort. If
        /// all 60 bytes are zero, bytes 94 and 95 must both be 0x55.
        /// </summary>
        private bool CheckIsSuceed(byte[] data)
        {
            if ((data == null) || (data.Length < 256))
            {
                return false;
            }
            int addsum = 0;
            byte value1 = data[33];
            byte value2 = data[32];
            ushort sumcode = (ushort)((data[95] << 8) | data[94]);
            for (int i = 0; i < 60; i++)
            {
                addsum += data[(34 + i)];
            }
            addsum += 0x5555;
            if (addsum == sumcode)
            {
                return true;
            }
            return false;
        }
        #endregion
    }

}
