using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 记录发送的伽玛系数.
    /// </summary>
    public class LastGammaBright
    {
        /// <summary>
        /// 所属扫描板信息
        /// </summary>
        public ScanBoardProperty ScanBdProp = new ScanBoardProperty();

        /// <summary>
        /// 上次发送的系数
        /// </summary>
        public byte[] LastGammaTable = null;

        /// <summary>
        /// All six gamma tables start null and stay null until assigned, so readers must check each
        /// table before use.
        /// </summary>
        public byte[] LastGreenGammaTable = null;

        public byte[] LastBlueGammaTable = null;

        public byte[] LastExtendGammaTable = null;      // 扩展RAM

        public byte[] LastExtendGreenGammaTable = null; // 扩展RAM

        public byte[] LastExtendBlueGammaTable = null;  // 扩展RAM

        /// <summary>
        /// 上次发送的是否是亮度校正系数
        /// </summary>
        public bool IsEnterCorrenct = false;

        /// <summary>
        /// 上次发送的板子的宽度
        /// </summary>
        public int DivideModWidth = 0;

        /// <summary>
        /// 上次发送的板子的高度
        /// </summary>
        public int DivideModHeight = 0;

        /// <summary>
        /// 上次发送的板子的高清模式。
        /// </summary>
        public HDEnableMode HDMode = HDEnableMode.HD_ENABLE_MODE_5;

        /// <summary>
        /// Empty constructor. Each instance relies on the field initializers, including its own
        /// fresh ScanBoardProperty.
        /// </summary>
        public LastGammaBright()
        {

        }//end LastGammaBright
    }//end LastGammaBright
}
