/*
 * Turns module configuration values into display text: chip type names, serial or concurrent
 * driver modes and decode types. GetDataTypeList builds the driver-mode choices for a combo box,
 * and GetChipType maps a stored driver type with its colour and dot counts back to the label with
 * the same resource key, so the two must be changed together. Labels come from
 * ModeBase.GetLangStrEx, called with a Chinese default text and a resource key. Decode names first
 * ask DecodeTypeGroup, then fall back to a local table and finally to the enum name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using LangStrResource;

namespace Nova.DMLayer.Common
{
    public static class ModuleChipTypeHelper
    {
        /// <summary>
        /// Codes below 255 are converted to the older enum and named through Enum.GetName; when
        /// that name contains Chip_, its first five characters are dropped, so a member named
        /// Chip_X becomes X.
        /// </summary>
        public static string GetChipName(this ModuleChipType moduleChipType)
        {
            string chipName = "";
            if (moduleChipType.ChipCode < 255)
            {
                // A code below 255 with no named member in the older enum makes GetName return
                // null, and the IndexOf call then throws.
                chipName = System.Enum.GetName(typeof(OldModuleChipType), (OldModuleChipType) moduleChipType);
                if (chipName.IndexOf("Chip_") != -1)
                {
                    chipName = chipName.Substring("Chip_".Length);
                }
            }
            else
            {
                // Codes of 255 and above use the type's string conversion and always lose their
                // first five characters, the length of Chip_, whether or not the prefix is there.
                chipName = (string) moduleChipType;
                chipName = chipName.Substring("Chip_".Length);
            }

            return chipName;
        }

        /// <summary>
        /// Builds a new list on each call with eight entries: concurrent driving with zero counts,
        /// three-colour serial with 1, 8, 12 or 16 dots per colour, and four-colour serial with 1,
        /// 8 or 16. Because ModuleDataTypeInfo compares by value, a stored setting can be matched
        /// to the entry it equals.
        /// </summary>
        public static ObservableCollection<ComBoxData> GetDataTypeList()
        {
            ObservableCollection<ComBoxData> list = new ObservableCollection<ComBoxData>();
            list.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Concurrent,
                    SerialColorNum = 0,
                    SerialDotsNumPerColor = 0,
                },
                Name = ModeBase.GetLangStrEx("并行驱动", "Module_ConcurrentDriver_Str")
            });
            list.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 3,
                    SerialDotsNumPerColor = 1,
                },
                Name = ModeBase.GetLangStrEx("三色1点串行", "Module_threeColor1Point_Str")
            });
            list.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 3,
                    SerialDotsNumPerColor = 8,
                },
                Name = ModeBase.GetLangStrEx("三色8点串行", "Module_threeColor8Point_Str")
            });
            list.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 3,
                    SerialDotsNumPerColor = 12,
                },
                Name = ModeBase.GetLangStrEx("三色12点串行", "Module_threeColor12Point_Str")
            });
            list.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 3,
                    SerialDotsNumPerColor = 16,
                },
                Name = ModeBase.GetLangStrEx("三色16点串行", "Module_threeColor16Point_Str")
            });
            list.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 4,
                    SerialDotsNumPerColor = 1,
                },
                Name = ModeBase.GetLangStrEx("四色1点串行", "Module_fourColor1Point_Str")
            });
            list.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 4,
                    SerialDotsNumPerColor = 8,
                },
                Name = ModeBase.GetLangStrEx("四色8点串行", "Module_fourColor8Point_Str")
            });
            list.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 4,
                    SerialDotsNumPerColor = 16,
                },
                Name = ModeBase.GetLangStrEx("四色16点串行", "Module_fourColor16Point_Str")
            });

            return list;
        }

        public static string GetChipType(ModuleScreenDriverType screenDriverType, byte serialColorNum,
            byte serialDotsNumPerColor)
        {
            // Concurrent driving gets its label whatever the colour and dot counts are.
            if (screenDriverType == ModuleScreenDriverType.Concurrent)
            {
                return ModeBase.GetLangStrEx("并行驱动", "Module_ConcurrentDriver_Str");
            }
            else if (screenDriverType == ModuleScreenDriverType.Serial)
            {
                if (serialColorNum == 3)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        return ModeBase.GetLangStrEx("三色1点串行", "Module_threeColor1Point_Str");
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        return ModeBase.GetLangStrEx("三色8点串行", "Module_threeColor8Point_Str");
                    }
                    else if (serialDotsNumPerColor == 12)
                    {
                        return ModeBase.GetLangStrEx("三色12点串行", "Module_threeColor12Point_Str");
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        return ModeBase.GetLangStrEx("三色16点串行", "Module_threeColor16Point_Str");
                    }
                    else
                    {
                        // Three colours with a dot count other than 1, 8, 12 or 16 falls back to
                        // the three-colour 1-point label.
                        return ModeBase.GetLangStrEx("三色1点串行", "Module_threeColor1Point_Str");
                    }
                }
                else if (serialColorNum == 4)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        return ModeBase.GetLangStrEx("四色1点串行", "Module_fourColor1Point_Str");
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        return ModeBase.GetLangStrEx("四色8点串行", "Module_fourColor8Point_Str");
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        return ModeBase.GetLangStrEx("四色16点串行", "Module_fourColor16Point_Str");
                    }
                    else
                    {
                        // Four colours with a dot count other than 1, 8 or 16 falls back to the
                        // four-colour 1-point label; for example, 4 colours with 12 dots ends
                        // here.
                        return ModeBase.GetLangStrEx("四色1点串行", "Module_fourColor1Point_Str");
                    }
                }
                else
                {
                    // A serial colour count other than 3 or 4 gets the three-colour 1-point label.
                    return ModeBase.GetLangStrEx("三色1点串行", "Module_threeColor1Point_Str");
                }
            }
            else
            {
                // Any driver type other than concurrent or serial yields an empty string.
                return "";
            }
        }


        public static string GetDecodeTypeNameStr(ModuleDecodeType decodeType, byte decodeTypePro)
        {
            // The table and its localized lookups are rebuilt on every call. Its keys must stay
            // unique, since a repeated key makes the initializer throw on each call. Several types
            // share a label, such as the plain and ND variants of the 138 and direct-code
            // decoders.
            Dictionary<ModuleDecodeType, string> dict = new Dictionary<ModuleDecodeType, string>()
            {
                { ModuleDecodeType.StaticNoCode, ModeBase.GetLangStrEx("静态无需译码", "Module_staticDecode_Str") },
                { ModuleDecodeType.DicrectCode, ModeBase.GetLangStrEx("DicrectCode", "Module_DicrectCode_Str") },
                { ModuleDecodeType.Decode138, ModeBase.GetLangStrEx("74HC138译码", "Module_138Decode_Str") },
                
               {ModuleDecodeType.ICND2018ND, "ICND2018/2019"},
                {ModuleDecodeType.Decode138ND, ModeBase.GetLangStrEx("74HC138译码", "Module_138Decode_Str")},
                {ModuleDecodeType.DP32020ND, "DP32020"},
                {ModuleDecodeType.DP32019ND, "DP32019"},
                {ModuleDecodeType.DP32129ND, "DP32129"},
                {ModuleDecodeType.RT5958ND, "RT5958"},
                {ModuleDecodeType.SM5368ND, "SM5368"},
                {ModuleDecodeType.SM5364ND, "SM5364"},
                {ModuleDecodeType.ICND2013ND, "ICND2013"},
                {ModuleDecodeType.MBI5981ND, "MBI5981"},
                {ModuleDecodeType.MBI5986ND, "MBI5986"},
                {ModuleDecodeType.MBI5988ND, "MBI5988"},
                {ModuleDecodeType.LS9708ND, "LS9708_Common"},
                {ModuleDecodeType.LS9716ND, "LS9716_Common"},
                {ModuleDecodeType.MW5568ND, "MW5568"},
                {ModuleDecodeType.HX6158HND, "HX6158H"},
                {ModuleDecodeType.HX6016ND, "HX6016"},
                {ModuleDecodeType.HX6258HND, "HX6258H"},
                {ModuleDecodeType.HX6158HNEWND, "HX6158HNEW"},
                {ModuleDecodeType.CFD2138SPC, @"CFD2138SPC"},
                {ModuleDecodeType.FM7519ND, @"FM7519"},
                {ModuleDecodeType.RT59X2ND, @"RT59X2"},
                {ModuleDecodeType.D7266ND, @"D7266"},
                {ModuleDecodeType.DicrectCodeND, ModeBase.GetLangStrEx("DicrectCode", "Module_DicrectCode_Str")},
                {ModuleDecodeType.Decode595ND, @"Decode595"},
                {ModuleDecodeType.ICN2012WEA, @"ICN2013"},
            };
            // A non-empty name from DecodeTypeGroup for this type and its extra byte wins.
            // Otherwise the local table is used, and types absent from it fall back to the enum
            // member name.
            string result = DecodeTypeGroup.GetDecodeTypeNameByTypePro(decodeType, decodeTypePro);
            if (!string.IsNullOrEmpty(result))
                return result;
            if (dict.TryGetValue(decodeType, out result))
                return result;
            return decodeType.ToString();
        }
    }
}
