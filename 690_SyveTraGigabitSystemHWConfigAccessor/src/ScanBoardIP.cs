using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 扫描板上芯片的IP信息：读到它的通讯口和扫描板位置，以及板上驱动芯片的IC号（LS99xx芯片库按它选IP版本）。
    /// </summary>
    public class ScanBoardIP
    {
        /// <summary>
        /// 读到该信息的通讯口
        /// </summary>
        public string Com;

        /// <summary>
        /// 扫描板所在的网口序号
        /// </summary>
        public int Port;

        /// <summary>
        /// 扫描板位置
        /// </summary>
        public ScanBoardPosition ScanBoardPos;

        /// <summary>
        /// 所读IP信息的类型（调用者给出）
        /// </summary>
        public int IPType;

        /// <summary>
        /// 芯片IC号
        /// </summary>
        public int ICNumber;
    }
}
