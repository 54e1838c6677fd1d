/*
 * Grid view whose cells CreateGrid makes as DrawGrid objects.
 */
using SyveTra.GigabitSystem.UI.IrregularModule.Model;

namespace SyveTra.GigabitSystem.UI.IrregularModule.View
{
public class DrawView : BaseView
{
    public override GridOnModule CreateGrid()
    {
        return new DrawGrid();
    }
}
}
