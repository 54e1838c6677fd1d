/*
 * Holds the PC address byte and two helpers that build payload arrays: one splits an int into
 * bytes, low byte first, and the other copies a prefix.
 */
using System;

namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// 协议解析定义类
    /// </summary>
    public class ThirdGenerationProtocolParserDefine
    {
        /// <summary>
        /// 计算机PC机地址(V4.4)
        /// </summary>
        public static byte ComputerAddr = 0xFE;



        public static void PatchDataWithoutUnLockCodes(out byte[] bytes, int length, int data)
        {
            bytes = new byte[length];
            int shiftPosition = 0;
            for (int i = 0; i < length; i++)
            {
                // Example: data 0x1234 with length 2 gives {0x34, 0x12}. For a length above 4, the
                // int shift count wraps at 32, so bytes repeat.
                bytes[i] = (byte)(data >> shiftPosition);
                shiftPosition += 8;
            }
        }

        public static void PatchBytesWithoutUnlockCodes(out byte[] outputBytes, byte[] data, int dataLength)
        {
            outputBytes = new byte[dataLength];
            System.Array.Copy(data, outputBytes, dataLength);
        }
    }
}
