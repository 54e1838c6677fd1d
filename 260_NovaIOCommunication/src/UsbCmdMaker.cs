/*
 * Builds byte packets for the USB link: 31-byte command headers that announce a read or write
 * length, a header-plus-payload write packet and a fixed 23-byte test packet. It also finds where
 * a status block ends in received bytes. The header builders share one Random for bytes 4–7 and
 * write integers little-endian. The ref overloads fill the caller's array in place, so one header
 * buffer can be reused.
 */
using System;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace Nova.IO.Communication
{
    public class UsbCmdMaker
    {
        public static Random Rand = new Random();

        //打包SCSI命令读MF码
        public static byte[] MakeReadPackCmd(int readDataLen, ref byte[] data)
        {
            // data must hold at least 23 bytes. Only indices 0–15 and 22 are written, so the rest
            // keep what the array already held. Next(int.MaxValue) is never negative, and its
            // bytes land little-endian in 4–7.
            int dataLen = Rand.Next(int.MaxValue);
            data[0] = 0x55;
            data[1] = 0x53;
            data[2] = 0x42;
            data[3] = 0x43;
            data[4] = (byte)dataLen;
            data[5] = (byte)(dataLen >> 8);
            data[6] = (byte)(dataLen >> 16);
            data[7] = (byte)(dataLen >> 24);
            // Little-endian length: a readDataLen of 36 gives 24 00 00 00 in bytes 8–11.
            data[8] = (byte)readDataLen;
            data[9] = (byte)(readDataLen >> 8);
            data[10] = (byte)(readDataLen >> 16);
            data[11] = (byte)(readDataLen >> 24);
            data[12] = 0x80;
            data[13] = 0x00;
            data[14] = 0x10;
            data[15] = 0xA3;

            data[22] = 0x01;
            return data;
        }

        //打包SCSI命令写MF码
        public static byte[] MakeWritePackCmd(int writeDataLen, ref byte[] data)
        {
            // Same layout as the read header, with writeDataLen in bytes 8–11 and different values
            // at bytes 12 and 15.
            int dataLen = Rand.Next(int.MaxValue);
            data[0] = 0x55;
            data[1] = 0x53;
            data[2] = 0x42;
            data[3] = 0x43;
            data[4] = (byte)dataLen;
            data[5] = (byte)(dataLen >> 8);
            data[6] = (byte)(dataLen >> 16);
            data[7] = (byte)(dataLen >> 24);
            data[8] = (byte)writeDataLen;
            data[9] = (byte)(writeDataLen >> 8);
            data[10] = (byte)(writeDataLen >> 16);
            data[11] = (byte)(writeDataLen >> 24);
            data[12] = 0x00;
            data[13] = 0x00;
            data[14] = 0x10;
            data[15] = 0xA2;

            data[22] = 0x01;
            return data;
        }

        //打包SCSI命令写MF码
        public static byte[] MakeWritePackCmd(byte[] buffer)
        {
            // Here the length field counts header plus payload, and bytes 4–7 are fixed. A 10-byte
            // buffer gives len 41, bytes 8–11 of 29 00 00 00, and the payload at indices 31–40.
            int len = buffer.Length + 31;
            byte[] data = new byte[len];

            data[0] = 0x55;
            data[1] = 0x53;
            data[2] = 0x42;
            data[3] = 0x43;

            data[4] = 0x10;
            data[5] = 0x10;
            data[6] = 0x66;
            data[7] = 0x10;

            data[8] = (byte)len;
            data[9] = (byte)(len >> 8);
            data[10] = (byte)(len >> 16);
            data[11] = (byte)(len >> 24);
            data[12] = 0x00;
            data[13] = 0x00;
            data[14] = 0x10;
            data[15] = 0xA2;

            data[22] = 0x01;
            Array.Copy(buffer, 0, data, 31, buffer.Length);
            return data;
        }

        //打包SCSI命令写MF码
        public static byte[] MakeTestPackCmd()
        {
            //开锁命令
            int len = 23;
            byte[] data = new byte[len];

            data[0] = 0x55;
            data[1] = 0xAA;
            data[2] = 0x00;
            data[3] = 0xE5;
            data[4] = 0xFE;
            data[5] = 0x00;
            data[6] = 0x00;
            data[7] = 0x00;
            data[8] = 0x00;
            data[9] = 0x00;
            data[10] = 0x01;
            data[11] = 0x00;
            data[12] = 0x0E;
            data[13] = 0x00;
            data[14] = 0x00;
            data[15] = 0x01;
            data[16] = 0x03;
            data[17] = 0x00;

            data[18] = 0x01;
            data[19] = 0x00;
            data[20] = 0x00;
            data[21] = 0x4C;
            data[22] = 0x57;
            return data;
        }

        public static int FindValidDataLend(byte[] buffer)
        {
            //新协议标志位
            byte[] flag = new byte[4] { 0x55, 0x53, 0x42, 0x53 };

            // index counts marker bytes matched in a row. A mismatching byte restarts the count at
            // 1 when it equals the first marker byte. No proper prefix of the marker is also a
            // suffix, so no match is skipped.
            int index = 0;
            for (int i = 0; i < buffer.Length; i++)
            {
                if (buffer[i] == flag[index])
                {
                    index++;
                }
                else
                {
                    index = buffer[i] == flag[0] ? 1 : 0;
                }

                if (index == flag.Length)
                {
                    // i is the last marker byte, so i − 4 + 1 is the marker start and the result
                    // is 13 past it: a marker at 100–103 returns 113.
                    return i - index + 1 + 13;
                }
            }
            
            // Without a complete marker the full length is returned; an empty buffer gives 0.
            return buffer.Length;
        }
    }
}
