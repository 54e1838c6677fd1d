using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CA410
{
    /// <summary>
    /// The probe library's file helpers: measurement and result tables written as text, one value
    /// set a line, and the white gray table read back.
    /// </summary>
    public class Helper
    {
        public static Helper Instance { get; } = new Helper();

        /// <summary>
        /// One line per measurement: x y lum.
        /// </summary>
        public void SaveMeasureValuesToFile(string path, List<MeasureInfo> values)
        {
            Write(path, values.Select(m => string.Join(" ", Text(m.X), Text(m.Y), Text(m.Lum))));
        }

        /// <summary>
        /// A header and one line per measurement: x,y,lum.
        /// </summary>
        public void WriteMeasureValueToCSVFile(string path, List<MeasureInfo> values)
        {
            Write(path, new[] { "x,y,lum" }.Concat(values.Select(m => string.Join(",", Text(m.X), Text(m.Y), Text(m.Lum)))));
        }

        /// <summary>
        /// One value a line.
        /// </summary>
        public void SaveResultValuesToFile<T>(string path, T[] values)
        {
            Write(path, values.Select(v => string.Format(CultureInfo.InvariantCulture, "{0}", v)));
        }

        /// <summary>
        /// The white gray table: numbers separated by blanks or line breaks.
        /// </summary>
        public double[] GetWhiteGrayFromFile(string path)
        {
            return File.ReadAllText(path).Split(new[] { ' ', '\t', '\r', '\n', ',' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        private static string Text(double v)
        {
            return v.ToString(CultureInfo.InvariantCulture);
        }

        private static void Write(string path, IEnumerable<string> lines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }
    }
}
