/*
 * Builds static chip catalogs once, in the static constructor. The first is the chip names in the
 * library folder that have both a .nrf and a .js file. The second maps each chip's ID, asked of
 * the ChipManager script through getID, to its name. The third holds ModuleDecodeType values
 * marked with ModuleDecodeTypeSupportAttribute, and the fourth maps chip type to the name from
 * getName. The order of calls matters: IDs need chipList, and the supported-chip map resolves
 * names through the ID map via ModuleChipTypeHelpher. The getters return the live collections
 * themselves.
 */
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
    public class FourthChipLoader
    {
        private static List<string> chipList = new List<string>();
        private static Dictionary<int, string> chipIdNameDic = new Dictionary<int, string>();
        private static Dictionary<int, string> decodeChipIdNameDic = new Dictionary<int, string>();
        private static Dictionary<ModuleChipType, string> allSupportedChipDic = new Dictionary<ModuleChipType, string>();
        static FourthChipLoader()
        {
            LoadChips();
            LoadChipIdNameDic();
            LoadDecodeChips();
            // LoadSupportedChipDic also sets the field itself; this assignment leaves it null when
            // loading fails or finds no chips.
            allSupportedChipDic = LoadSupportedChipDic();
        }
        public static void LoadChips()
        {
            // The list is cleared in place rather than replaced, so a list reference returned
            // earlier by GetChips also shows the reload.
            if (chipList.Count > 0)
            {
                chipList.Clear();
            }
            var directory = new DirectoryInfo(ConstValue.ChipFilePath);
            var jsFiles = directory.GetFiles((("*") + (ConstValue.jsSuffix)));
            var jsonFiles = directory.GetFiles((("*") + (ConstValue.jsonSuffix)));
            foreach (var jsonFile in jsonFiles)
            {
                // For example, XY.nrf is kept only if XY.js exists; the names are compared after
                // removing the suffix text, and the comparison is case-sensitive.
                if (jsFiles.ToList().Exists((r) =>
                {
                    return r.Name.Replace(ConstValue.jsSuffix, ("")).Equals(jsonFile.Name.Replace(ConstValue.jsonSuffix, ("")));


                }))
                {
                    chipList.Add(jsonFile.Name.Replace(ConstValue.jsonSuffix, ("")));
                }
            }
        }
        public static void LoadChipIdNameDic()
        {
            foreach (var chip in chipList)
            {
                var id = GetChipId(chip);
                // The indexer overwrites, so two chips reporting the same ID keep the later one,
                // and every chip whose lookup fails lands on key 65535.
                chipIdNameDic[(id)] = chip;
            }
        }
        public static List<string> GetChips()
        {
            return chipList;
        }
        public static Dictionary<int, string> GetChipDic()
        {
            return chipIdNameDic;
        }
        /// <summary>
        /// Returns a fresh local list but writes into the shared decodeChipIdNameDic, which is not
        /// cleared here, so repeat calls overwrite entries keyed by the enum's integer value.
        /// </summary>
        public static List<string> LoadDecodeChips()
        {
            var chipList = new List<string>();
            foreach (ModuleDecodeType val in System.Enum.GetValues(typeof(ModuleDecodeType)))
            {
                FieldInfo fi = typeof(ModuleDecodeType).GetField(val.ToString());
                var attrs = (ModuleDecodeTypeSupportAttribute[])fi.GetCustomAttributes(typeof(ModuleDecodeTypeSupportAttribute));
                if (attrs.Length > 0)
                {
                    chipList.Add(val.ToString());
                    decodeChipIdNameDic[((int)val)] = val.ToString();
                }
            }
            return chipList;
        }

        public static Dictionary<int, string> GetDecodeDic()
        {
            return decodeChipIdNameDic;
        }

        public static ReceiverCard GetFourthGenerationReceiverCard(string chiptype)
        {

            var scanboard = ScanboardConfig.GetFourthGenerationReceiverCardEntity(chiptype);
            return scanboard;

        }
        /// <summary>
        /// Converts the script's getID reply to Int16; any failure, such as a script error or text
        /// that is non-numeric or out of Int16 range, yields 65535.
        /// </summary>
        public static int GetChipId(string chipname)
        {
            try
            {
                var data = NormalSingleton<global::Nova.DMLayer.Object.ChipManager.ChipManager>.Instance.CallToJs(chipname, "getID").ToString();
                var id = Convert.ToInt16(NormalSingleton<global::Nova.DMLayer.Object.ChipManager.ChipManager>.Instance.CallToJs(chipname, "getID").ToString());
                return id;
            }
            catch (Exception ex)
            {
                return 65535;
            }
        }

        public static Dictionary<ModuleChipType, string> LoadSupportedChipDic()
        {
            try
            {
                var list = GetChips();
                Dictionary<ModuleChipType, string> tmpDictionary = new Dictionary<ModuleChipType, string>();
                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        // ParseWithNameStr looks the name up in the ID map and returns 0 if it is
                        // absent, so LoadChipIdNameDic must run first.
                        var chipType = (ModuleChipType)ModuleChipTypeHelpher.ParseWithNameStr(item);
                        var chipName = string.Format("{0}", NormalSingleton<global::Nova.DMLayer.Object.ChipManager.ChipManager>.Instance.CallToJs(chipType, "getName"));
                        if (chipType != null)
                        {
                            {
                                // Add throws on a duplicate key; the catch then turns the whole
                                // result into null.
                                tmpDictionary.Add(((ModuleChipType)chipType.ChipCode), chipName);
                            }
                        }
                    }
                    allSupportedChipDic = tmpDictionary;
                    return tmpDictionary;
                }
                // With no chips it returns null without touching the field.
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Reads only the cached map; an unknown type, or a map that is null or empty, gives an
        /// empty string.
        /// </summary>
        public static string GetChipNameByChipType(ModuleChipType chipType)
        {
            string chipName = "";
            try
            {
                if (allSupportedChipDic != null && allSupportedChipDic.Count > 0)
                {
                    if (allSupportedChipDic.ContainsKey(chipType))
                    {
                        return allSupportedChipDic[(chipType)];
                    }
                }
                return "";
            }
            catch
            {
                return chipName;
            }
        }

    }
}
