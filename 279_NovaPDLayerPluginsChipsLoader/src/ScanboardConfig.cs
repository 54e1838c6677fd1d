/*
 * Moves ReceiverCard settings between JSON files and objects with Newtonsoft.Json: it reads a
 * chip's .nrf file from the chip library folder and writes indented JSON to any given path.
 */
using Newtonsoft.Json;
using Nova.DMLayer.Object.ScanBoard;
using System;
using System.IO;

namespace Nova.PDLayer.Plugins.ChipsLoader
{
    public class ScanboardConfig
    {
        public static ReceiverCard GetFourthGenerationReceiverCardEntity(string chiptype)
        {
            ReceiverCard scanboard = null;
            var srcPath = Path.Combine(ConstValue.ChipFilePath, chiptype + ".nrf");
            // A missing or empty file returns null instead of throwing; malformed JSON still
            // throws from DeserializeObject.
            if (File.Exists(srcPath))
            {
                var json = File.ReadAllText(srcPath);
                if (!string.IsNullOrEmpty(json))
                {
                    scanboard = JsonConvert.DeserializeObject<ReceiverCard>(json);
                }
            }
            return scanboard;
        }
        public static bool SaveEntityToFile(ReceiverCard fourScanboard, string fileName)
        {
            try
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                // Null properties are left out of the file; any serialize or write error is
                // swallowed and reported as false.
                settings.NullValueHandling = NullValueHandling.Ignore;
                File.WriteAllText(fileName, JsonConvert.SerializeObject(fourScanboard, Formatting.Indented, settings));
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
    }
}
