namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// 数据区域定义。禁止添加与第三代无关的常量定义，必须要保证本文件中常量的归属性。
    /// </summary>
    public class ThirdGenerationProtocolParserDefine
    {
        /// <summary>
        /// 对传入的 int 型数据进行重组
        /// </summary>
        /// <param name="bytes">返回的重组后的数据</param>
        /// <param name="length">数据长度</param>
        /// <param name="data">数据</param>
        public static void PatchDataWithoutUnLockCodes(out byte[] bytes, int length, int data)
        {
            // Writes data least significant byte first (little-endian). Example: data 0x00001234
            // with length 2 gives {0x34, 0x12}. Length 0 gives an empty array, and a negative
            // length makes the array allocation throw.
            bytes = new byte[length];
            int index = 0;
            for (int dataIndex = 0; dataIndex < length; dataIndex++)
            {
                // C# masks an int shift count to 5 bits, so from byte index 4 onward the shift
                // wraps. With length 5, byte 4 repeats byte 0. The right shift is arithmetic, so a
                // negative data value fills the upper bytes with its sign.
                bytes[dataIndex] = (byte)(data >> index);
                index += 8;
            }
        }

        /// <summary>
        /// 对传入的数据进行打包,不包含解锁码
        /// </summary>
        /// <param name="outputBytes">返回的数据</param>
        /// <param name="data">数据</param>
        /// <param name="dataLength">数据长度</param>
        public static void PatchBytesWithoutUnlockCodes(out byte[] outputBytes, byte[] data, int dataLength)
        {
            // Copies the first dataLength bytes, so a longer data array is truncated.
            outputBytes = new byte[dataLength];
            // Array.Copy throws when data is null or shorter than dataLength, and then no buffer
            // is returned.
            System.Array.Copy(data, outputBytes, dataLength);
        }

        /// <summary>
        /// 计算机地址
        /// </summary>
        public static byte ComputerAddr = 0xFE;
    }
}
