/*
 * Builds a static catalog of chip libraries from the application's Resource\ChipLib folder when
 * the type first initializes, counting a chip only when a script file and an .nrf file share its
 * base name. Each chip's numeric id and display name come from calls into the ChipManager script
 * runtime, and a separate table lists decode types that carry a support attribute.
 * ModuleChipTypeHelpher answers id and name lookups against the id table, while ScanboardConfig
 * reads and writes a chip's .nrf file as a JSON ReceiverCard. Load order matters: ids need the
 * chip list, and the supported-chip table needs those ids.
 */
using Common.Log;
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Nova.PDLayer.Plugins.ChipsLoader
{
    /// <summary>
    /// Chip loader
    /// </summary>
    public class FourthChipLoader
    {
        /// <summary>
        /// Base names of chips that have both a script and an .nrf file; filled by LoadChips and
        /// handed out as-is by GetChips.
        /// </summary>
        static List<string> chipList = new List<string>();
        /// <summary>
        /// Maps the id each chip script reports to its base name; lookups in ModuleChipTypeHelpher
        /// read it directly.
        /// </summary>
        static Dictionary<int, string> chipIdNameDic = new Dictionary<int, string>();

        static Dictionary<int, string> decodeChipIdNameDic = new Dictionary<int, string>();
        static Dictionary<ModuleChipType, string> allSupportedChipDic = new Dictionary<ModuleChipType, string>();

        /// <summary>
        /// Static constructor
        /// </summary>
        static FourthChipLoader()
        {
            // Order is required: LoadChipIdNameDic reads chipList, and LoadSupportedChipDic
            // resolves names through the id table.
            LoadChips();
            LoadChipIdNameDic();
            LoadDecodeChips();
            allSupportedChipDic = LoadSupportedChipDic();
        }

        // Disable the warning.
#pragma warning disable 1591 
        /// <summary>
        /// Loading the script
        /// </summary>
        public static void LoadChips()
        {
            // Clearing first lets a later call rebuild the list instead of appending duplicates.
            if (chipList.Count > 0)
            {
                chipList.Clear();
            }

            DirectoryInfo directory = new DirectoryInfo(ConstValue.ChipFilePath);
            FileInfo[] jsFiles = directory.GetFiles("*" + ConstValue.jsSuffix);
            FileInfo[] jsonFiles = directory.GetFiles("*" + ConstValue.jsonSuffix);
            foreach (var jsonFile in jsonFiles)
            {
                // Pairs files by base name, so "X.js" plus "X.nrf" adds "X". Replace strips every
                // occurrence of the suffix, not only a trailing one.
                if (jsFiles.ToList().Exists(r => r.Name.Replace(ConstValue.jsSuffix, "").Equals(jsonFile.Name.Replace(ConstValue.jsonSuffix, ""))))
                {
                    chipList.Add(jsonFile.Name.Replace(ConstValue.jsonSuffix, ""));

                }

            }
        }

        /// <summary>
        /// Not cleared before filling, so entries from an earlier load stay. The indexer lets a
        /// later chip with the same id overwrite an earlier one, and all chips whose id lookup
        /// fails share the key 0xffff.
        /// </summary>
        public static void LoadChipIdNameDic()
        {
            foreach (string chipName in chipList)
            {
                int id = GetChipId(chipName);
                chipIdNameDic[id] = chipName;
            }
        }

        /// <summary>
        /// Get loading chip type
        /// </summary>
        public static List<string> GetChips()
        {
            // Returns the live static list, so callers see later reloads and any change they make.
            return chipList;
        }

        /// <summary>
        /// Get loading chip type
        /// </summary>
        public static Dictionary<int, string> GetChipDic()
        {
            return chipIdNameDic;
        }
        // Restore the warning.
#pragma warning restore 1591 


        /// <summary>
        /// Get the decode types marked as supported
        /// </summary>
        public static List<string> LoadDecodeChips()
        {
            // This local list hides the static chipList; only decodeChipIdNameDic is updated as a
            // side effect.
            List<string> chipList = new List<string>();

            // Read the number from an enum
            foreach (ModuleDecodeType decodeType in Enum.GetValues(typeof(ModuleDecodeType)))
            {
                FieldInfo fi = typeof(ModuleDecodeType).GetField(decodeType.ToString());
                // A decode type counts as supported merely by having the attribute; its contents
                // are not read.
                ModuleDecodeTypeSupportAttribute[] attributes = (ModuleDecodeTypeSupportAttribute[])fi.GetCustomAttributes(typeof(ModuleDecodeTypeSupportAttribute), false);
                if (attributes.Length > 0)
                {
                    chipList.Add(decodeType.ToString());
                    // Keyed by the enum's numeric value, so two enum names sharing a value leave
                    // the later name in the table.
                    decodeChipIdNameDic[(int)decodeType] = decodeType.ToString();
                }
            }
            return chipList;
        }

        /// <summary>
        ///  Get the decode type dictionary
        /// </summary>
        public static Dictionary<int, string> GetDecodeDic()
        {
            return decodeChipIdNameDic;
        }

        /// <summary>
        ///  Reading Chip files loaded by scans PA, JS load scan parameter validation
        /// </summary>
        /// <returns>null：Parameter validation failure；impl：Parameter validation success</returns>
        public static ReceiverCard GetFourthGenerationReceiverCard(string chiptype)
        {
            ReceiverCard four = ScanboardConfig.GetFourthGenerationReceiverCardEntity(chiptype);

            return four;
        }

    
        /// <summary>
        /// Get profile ID
        /// </summary>
        /// <param name="chipname">The name of the chip</param>
        /// <returns>chipid</returns>
        public static int GetChipId(string chipname)
        {
            try
            {
                object obj = NormalSingleton<ChipManager>.Instance.CallToJs(chipname, "getID", null).ToString();
                // Convert.ToInt16 throws for a result that is not an integer or falls outside
                // -32768..32767, and the catch handles that.
                return Convert.ToInt16(NormalSingleton<ChipManager>.Instance.CallToJs(chipname, "getID", null).ToString());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FourthChipLoader.GetChipId", ex, ErrLevel.Error, PathEnum.Log);
                // 0xffff (65535) lies outside the Int16 range, so it cannot match any id returned
                // by the successful path.
                return 0xffff;
            }
        }

        /// <summary>
        /// Load all supported chips
        /// </summary>
        public static Dictionary<ModuleChipType, string> LoadSupportedChipDic()
        {
            try
            {
                List<string> chips = FourthChipLoader.GetChips();

                Dictionary<ModuleChipType, string> supportedChipDic = new Dictionary<ModuleChipType, string>();

                if (chips != null && chips.Count > 0)
                {
                    foreach (string chipName in chips)
                    {
                        // The name resolves through chipIdNameDic. An unknown name yields 0, which
                        // is then cast to ModuleChipType.
                        ModuleChipType moduleChipType = (ModuleChipType)ModuleChipTypeHelpher.ParseWithNameStr(chipName);

                        // The script's getName result becomes the display value; String.Format
                        // turns a null result into an empty string.
                        string chipChineseName = String.Format("{0}", NormalSingleton<ChipManager>.Instance.CallToJs(moduleChipType, "getName", null));

                        if (moduleChipType != null)
                        {
                            // Add throws on a repeated chip code. The catch then returns null, and
                            // the static table keeps its previous value.
                            supportedChipDic.Add((ModuleChipType)(moduleChipType.ChipCode), chipChineseName);
                        }
                    }

                    // Updates the shared table here too, so a direct call refreshes lookups
                    // without going through the constructor.
                    allSupportedChipDic = supportedChipDic;
                    return supportedChipDic;
                }
                // With no chips the result is null, which the constructor stores;
                // GetChipNameByChipType treats that as no match.
                return null;
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog("FourthChipLoader.LoadSupportedChipDic", ee, ErrLevel.Error, PathEnum.Log);
                return null;
            }
        }

        /// <summary>
        ///  According to the ModuleChipType object, get the corresponding chip name.
        /// </summary>
        public static string GetChipNameByChipType(ModuleChipType chipType)
        {
            string chipName = "";
            try
            {
                // A null or empty table returns "" rather than throwing, since the table is null
                // after an empty or failed load.
                if (allSupportedChipDic == null || allSupportedChipDic.Count <= 0)
                {
                    return "";
                }

                if (allSupportedChipDic.ContainsKey(chipType))
                {
                    return allSupportedChipDic[chipType];
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog("FourthChipLoader.GetChipNameByChipType", ee, ErrLevel.Error, PathEnum.Log);
                return chipName;
            }
        }

    }

    public class ConstValue
    {
        public static readonly string BasePath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Resolved once from the application base directory; LoadChips and ScanboardConfig both
        /// read from here.
        /// </summary>
        public static readonly string ChipFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource\\ChipLib");

        /// <summary>
        /// These suffixes are mutable statics, and LoadChips reads them on each call.
        /// </summary>
        public static string jsSuffix = ".js";
        public static string jsonSuffix = ".nrf";

        // Disable the warning.
#pragma warning disable 1591 

        //CSV文件路径
        public static readonly string CHIP_XM11202G_FILENAME = ApplicationConstants.PROGRAM_FATH + "CommonData\\XM11202GDefault.csv";

        /// <summary>
        /// Resource directory
        /// </summary>
        public static string COMMONDATA_PATH = ApplicationConstants.PROGRAM_FATH + "CommonData\\";

        // Restore the warning.
#pragma warning restore 1591 
    }

    /// <summary>
    /// Comparsion ChipManager's method
    /// </summary>
    public class ModuleChipTypeHelpher
    {
        public static bool IsDefined(int val)
        {
            // Linear check over the id keys; true only for ids a chip script reported.
            return FourthChipLoader.GetChipDic().Keys.ToList().Exists(r => r == val);
        }

        public static string Parse(int chipid)
        {
            // Unknown ids return "" instead of throwing.
            if (FourthChipLoader.GetChipDic().Keys.Contains(chipid))
            {
                return FourthChipLoader.GetChipDic()[chipid];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Reverse lookup by linear scan. The first match wins if several ids share a name, and 0
        /// means the name was not found.
        /// </summary>
        public static int ParseWithNameStr(string chipname)
        {
            foreach (KeyValuePair<int, string> kvp in FourthChipLoader.GetChipDic())
            {
                if (kvp.Value.Equals(chipname))
                {
                    return kvp.Key;
                }
            }
            return 0;
        }

        public static List<int> GetValues()
        {
            // Returns a new list copy of the current ids.
            return FourthChipLoader.GetChipDic()?.Keys?.ToList();
        }
    }

    /// <summary>
    /// scanboard's config
    /// </summary>
    public class ScanboardConfig
    {
        #region Reading Chip files loaded by scans PA, JS load scan parameter validation

        /// <summary>
        /// Reading Chip files loaded by scans PA, JS load scan parameter validation
        /// </summary>
        /// <returns>null：Parameter validation failure；impl：Parameter validation success</returns>
        public static ReceiverCard GetFourthGenerationReceiverCardEntity(string chiptype)
        {
            ReceiverCard fourScanParameter = null;

            // Uses the same ".nrf" extension as ConstValue.jsonSuffix, so any name found by
            // LoadChips maps to its file here.
            var fileName = Path.Combine(ConstValue.ChipFilePath, chiptype + ".nrf");
            if (File.Exists(fileName)) // Exist
            {
                var strJson = File.ReadAllText(fileName);
                if (!string.IsNullOrEmpty(strJson))
                {
                    // A missing or empty file leaves the result null, so callers must check before
                    // use.
                    fourScanParameter = JsonConvert.DeserializeObject<ReceiverCard>(strJson);
                }
            }

            return fourScanParameter;
        }


        /// <summary>
        /// Exporting scan plot
        /// </summary>
        public static bool SaveEntityToFile(ReceiverCard fourScanboard, string fileName)
        {
            try
            {
                // Null properties are left out of the JSON, so reading the file back leaves those
                // members at their defaults.
                var setting = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }; // 忽略null属性，只序列化具体值的属性
                // Overwrites any existing file. Any failure, such as a bad path or an access
                // error, is logged and reported as false.
                File.WriteAllText(fileName, JsonConvert.SerializeObject(fourScanboard, Formatting.Indented, setting));

            }
            catch (Exception ee)
            {
                LogHelper.WriteLog("ScanboardConfig.SaveEntityToFile", ee, ErrLevel.Error, PathEnum.Log);
                return false;
            }


            return true;
        }

        #endregion
    }
}
