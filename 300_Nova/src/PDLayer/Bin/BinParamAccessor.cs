/*
 * Reads and writes a bin parameter file made of a 64-byte header followed by length-prefixed
 * blocks, each a 32-byte block header plus its data. GetArrayByBlockList writes the "RCCB" tag and
 * lays out blocks from offset 64 through GetOneBlockData. It then patches the total length,
 * checksum and version into the header. GetBlockListByArray checks the checksum and walks the
 * blocks back into Block objects. All multi-byte fields are little-endian, and the checksum is
 * CaculateCRC's 16-bit additive sum, which TlvBinParamAccessor shares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PDLayer.Bin
{
    public class BinParamAccessor
    {

        /// <summary>
        /// 从bin文件的字节数组转换成块的列表
        /// </summary>
        /// <param name="binArray">bin文件的字节数组</param>
        /// <param name="BlockList">bin文件内多个块的信息</param>
        /// <returns>是否转换成功</returns>
        public static bool GetBlockListByArray(byte[] binArray, out List<Block> BlockList)
        {
            BlockList = new List<Block>();
            byte[] oneBlock = null;
            byte[] oneBlockData = null;
            // Blocks start right after the 64-byte header.
            int start = 64;
            int oneBlockLen = 0;

            //判断文件自身长度
            if ((binArray == null) || (binArray.Length < 64))
            {
                return false;
            }
            //计算校验
            ushort crc = CaculateCRC(binArray, 64, binArray.Length - 64, 0x5555);

            //判断校验
            if (crc != (((binArray[9] << 8) + binArray[8])))
            {
                // The stored checksum sits at header bytes 8 and 9, low byte first. It covers only
                // the bytes from offset 64 on, so header bytes are not verified.
                return false;
            }

            //循环插入每一个块
            while (start < binArray.Length)
            {
                //剩余长度不足以容纳块长度字段，则中断
                if (binArray.Length - start < 4) return false;

                //获取当前块长度
                oneBlockLen = binArray[start] + (binArray[start + 1] << 8) + (binArray[start + 2] << 16) +
                              (binArray[start + 3] << 24);

                //判断长度，块自身长度不可能小于32，也不可能超过剩余长度，可能因为运行bug造成bin文件bug，如果发生bug，则中断
                if (oneBlockLen < 32 || oneBlockLen > binArray.Length - start) return false;

                //截取当前块
                oneBlock = new byte[oneBlockLen];
                // A length field with its top bit set turns negative after the shifts and fails
                // the < 32 test. Because the length lies between 32 and the remaining size, the
                // copy and the data array stay in bounds. Example: a length of 0x28 copies 40
                // bytes, keeps 8 data bytes and moves start forward by 40.
                Array.Copy(binArray, start, oneBlock, 0, oneBlockLen);
                //获取当前块的真正数据
                oneBlockData = new byte[oneBlock.Length - 32];
                Array.Copy(oneBlock, 32, oneBlockData, 0, oneBlockData.Length);

                //下一次循环需要向前移动长度
                start += oneBlockLen;

                //从当前块的信息中获取 地址，延时
                uint regAddr = (uint)(oneBlock[6] + (oneBlock[7] << 8) + (oneBlock[8] << 16) + (oneBlock[9] << 24));
                // Sleep time is 16 bits at block bytes 14 and 15. OverTime at bytes 16 and 17 is
                // not read back, so after a round trip OverTime is 0.
                int sleepTime = oneBlock[14] + (oneBlock[15] << 8);
                //插入到返回队列
                BlockList.Add(new Block()
                {
                    Data = oneBlockData,
                    SleepTime = sleepTime,
                    RegisterAddr = regAddr
                });
            }

            // A 64-byte array with no body and stored bytes 0x55 0x55 passes the checksum, which
            // is 0x5555 over zero bytes, and returns true with an empty list.
            return true;
        }

        /// <summary>
        /// 将块列表转换为字节数组
        /// </summary>
        /// <param name="blocks">块列表(记录传输的必要信息)</param>
        /// <param name="binArray">整个bin文件所对应的字节数组(要传输的数据以及其他信息)</param>
        /// <returns></returns>
        public static bool GetArrayByBlockList(List<Block> blocks, out byte[] binArray)
        {
            //如果为空说明传输失败
            if (blocks == null || blocks.Count < 1)
            {
                binArray = null;
                return false;
            }

            //记录参数头的版本号
            var version = 1001;

            using (MemoryStream ms = new MemoryStream())
            {
                //写入RCCB标识
                byte[] oneBlockData = null;
                // Only the tag is written before the seek. Writing after seeking to 64 leaves
                // bytes 4 to 63 zero-filled, ready for the length, checksum and version.
                var tagArray = Encoding.ASCII.GetBytes("RCCB");
                ms.Write(tagArray, 0, tagArray.Length);
                //移动到文件头结尾处准备开始写块
                ms.Seek(64, SeekOrigin.Begin);
                //循环写入块
                for (int i = 0; i < blocks.Count; i++)
                {
                    oneBlockData = GetOneBlockData(blocks[i]);
                    ms.Write(oneBlockData, 0, oneBlockData.Length);
                }

                //获取整个字节数组
                binArray = ms.ToArray();
                // The header fields are patched into the returned array after ToArray, not into
                // the stream. The checksum starts at offset 64, so these patches do not affect it.
                var totoalLen = binArray.Length;
                //将文件大小写入字节数组
                binArray[4] = (byte)totoalLen;
                binArray[5] = (byte)(totoalLen >> 8);
                binArray[6] = (byte)(totoalLen >> 16);
                binArray[7] = (byte)(totoalLen >> 24);

                //计算校验和
                var crc = CaculateCRC(binArray, 64, totoalLen - 64, 0x5555);

                // Example: if the bytes from offset 64 on sum to 0x0100, the checksum is 0x5655,
                // stored as 0x55 at byte 8 and 0x56 at byte 9.
                binArray[8] = (byte)crc;
                binArray[9] = (byte)(crc >> 8);

                // Version 1001 is 0x03E9, stored as 0xE9 at byte 10 and 0x03 at byte 11.
                binArray[10] = (byte)version;
                binArray[11] = (byte)(version >> 8);
            }

            return true;
        }

        /// <summary>
        /// 获取单个块的字节数组，组装块头和块内容
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        private static byte[] GetOneBlockData(Block block)
        {
            //总体
            int oneBlockLen = block.Data.Length + 32;
            //数据类型,一个write命令
            int dataType = 0x01;
            //数据长度
            int dataLen = block.Data.Length;
            //延时指数
            int sleepTime = block.SleepTime;

            //开辟数组
            var oneBlockData = new byte[oneBlockLen];

            //插入整一块的长度
            oneBlockData[0] = (byte)oneBlockLen;
            // The 32-byte header holds the length at bytes 0 to 3 (including the header), type 1
            // at 4 to 5, address at 6 to 9, data length at 10 to 13, sleep at 14 to 15 and
            // OverTime at 16 to 17. Bytes 18 to 31 stay zero. TagAddr, HaveOffset, OffsetAddr and
            // AfterOverTime are not written in this format. Example: 8 data bytes give the length
            // bytes 0x28 0 0 0.
            oneBlockData[1] = (byte)(oneBlockLen >> 8);
            oneBlockData[2] = (byte)(oneBlockLen >> 16);
            oneBlockData[3] = (byte)(oneBlockLen >> 24);

            //插入数据类型
            oneBlockData[4] = (byte)dataType;
            oneBlockData[5] = (byte)(dataType >> 8);

            //插入地址信息
            oneBlockData[6] = (byte)block.RegisterAddr;
            oneBlockData[7] = (byte)(block.RegisterAddr >> 8);
            oneBlockData[8] = (byte)(block.RegisterAddr >> 16);
            oneBlockData[9] = (byte)(block.RegisterAddr >> 24);

            //插入数据长度信息
            oneBlockData[10] = (byte)dataLen;
            oneBlockData[11] = (byte)(dataLen >> 8);
            oneBlockData[12] = (byte)(dataLen >> 16);
            oneBlockData[13] = (byte)(dataLen >> 24);

            //插入块之后的等待时间
            oneBlockData[14] = (byte)sleepTime;
            oneBlockData[15] = (byte)(sleepTime >> 8);

            //插入块超时时间
            oneBlockData[16] = (byte)block.OverTime;
            // Only the low 16 bits of SleepTime and OverTime are kept. Example: 70000 is stored as
            // 4464.
            oneBlockData[17] = (byte)(block.OverTime >> 8);

            //插入数据
            Array.Copy(block.Data, 0, oneBlockData, 32, dataLen);

            return oneBlockData;
        }


        /// <summary>  
        /// 计算传入的参数内容的校验和  
        /// </summary>  
        /// <param name="array">参数内容的字节数组</param>  
        /// <param name="offset">校验开始的偏移量</param>  
        /// <param name="count">校验的字节数量</param>  
        /// <param name="extenal">额外变量 - 初始值或者因子</param>  
        /// <returns>得到的校验和</returns>  
        public static ushort CaculateCRC(byte[] array, int offset, int count, ushort extenal)
        {
            ushort result = 0;    //初始化校验和 0  
            //判断偏移量和计数器是否超过原始数组的长度
            if (offset + count > array.Length)
            {
                // When offset plus count runs past the array, the result is 0 and nothing is
                // summed.
                return result;
            }
            int i;
            for (i = 0; i < count; i++)
            {
                //对所有数组的值进行累加
                result += array[offset + i];
            }

            // The sum is over unsigned bytes and wraps modulo 65536. Example: bytes 0xFF and 0x01
            // with extenal 0x5555 give 0x0100 + 0x5555 = 0x5655. A count of 0 gives just extenal.
            result += extenal;      //加入这个额外的参数 

            return result;
        }
    }
}
