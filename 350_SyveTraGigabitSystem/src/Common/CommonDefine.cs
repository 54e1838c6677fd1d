namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 公共定义
    /// </summary>
    public static class CommonDefine
    {
        /// <summary>
        /// 无效（未使用）的单字节序号，如没有接发送卡的接收卡区域的发送卡序号
        /// </summary>
        public const byte CONST_NULL_INDEX = 0xFF;
    }
}
