/*
 * Builds byte arrays through BinParamAccessor.GetArrayByBlockList: raw data and a register address
 * are wrapped into a Block, and block lists become one array. GetAppend16Data zero-pads data to a
 * multiple of 16 bytes.
 */
using Nova.SampleFrameWork.Utilities;
using PDLayer.Bin;
using System.Collections.Generic;
using System.Linq;

namespace Nova.DMLayer.Common.Data
{
    public class SendPackage
    {
        public static byte[] GetBinArray(byte[] data, uint addr)
        {
            List<Block> blocks = new List<Block>();
            // GetBlock returns null for null or empty data, and the list is passed on as it is.
            blocks.Add(GetBlock(data, addr, 0, 0, 0));

            byte[] val;
            BinParamAccessor.GetArrayByBlockList(blocks, out val);

            return val;
        }

        public static byte[] GetBinArray(List<Block> datas)
        {
            byte[] val;
            BinParamAccessor.GetArrayByBlockList(datas, out val);

            return val;
        }

        public static Block GetBlock(byte[] data, uint address, int sleepTime = 0, int timeOut = 0, int afterOverTime = 0)
        {
            if (data == null || data.Length == 0)
                return null;

            Block block = new Block();
            block.Data = data;
            block.RegisterAddr = address;
            block.SleepTime = sleepTime;
            block.OverTime = timeOut;
            block.AfterOverTime = afterOverTime;

            return block;
        }

        public static byte[] GetAppend16Data(byte[] data)
        {
            // Example: 20 bytes gives a tail of 4, so 12 zero bytes are appended for 32 in all.
            // Exactly 32 bytes returns the same array instance.
            int tail = data.Length % 16;
            if (tail == 0)
                return data;

            tail = 16 - tail;
            return ArrayUtils.Append(data, new byte[tail]);
        }
    }
}
