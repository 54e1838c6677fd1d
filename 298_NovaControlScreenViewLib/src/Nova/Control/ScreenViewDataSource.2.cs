/*
 * Stores a width-by-height grid of string lists and creates a cell's list on its first Add.
 * GetData returns the stored list itself, which is null for a cell that was never added to.
 * UpdateData replaces a cell's whole list, and passing null empties the cell until the next Add.
 */
using System;
using System.Collections.Generic;
namespace Nova.Control
{
    public class ScreenViewDataSource
    {
        /// <summary>
        /// 数据集
        /// </summary>
        private List<String>[,] data;
        /// <summary>
        /// 构造
        /// </summary>
        public ScreenViewDataSource(int width, int height)
        {
            // Indices outside 0..width-1 or 0..height-1 make every method throw
            // IndexOutOfRangeException.
            data = new List<string>[width, height];
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        public void Add(int width, int height, string value)
        {
            if (data[width, height] == null)
            {
                data[width, height] = new List<string>();
            }
            data[width, height].Add(value);
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        internal IEnumerable<String> GetData(int width, int height)
        {
            return data[width, height];
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        public void UpdateData(int width, int height, List<string> value)
        {
            data[width, height] = value;
        }
    }
}
