using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// 异形柜构造
    /// </summary>
    public class IrRegularCabinetConstruction : Nova.Control.Grid.BasicGrid
    {
        /// <summary>
        /// 当前选中模组组信息
        /// </summary>
        private struct SelectedModuleGroupInfo
        {
        }
    }
}
