/*
 * Keeps one cell per pixel of an LED module. Init copies the module's pixel column and row counts
 * into Cloumns and Rows, then builds the cells through the overridable CreateGrid, so each derived
 * view chooses its own cell type. Cells are stored under a row-major key, which GetOneGrid
 * rebuilds to look a cell up.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;

namespace SyveTra.GigabitSystem.UI.IrregularModule.View
{
public class BaseView
{
    private int _cloumns;

    public int Cloumns
    {
        get { return _cloumns; }
        set { _cloumns = value; }
    }

    private int _rows;

    public int Rows
    {
        get { return _rows; }
        set { _rows = value; }
    }

    private Dictionary<int, GridOnModule> _gridDict = new Dictionary<int, GridOnModule>();

    public Dictionary<int, GridOnModule> GridDict
    {
        get { return _gridDict; }
    }

    /// <summary>
    /// Clears the previous cells first, so calling it again rebuilds the grid rather than adding to
    /// it.
    /// </summary>
    public void InitGrid(int columns, int rows)
    {
        GridDict.Clear();
        for (int i = 0; i < columns; i++)
        {
            for (int j = 0; j < rows; j++)
            {
                // Row-major key: with 4 columns, column 2 of row 1 gets 1*4+2 = 6.
                int key = j * columns + i;
                GridOnModule g = CreateGrid();
                g.Columns = i;
                g.Rows = j;
                GridDict[key] = g;
            }
        }
    }

    public virtual GridOnModule CreateGrid()
    {
        return null;
    }

    public GridOnModule GetOneGrid(int cloumn, int row)
    {
        try
        {
            // Coordinates outside the current size, and keys missing from the dictionary (caught
            // below), give null instead of an exception.
            if (cloumn < 0 || cloumn >= Cloumns) return null;
            if (row < 0 || row >= Rows) return null;

            int key = (row)*Cloumns + (cloumn);

            return GridDict[key];
        }
        catch (Exception)
        {
            return null;
        }
    }

    public void Init(LEDModuleProperty moduleProperty)
    {
        this._cloumns = moduleProperty.ModulePixelCols;
        this._rows = moduleProperty.ModulePixelRows;

        InitGrid(_cloumns, _rows);
    }
}

}
