/*
 * Groups a sequence's items, in order, into consecutive lists of splitNum items, with any shorter
 * remainder as the last list.
 */
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static class Chip9003Extensions
    {
        /// <summary>
        /// 将序列拆分成多份
        /// </summary>
        /// <param name="splitNum">拆分数</param>
        public static List<List<T>> SplitEnumerable<T>(this IEnumerable<T> source,int splitNum)
        {
            var rows = new List<List<T>> { new List<T>() };
            var items = source.ToArray();
            var rowsCount = 0;
            var rowNum = 0;
            for (int i = 0; i < items.Length; i++)
            {
                rows[rowNum].Add(items[i]);
                rowsCount++;
                // A full row opens a new one; with splitNum zero or less this never matches, so
                // all items stay in one row.
                if (splitNum == rowsCount)
                {
                    rows.Add(new List<T>());
                    rowsCount = 0;
                    rowNum++;
                }
            }
            // Drops the empty row left by an exact fill (4 items by 2 gives two rows) or by empty
            // input.
            if (rows[rows.Count - 1].Count == 0)
            {
                rows.RemoveAt(rows.Count - 1);
            }
            return rows;

        }

    }

}
