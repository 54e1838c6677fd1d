using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Nova.ColorTemperatureXML
{
    /// <summary>
    /// 读 ColorData.txt。PLACEHOLDER: nothing in the tree gives its layout; the one taken here (and by
    /// 350's shipped CommonData\ColorData.txt) is one "字段名=值" line per ColorData field (RedCx=0.69 ...).
    /// </summary>
    public static class ColorDataTool
    {
        /// <summary>
        /// 文件不存在、缺字段或值不是数时返回 false，colorData 不变。
        /// </summary>
        public static bool LoadColorDataFromFile(string filePath, ref ColorData colorData)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }
            Dictionary<string, double> values = new Dictionary<string, double>();
            foreach (string line in File.ReadAllLines(filePath))
            {
                string[] pair = line.Split('=');
                double value;
                if (pair.Length == 2 && double.TryParse(pair[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    values[pair[0].Trim()] = value;
                }
            }
            ColorData data = new ColorData();
            foreach (var field in typeof(ColorData).GetFields())
            {
                if (!values.ContainsKey(field.Name))
                {
                    return false;
                }
                field.SetValue(data, values[field.Name]);
            }
            colorData = data;
            return true;
        }
    }
}
