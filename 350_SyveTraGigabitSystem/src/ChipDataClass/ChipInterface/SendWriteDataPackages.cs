using System;
using SyveTra.GigabitSystem.Common.Chip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    ///  扫描板还原数据相关使用参数
    /// </summary> 
    public class SendWriteDataPackages
    {
        /// <summary>
        /// 高8位地址
        /// </summary>
        public UInt16 HighAddr { get; set; }

        /// <summary>
        /// 低8位地址
        /// </summary>
        public UInt16 LowAddr { get; set; }

        /// <summary>
        /// 超时时间
        /// </summary>
        public UInt16 Timeout { get; set; }

        /// <summary>
        /// 待写入的数据
        /// </summary>
        public byte[] SendData { get; set; }
    }
}
