using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 定义常量
    /// </summary>
    public static class CorrectionConst
    {
        /// <summary>
        /// 设备端下发超时
        /// </summary>
        public static readonly int TIMEOUT1 = 60000;

        /// <summary>
        ///引用发送接口每个包之间的间隔
        /// </summary>
        public static readonly int INTERNAL = 100;

        /// <summary>
        /// 引用轮询次数
        /// </summary>
        public static readonly int EXCUTCOUNT = 500;

        /// <summary>
        /// 256, matching CorrectionConstants.C_SCANVESSION_LEN.
        /// </summary>
        public static readonly int C_MODULEIDSTR = 256;
    }
}
