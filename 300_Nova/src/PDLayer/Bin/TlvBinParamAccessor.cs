/*
 * Writes blocks into a TLV-style bin layout with a 16-byte file header and 16-byte block headers.
 * The block headers carry tag and offset addresses where the other format has type and register
 * fields. GetArrayByBlockList leaves the header area zero and appends each block from
 * GetOneBlockData. It then fills in the version, the block count and a checksum from
 * BinParamAccessor.CaculateCRC over all bytes after the first 16.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PDLayer.Bin
{
    public class TlvBinParamAccessor
    {
        /// <summary>
        /// 将块列表转换为字节数组
        /// </summary>
        /// <param name="blocks">块列表(记录传输的必要信息)</param>
        /// <param name="tlvBinArray">整个bin文件所对应的字节数组(要传输的数据以及其他信息)</param>
        /// <returns></returns>
        public static bool GetArrayByBlockList(List<Block> blocks, out byte[] tlvBinArray)
        {
            //如果为空说明传输失败
            if (blocks == null || blocks.Count < 1)
            {
                tlvBinArray = null;
                return false;
            }

            //记录参数头的版本号
            int version = 1001;

            using (MemoryStream ms = new MemoryStream())
            {
                // Seeking to 16 before the first write leaves bytes 0 to 15 zero-filled for the
                // header.
                byte[] oneBlockData = null;
                //移动到文件头结尾处准备开始写块
                ms.Seek(16, SeekOrigin.Begin);
                //循环写入块
                for (int i = 0; i < blocks.Count; i++)
                {
                    oneBlockData = GetOneBlockData(blocks[i]);
                    ms.Write(oneBlockData, 0, oneBlockData.Length);
                }

                //获取整个字节数组
                tlvBinArray = ms.ToArray();
                var totoalLen = tlvBinArray.Length;
                // The header holds version 1001 at bytes 0 to 2 (0xE9 0x03 0x00), the block count
                // at 3 to 4, zeros at 5 to 11, the checksum at 12 to 13 and zeros at 14 to 15.
                // Example: 300 blocks are stored as 0x2C 0x01.
                tlvBinArray[0] = (byte)version;
                tlvBinArray[1] = (byte)(version >> 8);
                tlvBinArray[2] = (byte)(version >> 16);
                tlvBinArray[3] = (byte)(blocks.Count);
                tlvBinArray[4] = (byte)(blocks.Count >> 8);
                //计算校验和
                var crc = BinParamAccessor.CaculateCRC(tlvBinArray, 16, totoalLen - 16, 0x5555);
                // The checksum does not cover the header, so writing it after computing leaves it
                // valid.
                tlvBinArray[12] = (byte)crc;
                tlvBinArray[13] = (byte)(crc >> 8);
                tlvBinArray[14] = 0;
                tlvBinArray[15] = 0;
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
            int oneBlockLen = block.Data.Length + 16;
            //数据长度
            int dataLen = block.Data.Length;
            //延时指数
            int sleepTime = block.SleepTime;

            //开辟数组
            var oneBlockData = new byte[oneBlockLen];

            //插入整一块的长度
            oneBlockData[0] = (byte)oneBlockLen;
            // The header holds the length at bytes 0 to 3 (including the 16 header bytes), TagAddr
            // at 4 to 7, OffsetAddr at 8 to 11, sleep at 12 to 13 and OverTime at 14 to 15. An
            // OffsetAddr of -1 is stored as FF FF FF FF. RegisterAddr and HaveOffset are not
            // written.
            oneBlockData[1] = (byte)(oneBlockLen >> 8);
            oneBlockData[2] = (byte)(oneBlockLen >> 16);
            oneBlockData[3] = (byte)(oneBlockLen >> 24);

            //插入Tag地址
            oneBlockData[4] = (byte)(block.TagAddr);
            oneBlockData[5] = (byte)(block.TagAddr >> 8);
            oneBlockData[6] = (byte)(block.TagAddr >> 16);
            oneBlockData[7] = (byte)(block.TagAddr >> 24);

            //插入偏移量地址
            oneBlockData[8] = (byte)block.OffsetAddr;
            oneBlockData[9] = (byte)(block.OffsetAddr >> 8);
            oneBlockData[10] = (byte)(block.OffsetAddr >> 16);
            oneBlockData[11] = (byte)(block.OffsetAddr >> 24);

            //插入块之后的等待时间
            oneBlockData[12] = (byte)sleepTime;
            oneBlockData[13] = (byte)(sleepTime >> 8);

            //插入块超时时间
            oneBlockData[14] = (byte)(block.OverTime);
            oneBlockData[15] = (byte)(block.OverTime >> 8);

            //插入数据
            Array.Copy(block.Data, 0, oneBlockData, 16, dataLen);

            // Returns the block header followed by a copy of the block's data.
            return oneBlockData;
        }
    }
}
