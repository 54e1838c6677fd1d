namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 闪灯校正常量类
    /// </summary>
    public static class CorrectionConst
    {
        /// <summary>
        /// 超时1  =   60秒
        /// </summary>
        public static readonly int TIMEOUT1 = 60 * 1000;

        /// <summary>
        /// 间隔  =  100ms
        /// </summary>
        public static readonly int INTERNAL = 100;

        /// <summary>
        /// 执行计数  =  500
        /// </summary>
        public static readonly int EXCUTCOUNT = 500;

        /// <summary>
        /// 字符串的长度
        /// </summary>
        public static readonly int C_MODULEIDSTR = 256;

        /// <summary>
        /// 超时5Min
        /// </summary>
        public static readonly int TIMEOUT300 = 300 * 1000;

        /// <summary>
        /// 间隔
        /// </summary>
        public static readonly int INTERNAL5 = 500;

        /// <summary>
        /// 重试次数
        /// </summary>
        public static readonly int EXCUTCOUNT6 = 600;


    }
}
