/*
 * Stores an optional list of strings for each cell of a grid indexed [width, height]. The grid
 * size is fixed when the object is constructed.
 */
using System.Collections.Generic;

namespace Nova.Control
{
    public class ScreenViewDataSource
    {
        List<string>[,] data = null;

        public ScreenViewDataSource(int width, int height)
        {
            data = new List<string>[width, height];
        }

        public void Add(int width, int height, string value)
        {
            // Cells start as null, and the first Add to a cell creates its list. GetData therefore
            // returns null for any cell that was never added to or updated.
            if (data[width, height] == null)
            {
                data[width, height] = new List<string>();
            }
            data[width, height].Add(value);
        }

        internal IEnumerable<string> GetData(int width, int height)
        {
            return data[width, height];
        }

        public void UpdateData(int width, int height, List<string> value)
        {
            // Replaces the cell's list reference as given; null is stored as is.
            data[width, height] = value;
        }
    }
}
