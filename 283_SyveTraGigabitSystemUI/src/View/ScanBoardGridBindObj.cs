using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.View;

namespace Nova.Control
{
    /// <summary>
    /// 模组网格类: the module cell that Frm_CabinetsMaintenance and UC_FlashModuleInfoDisplay
    /// put in the grid (275's SyveTra.GigabitSystem.UI.ScanBoardGridBindObj is the card cell).
    /// </summary>
    public class ScanBoardGridBindObj : IGridBiningObject
    {
        /// <summary>
        /// 网格类型
        /// </summary>
        public GridType Type
        {
            get { return GridType.Module; }
        }

        /// <summary>
        /// 接收卡信息与模组信息
        /// </summary>
        public SBInfoAndModuleInfo ScanBoardAndModuleInfo = new SBInfoAndModuleInfo();
    }
}
