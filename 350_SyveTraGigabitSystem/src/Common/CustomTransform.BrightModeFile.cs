using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// Reads the brightness-mode mapping file (binary, as its .bin name says); false, with
        /// mappings null, when the file is missing or unreadable.
        /// </summary>
        public static bool LoadBrightModeFile(string fileName, out BrightModeMappings mappings)
        {
            mappings = null;
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    mappings = new BinaryFormatter().Deserialize(fs) as BrightModeMappings;
                }
            }
            catch (Exception)
            {
                mappings = null;
            }
            return mappings != null;
        }

        /// <summary>
        /// Writes the brightness-mode mapping file, creating its folder; false when it cannot be
        /// written.
        /// </summary>
        public static bool SaveBrightModeFile(string fileName, BrightModeMappings mappings)
        {
            try
            {
                string dir = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    new BinaryFormatter().Serialize(fs, mappings);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
