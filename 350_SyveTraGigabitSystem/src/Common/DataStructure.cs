namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 数据结构定义
    /// </summary>
    public static class DataStructure
    {
        /// <summary>
        /// 芯片寄存器数据帧：芯片类型1字节、掩码2字节，再是红、绿、蓝、虚拟红4个字（低字节在前）。
        /// </summary>
        public static class RegistorStructure
        {
            /// <summary>
            /// 第一类型寄存器数据长度
            /// </summary>
            public const int DATA_LEN = 11;

            /// <summary>
            /// 第二类型寄存器数据长度
            /// </summary>
            public const int DATA_LEN_SECOND_REG = 11;
        }
    }
}
