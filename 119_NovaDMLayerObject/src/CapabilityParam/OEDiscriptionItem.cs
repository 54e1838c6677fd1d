/*
 * Describes one OE table entry as a header of gray settings and subfield counts followed by one
 * record per color bit, and converts it to and from bytes. ToBytes writes ten header bytes, pads
 * the header with zeros to s_headCount (54) bytes, then appends each EachBitSubFieldsInfo record
 * of ItemDataLen bytes. FromBytes reads the same offsets back, so any layout change must be made
 * in both methods.
 */
using System.Collections.Generic;

namespace Nova.DMLayer.Object.CapabilityParam
{ 
    /// <summary>
    /// OE表描述符的Item
    /// </summary>
    public class OEDiscriptionItem
    {
        
        /// <summary>
        /// 灰度实现方式:1-消顶方式；0-平衡方式
        /// </summary>
        public GrayRealizeType GrayRealize
        {
            get { return _grayRealize; }
            set { _grayRealize = value; }
        }
        /// <summary>
        /// 低灰查询模式
        /// </summary>
        public LowGrayQueryMode LowGrayQuery
        {
            get { return _lowGrayQuery; }
            set { _lowGrayQuery = value; }
        }
        /// <summary>
        ///  StatusData0 灰度位宽
        /// </summary>
        public byte GrayBitMode
        {
            get { return _grayBitMode; }
            set { _grayBitMode = value; }
        }
        /// <summary>
        /// StatusData2 灰度优化
        /// </summary>
        public GrayModeType GrayMode
        {
            get { return _grayMode; }
            set { _grayMode = value; }
        }
        /// <summary>
        /// 总的子场总数
        /// </summary>
        public int TotalSubFieldsNum
        {
            get { return _totalSubFieldsNum; }
            set { _totalSubFieldsNum = value; }
        }

        /// <summary>
        /// 子场部分（整场/前场/后场）的子场数量
        /// </summary>
        public int SubFieldPartsNum
        {
            get { return _subFieldPartsNum; }
            set { _subFieldPartsNum = value; }
        }

        /// <summary>
        /// 灰度为15位时的颜色输出权重强度
        /// </summary>
        public byte Bit15SingleWeight
        {
            get { return _bit15SingleWeight; }
            set { _bit15SingleWeight = value; }
        }

        /// <summary>
        /// 每一个颜色BIT的属性
        /// </summary>
        public List<EachBitSubFieldsInfo> BitSubFieldsInfoList
        {
            // The setter swaps the list instance, and ToBytes and FromBytes both work on whichever
            // list is current.
            get { return _bitSubFieldsInfo; }
            set { _bitSubFieldsInfo = value; }
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            var resultDataList = new List<byte>();

            // The header layout is: byte 0 gray realize, byte 1 low-gray query, bytes 2-3 total
            // subfields, bytes 4-5 subfield parts (both low byte first), byte 6 item count, byte 7
            // gray bit mode, byte 8 gray mode, byte 9 weight. Enum values are cast straight to one
            // byte.
            resultDataList.Add((byte)this.GrayRealize);
            resultDataList.Add((byte)this.LowGrayQuery);
            resultDataList.Add((byte)this.TotalSubFieldsNum);
            resultDataList.Add((byte)(this.TotalSubFieldsNum >> 8));
            resultDataList.Add((byte)this.SubFieldPartsNum);
            resultDataList.Add((byte)(this.SubFieldPartsNum >> 8));
            // The item count takes a single byte, so FromBytes can read back at most 255 items.
            resultDataList.Add((byte)this.BitSubFieldsInfoList.Count);
            resultDataList.Add(this.GrayBitMode);
            resultDataList.Add((byte)this.GrayMode);
            resultDataList.Add(this.Bit15SingleWeight);

            //头部之后是每一项信息
            var remainHeadCount = s_headCount - resultDataList.Count;
            // Pads the header to 54 bytes so items always start at offset 54; with 10 header bytes
            // this adds 44 zeros.
            for (int i = 0; i < remainHeadCount; i++)
            {
                resultDataList.Add(0);
            }

            // Each item adds ItemDataLen bytes, so three items give 54 + 3 × 16 = 102 bytes.
            for (int i = 0; i < this.BitSubFieldsInfoList.Count; i++)
            {
                var item = this.BitSubFieldsInfoList[i];
                var itemBytes = item.ToBytes();
                for (int j = 0; j < itemBytes.Length; j++)
                {
                    resultDataList.Add(itemBytes[j]);
                }
            }

            var res = new byte[resultDataList.Count];
            resultDataList.CopyTo(res);

            return res;
        }

