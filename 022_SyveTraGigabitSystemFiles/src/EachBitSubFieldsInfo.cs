namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 16Bit颜色属性信息：一个灰度位占用的子场数（OE描述文件中的一项，16字节）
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

        public EachBitSubFieldsInfo(int bitIndex, int subFieldsNum)
        {
            _bitIndex = bitIndex;
            _subFieldsNum = subFieldsNum;
        }

        /// <summary>
        /// 转换为字节数组：BitIndex，SubFieldsNum（低字节在前），其余补0
        /// </summary>
        public byte[] ToBytes()
        {
            var res = new byte[ItemDataLen];
            res[0] = (byte)this.BitIndex;
            res[1] = (byte)this.SubFieldsNum;
            res[2] = (byte)(this.SubFieldsNum >> 8);
            return res;
        }

        /// <summary>
        /// 从字节数组转换为实体
        /// </summary>
        public bool FromBytes(byte[] data)
        {
            this.BitIndex = data[0];
            this.SubFieldsNum = (data[2] << 8) + data[1];
            return true;
        }

        /// <summary>
        /// 每一项数据所占字节数
        /// </summary>
        public static int ItemDataLen = 16;
    }
}
