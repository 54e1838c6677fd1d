/*
 * Cut-view cell that adds a Selected flag to the column and row position, plus containers that
 * group selected cells into blocks. CopyTo copies the base fields first and then Selected; Clone
 * builds a new cell through CopyTo.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;

namespace SyveTra.GigabitSystem.UI.IrregularModule.View
{
public class CutGrid : GridOnModule, ICopy<CutGrid>, ICloneable<CutGrid> 
{
    public bool Selected { get; set; }

    public bool CopyTo(CutGrid obj)
    {
        if (obj == null) return false;
        CutGrid dest = obj;

        if (!base.CopyTo(dest)) return false;

        dest.Selected = this.Selected;

        return true;
    }

    public CutGrid Clone()
    {
        CutGrid obj = new CutGrid();
        if (!CopyTo(obj)) return null;
        return obj;
    }
}

public class CutSelectedBlock
{
    public List<CutGrid> GridInBlockList = new List<CutGrid>();
}

public class CutSelectedBlockManager
{
    public List<CutSelectedBlock> BlockList = new List<CutSelectedBlock>();

    /// <summary>
    /// List.Contains compares by reference here, because none of the grid classes override Equals,
    /// so a clone of a grid is not found.
    /// </summary>
    public bool Contains(CutGrid cutGrid)
    {
        foreach (var block in BlockList)
        {
            if (block.GridInBlockList.Contains(cutGrid))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Adds and returns an empty block when the list has none.
    /// </summary>
    public CutSelectedBlock GetLastBlock()
    {
        if (this.BlockList.Count == 0)
        {
            CutSelectedBlock block = new CutSelectedBlock();
            this.BlockList.Add(block);
            return block;
        }
        else
        {
            return this.BlockList[this.BlockList.Count - 1];
        }
    }
}
}
