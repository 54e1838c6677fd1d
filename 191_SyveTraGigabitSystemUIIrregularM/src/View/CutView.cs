/*
 * Grid view whose cells are CutGrid objects; it also tracks a current cell and blocks of selected
 * cells.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;

namespace SyveTra.GigabitSystem.UI.IrregularModule.View
{
public class CutView : BaseView
{
    public CutGrid CurrentGrid { get; set; }

    public CutSelectedBlockManager SelectedBlockManager = new CutSelectedBlockManager();

    public override GridOnModule CreateGrid()
    {
        return new CutGrid();
    }
}
}
