using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;

namespace SyveTra.GigabitSystem.UI.IrregularModule.View
{
/// <summary>
/// Drawing cell carrying State, Num and the VirtualPointNum counts alongside its position.
/// </summary>
public class DrawGrid : GridOnModule, ICopy<DrawGrid>, ICloneable<DrawGrid>
{
    public int State { get; set; }

    /// <summary>
    /// Values of State (0 a free grid): Valid, a grid that holds a drawn point (the value the
    /// controller sets and the draw mode tests).
    /// </summary>
    public static class PointState
    {
        public const int Valid = 1;
    }

    public int Num { get; set; }

    public int VirtualPointNumBefore { get; set; }

    public int VirtualPointNumAfter { get; set; }
    
    public bool CopyTo(DrawGrid obj)
    {
        if (obj == null) return false;
        DrawGrid dest = obj;

        // Position is copied first; the remaining fields are copied only when that succeeds.
        if (!base.CopyTo(dest)) return false;

        dest.State = State;
        dest.Num = Num;
        dest.VirtualPointNumBefore = VirtualPointNumBefore;
        dest.VirtualPointNumAfter  = VirtualPointNumAfter;

        return true;
    }

    public DrawGrid Clone()
    {
        DrawGrid obj = new DrawGrid();
        // Returns null when the copy fails.
        if (!CopyTo(obj)) return null;
        return obj;
    }
}
}
