/*
 * Reads and writes the text gamma format, a header such as 255*0#255#255#0# followed by
 * comma-separated values, and keeps the parsed entries in one reusable list. LoadFile parses into
 * that list and GetItems exposes it. SetItems followed by SaveFile writes a list back with a
 * header built from the entries' ranges.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Nova.SampleFrameWork.UI.Wpf.Model;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public class GammaTableUtils
    {
        private List<GammaItem> innerList = new List<GammaItem>();

        public int GammaValue { get; private set; }
        public int XMin => innerList.Min(x => x.X);
        public int YMin => innerList.Min(x => x.Y);
        public int XMax => innerList.Max(x => x.X);
        public int YMax => innerList.Max(x => x.Y);

        /// <summary>
        /// Read errors from File.ReadAllText propagate; false only means the text failed the header
        /// check.
        /// </summary>
        public bool LoadFile(string path)
        {
            var track = File.ReadAllText(path);
            return Parse(track);
        }

        public void SetItems(IEnumerable<GammaItem> items)
        {
            innerList.Clear();
            innerList.AddRange(items);
        }

        public void SaveFile(string path)
        {
            // The header uses GammaValue from the last parsed file (0 before any) and the X and Y
            // minimum and maximum. Min and Max throw on an empty list.
            var header = string.Format("{0}*{1}#{2}#{3}#{4}#", GammaValue, XMin, XMax, YMin, YMax);
            var builder = new StringBuilder(header);
            foreach (var yItem in innerList)
            {
                builder.Append($"{yItem.Y},");
            }
            builder.Remove(builder.Length - 1, 1);//delete last ','

            File.WriteAllText(path, builder.ToString());
        }

        public List<GammaItem> GetItems() => innerList;

        private bool Parse(string buffer)
        {
            innerList.Clear();
            // Only the first 30 characters are checked. From the header, only the number before
            // '*' is read, and X is renumbered from 0.
            var first30 = buffer.Take(30).ToArray();
            if (first30.Count(x => x == '#') != 4) return false;
            if (first30.Count(x => x == '*') != 1) return false;

            var split = buffer.Split('#');
            var headers = split.Take(4).ToArray();
            var yTable = split.Last();

            var s1 = headers[0].Split('*');
            var tables = yTable.Split(',');

            GammaValue = int.Parse(s1[0]);

            var currentIndex = 0;
            foreach (var item in tables)
            {
                innerList.Add(new GammaItem(currentIndex++, int.Parse(item)));
            }
            return true;
        }
    }
}
