/*
 * Base grid cell holding a column and row position. Clone makes a new cell filled through CopyTo,
 * which fails only on a null target; derived cells call this CopyTo before copying their own
 * fields.
 */
using SyveTra.GigabitSystem.UI.IrregularModule.Model;

namespace SyveTra.GigabitSystem.UI.IrregularModule.View
{
public class GridOnModule : ICopy<GridOnModule>, ICloneable<GridOnModule>
{
    public int Columns { get; set; }

    public int Rows { get; set; }
    
    public GridOnModule Clone()
    {
        GridOnModule obj = new GridOnModule();
        if (!CopyTo(obj)) return null;
        return obj;
    }

    public bool CopyTo(GridOnModule obj)
    {
        if (obj == null) return false;
        GridOnModule dest = obj;

        dest.Columns = Columns;
        dest.Rows = Rows;
        return true;
    }

}
}
