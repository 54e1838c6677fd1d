using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.View
{
    /// <summary>
    /// 接收卡信息与模组信息: one module cell of the cabinet-maintenance grid.
    /// </summary>
    public class SBInfoAndModuleInfo
    {
        /// <summary>
        /// 模组所在的接收卡
        /// </summary>
        public ScanBoardRegionInfo ScanBordInfo = null;

        /// <summary>
        /// 接收卡地址(GetScanBoardKey)
        /// </summary>
        public string SBAddress = "";

        /// <summary>
        /// 模组数据(位置、状态、颜色、提示)
        /// </summary>
        public FlashRunTimeInfo ModuleData = null;
    }
}
