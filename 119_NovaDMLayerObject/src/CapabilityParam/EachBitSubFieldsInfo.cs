/*
 * Holds the subfield count for one color bit and packs it into a fixed record of ItemDataLen
 * bytes, which OEDiscriptionItem places after its header and reads back item by item.
 */
namespace Nova.DMLayer.Object.CapabilityParam
{
    /// <summary>
    /// 16Bit颜色属性信息
    /// </summary>
    public class EachBitSubFieldsInfo
    {
        /// <summary>
        /// 颜色属性：BitIndex
        /// </summary>
        public int BitIndex
        {
            get { return _bitIndex; }
            set { _bitIndex = value; }
        }
        private int _bitIndex = 0;

        /// <summary>
        /// 颜色属性：SubFieldsNum
        /// </summary>
        public int SubFieldsNum
        {
            get { return _subFieldsNum; }
            set { _subFieldsNum = value; }
        }
        private int _subFieldsNum = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bitIndex"></param>
        /// <param name="subFieldsNum"></param>
        public EachBitSubFieldsInfo(int bitIndex, int subFieldsNum)
        {
            _bitIndex = bitIndex;
            _subFieldsNum = subFieldsNum;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            // Only the first three bytes are written; the rest of the record stays zero.
            var res = new byte[ItemDataLen];
            res[0] = (byte)this.BitIndex;
            // SubFieldsNum is stored low byte first: 300 gives res[1] = 44 and res[2] = 1. Bits
            // above 16, and BitIndex bits above 8, are dropped.
            res[1] = (byte)this.SubFieldsNum;
            res[2] = (byte)(this.SubFieldsNum >> 8);
            return res;
        }

        /// <summary>
        /// 从字节数组转换为实体
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromBytes(byte[] data)
        {
            this.BitIndex = data[0];
            // Reverses ToBytes, so data needs at least three bytes; 44 and 1 read back as 300.
            // Returns true on every call.
            this.SubFieldsNum = (data[2] << 8) + data[1];
            return true;
        }

        /// <summary>
        /// 每一项数据所占字节数
        /// </summary>
        public static int ItemDataLen = 16;

    }
}