        /// <summary>
        /// 从字节数组转换来的实例
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromBytes(byte[] data)
        {
            int dataIndex = 0;
            //灰度实现方式:1-消顶方式；0-平衡方式
            int grayRealizeType = data[dataIndex++];
            // An undefined value leaves GrayRealize at its current value, so no unnamed enum value
            // is assigned; the same rule applies to the low-gray query and gray mode below.
            if (System.Enum.IsDefined(typeof(GrayRealizeType), grayRealizeType))
            {
                this.GrayRealize = (GrayRealizeType)System.Enum.Parse(typeof(GrayRealizeType), grayRealizeType.ToString());
            }
            //低灰查询模式
            int lowGrayQuery = data[dataIndex++];
            if (System.Enum.IsDefined(typeof(LowGrayQueryMode), lowGrayQuery))
            {
                this.LowGrayQuery = (LowGrayQueryMode)System.Enum.Parse(typeof(LowGrayQueryMode), lowGrayQuery.ToString());
            }
            // This is a low-byte-first 16-bit read: bytes 0x2C and 0x01 give 300.
            this.TotalSubFieldsNum = (data[dataIndex + 1] << 8) + data[dataIndex];
            dataIndex += 2;
            this.SubFieldPartsNum = (data[dataIndex + 1] << 8) + data[dataIndex];
            dataIndex += 2;
            // This count drives the loop below, so data must hold at least 54 + 16 × count bytes
            // or the loop reads past its end.
            var bitSubFieldsInfoCount = data[dataIndex++];
            this.GrayBitMode = data[dataIndex++];
            var grayMode = data[dataIndex++];
            if (System.Enum.IsDefined(typeof(GrayModeType), grayMode))
            {
                this.GrayMode = (GrayModeType)System.Enum.Parse(typeof(GrayModeType), grayMode.ToString());
            }
            this.Bit15SingleWeight = data[dataIndex];

            //从头部之后开始读取每一项数据
            dataIndex = s_headCount;

            //每一项数据
            for (int i = 0; i < bitSubFieldsInfoCount; i++)
            {
                var item = new EachBitSubFieldsInfo(0, 0);
                var itemHexBytes = new byte[EachBitSubFieldsInfo.ItemDataLen];
                for (var j = 0; j < itemHexBytes.Length; j++)
                {
                    itemHexBytes[j] = data[dataIndex + j];
                }

                item.FromBytes(itemHexBytes);

                // Items are appended to the current list without clearing it, so calling FromBytes
                // twice on one instance leaves both sets of items.
                this.BitSubFieldsInfoList.Add(item);
                dataIndex += itemHexBytes.Length;
            }
            // Returns true on every call; input that is too short ends in an index exception, not
            // in false.
            return true;
        }
        #region 属性
        // 灰度实现方式: 1 消顶方式；0 平衡方式
        private GrayRealizeType _grayRealize = GrayRealizeType.BalanceMode;
        // 低灰查询模式：低G查询/ 普通灰度查询
        private LowGrayQueryMode _lowGrayQuery = LowGrayQueryMode.None;
        // 灰度位宽:StatusData0
        private byte _grayBitMode = 15;
        // 灰度模式: 7种灰度优化
        private GrayModeType _grayMode = GrayModeType.NormalLight;
        // 总的子场总数
        private int _totalSubFieldsNum = 0;
        // 子场部分（整场/前场/后场）的子场数量
        private int _subFieldPartsNum = 0;
        // 灰度为15位时的颜色输出权重强度
        private byte _bit15SingleWeight = 1;
        // 属性信息列表
        private List<EachBitSubFieldsInfo> _bitSubFieldsInfo = new List<EachBitSubFieldsInfo>();
        // 头部数量
        private static int s_headCount = 54;
        #endregion
    }
}
