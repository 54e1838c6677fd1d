using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace ColorTemperatureXML
{
    public static class ColorDataTool
    {
        /// <summary>
        /// Reads the LED primaries from a ColorData.txt file. PLACEHOLDER layout (nobody in the tree
        /// writes this file): one "Name=value" line per ColorData property (RedCx=0.69), invariant
        /// decimals. False, and colorData left as it was, when the file is missing, a name is
        /// unknown or a value does not parse.
        /// </summary>
        public static bool LoadColorDataFromFile(string filePath, ref ColorData colorData)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }
            ColorData read = new ColorData();
            foreach (string line in File.ReadAllLines(filePath))
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                string[] parts = line.Split('=');
                PropertyInfo property = parts.Length == 2 ? typeof(ColorData).GetProperty(parts[0].Trim()) : null;
                double value;
                if (property == null || !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    return false;
                }
                property.SetValue(read, value, null);
            }
            colorData = read;
            return true;
        }
    }
}
