using System;

namespace Nova.IO.Communication
{
    /// <summary>
    /// Register storage addressed by a base address and byte offsets.
    /// </summary>
    public interface IDataRegister
    {
        /// <summary>
        /// The file-backed class saves this value in its header.
        /// </summary>
        UInt32 BaseAddr { get; set; }

        /// <summary>
        /// 从指定的偏移值开始读取一定数量的数据
        /// </summary>
        /// <param name="offset">数据偏移量</param>
        /// <param name="readCnt">要读取的数据数量</param>
        /// <param name="data"> </param>
        /// <returns></returns>
        Boolean ReadData(Int32 offset, Int32 readCnt, out Byte[] data);
        /// <summary>
        /// 将指定scan板数据写入到控制卡的数据寄存器的指定的位置
        /// </summary>
        /// <param name="offset">数据偏移量</param>
        /// <param name="data"> </param>
        /// <returns></returns>
        Boolean WriteData(Int32 offset, Byte[] data);
    }
}
