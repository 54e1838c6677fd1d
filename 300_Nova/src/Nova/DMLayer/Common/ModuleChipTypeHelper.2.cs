/*
 * Turns module chip, driver and decode settings into display names and supplies the item list for
 * a selection control. GetDataTypeList yields five ComBoxData items, each pairing a
 * ModuleDataTypeInfo with a name localized through ModeBase.GetLangStrEx. GetChipType maps the
 * same three values back to those same names, so the two must change together when an option is
 * added. ModuleDataTypeInfo compares by its three values, so a stored setting can be matched
 * against a list item built separately.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using LangStrResource;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 模组芯片类型辅助方法
    /// </summary>
    public class ModuleChipTypeHelper
    {
        /// <summary>
        /// 获取芯片名称
        /// </summary>
        /// <param name="moduleChipType"></param>
        /// <returns></returns>
        public static string GetChipName(ModuleChipType moduleChipType)
        {
            string chipName = "";
            // Codes below 255 are named from the OldModuleChipType enum, while any other code uses
            // ModuleChipType's own string conversion.
            if (moduleChipType.ChipCode < 255)
            {
                chipName = Enum.GetName(typeof(OldModuleChipType), (OldModuleChipType)moduleChipType);
                // In the enum branch the first five characters (the length of Chip_) are cut only
                // if the name contains Chip_, so Chip_ABC gives ABC and a name without it is
                // returned whole.
                if (chipName.IndexOf("Chip_") != -1)
                {
                    chipName = chipName.Substring("Chip_".Length);
                }
            }
            else
            {
                chipName = (string)moduleChipType;
                // Here the first five characters are cut with no check, so the converted string is
                // expected to begin with Chip_.
                chipName = chipName.Substring("Chip_".Length);
            }
            return chipName;
        }

        /// <summary>
        /// Each call builds a fresh collection with new items, so names follow the language active
        /// at call time. The parallel entry carries 0 colors and 0 dots, and the serial entries all
        /// use 3 colors with 1, 8, 12 or 16 dots.
        /// </summary>
        public static ObservableCollection<ComBoxData> GetDataTypeList()
        {
            ObservableCollection<ComBoxData> comBoxDataList = new ObservableCollection<ComBoxData>();
            comBoxDataList.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Concurrent,
                    SerialColorNum = 0,
                    SerialDotsNumPerColor = 0
                },
                Name = ModeBase.GetLangStrEx("并行驱动", "Module_ConcurrentDriver_Str")
            });
            comBoxDataList.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 3,
                    SerialDotsNumPerColor = 1
                },
                Name = ModeBase.GetLangStrEx("三色1点串行", "Module_threeColor1Point_Str")
            });
            comBoxDataList.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 3,
                    SerialDotsNumPerColor = 8
                },
                Name = ModeBase.GetLangStrEx("三色8点串行", "Module_threeColor8Point_Str")
            });
            comBoxDataList.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 3,
                    SerialDotsNumPerColor = 12
                },
                Name = ModeBase.GetLangStrEx("三色12点串行", "Module_threeColor12Point_Str")
            });
            comBoxDataList.Add(new ComBoxData()
            {
                Data = new ModuleDataTypeInfo()
                {
                    ModuleDriverType = ModuleScreenDriverType.Serial,
                    SerialColorNum = 3,
                    SerialDotsNumPerColor = 16
                },
                Name = ModeBase.GetLangStrEx("三色16点串行", "Module_threeColor16Point_Str")
            });
            return comBoxDataList;
        }

        /// <summary>
        /// 获取芯片驱动名称
        /// </summary>
        /// <param name="screenDriverType"></param>
        /// <param name="serialColorNum"></param>
        /// <param name="serialDotsNumPerColor"></param>
        /// <returns></returns>
        public static string GetChipType(ModuleScreenDriverType screenDriverType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            // Any Serial combination not in GetDataTypeList falls back to the three-color 1-point
            // name, for example 3 colors with 4 dots, or 2 colors with any count. A driver type
            // other than Concurrent or Serial yields an empty string.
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
                        return ModeBase.GetLangStrEx("三色1点串行", "Module_threeColor1Point_Str");
                    }
                }
                else
                {
                    return ModeBase.GetLangStrEx("三色1点串行", "Module_threeColor1Point_Str");
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取译码类型名称
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="decodeTypePro"></param>
        /// <returns></returns>
        public static string GetDecodeTypeNameStr(ModuleDecodeType decodeType, byte decodeTypePro)
        {
            // Built anew on each call, so its entries are localized when the method runs.
            // ICN2012WEA maps to a literal name rather than a language key.
            Dictionary<ModuleDecodeType, string> typeNameDic = new Dictionary<ModuleDecodeType, string>() 
            { 
                {ModuleDecodeType.StaticNoCode,ModeBase.GetLangStrEx("静态译码", "Module_staticDecode_Str")}, 
                {ModuleDecodeType.Decode138,ModeBase.GetLangStrEx("74HC138译码", "Module_138Decode_Str")}, 
                {ModuleDecodeType.ICN2012WEA,"ICN2013"}, 
            };
            // Lookup order: first the DecodeTypeGroup name for this type and its extra byte, if it
            // is not null or empty. Next comes the dictionary above, and last the enum member's
            // own name from ToString.
            string typeName = DecodeTypeGroup.GetDecodeTypeNameByTypePro(decodeType, decodeTypePro);
            if (!String.IsNullOrEmpty(typeName)) { return typeName; }
            else if (typeNameDic.TryGetValue(decodeType, out typeName)) { return typeName; }
            else { return decodeType.ToString(); }
        }
    }

    /// <summary>
    /// ComBoxData
    /// </summary>
    public class ComBoxData : GalaSoft.MvvmLight.ObservableObject
    {
        private object _data;
        public object Data
        {
            get { return _data; }
            set
            {
                // Null assignments are ignored and raise no notification, so once set, Data stays
                // non-null.
                if (value == null) return;
                _data = value;
                RaisePropertyChanged("Data");
            }
        }
        private string _name = "";
        public string Name
        {
            get { return _name; }
            set
            {
                // Unlike Data, any value including null is stored, and a notification is raised
                // even when the value is unchanged.
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Lets a control that displays items through ToString show the localized Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Modele数据类型驱对象,用于判断
    /// </summary>
    public class ModuleDataTypeInfo
    {
        public ModuleScreenDriverType ModuleDriverType
        {
            get;
            set;
        }

        public byte SerialColorNum
        {
            get;
            set;
        }

        public byte SerialDotsNumPerColor
        {
            get;
            set;
        }

        /// <summary>
        /// Value equality over the three properties. Null or an object of another type gives false,
        /// while a derived-type instance with equal values gives true.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ModuleDataTypeInfo)
            {
                ModuleDataTypeInfo dataObj = obj as ModuleDataTypeInfo;
                if (dataObj.ModuleDriverType == ModuleDriverType
                    && dataObj.SerialColorNum == SerialColorNum
                    && dataObj.SerialDotsNumPerColor == SerialDotsNumPerColor
                    )
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
