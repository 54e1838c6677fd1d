namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 将 BCD 字节转换为 int：高 4 位为十位，低 4 位为个位，例如 0x42 得 42。
        /// </summary>
        public static int BCD2INT(byte data)
        {
            return (data >> 4) * 10 + (data & 0x0F);
        }

        /// <summary>
        /// 将 0..99 的 int 转换为 BCD 字节，例如 42 得 0x42。
        /// </summary>
        public static byte INT2BCD(int data)
        {
            return (byte)(((data / 10) << 4) + (data % 10));
        }
    }
}
