using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using Common.Log;
using Common.Public.Enums;
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;

namespace ChipCommon.Factory
{
    /// <summary>
    /// Finds and creates the fourth-generation chip plug-ins: the classes marked with
    /// ChipPluginAttribute in the assemblies of the chip folder (ApplicationConstants.ChipDLL,
    /// Resource\ChipLib under the program folder). A driver chip is found by its name (the
    /// ModuleChipType name without "Chip_") and the frequency version of its plug-in class.
    /// </summary>
    public static class ChipFactoryHelper
    {
        private static readonly object _syncRoot = new object();
        private static List<Type> _pluginTypes;

        /// <summary>
        /// The plug-in classes found, read once from the chip folder.
        /// </summary>
        public static List<Type> PluginTypes
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_pluginTypes == null)
                    {
                        _pluginTypes = LoadPluginTypes(ApplicationConstants.ChipDLL);
                    }
                    return _pluginTypes;
                }
            }
        }

        /// <summary>
        /// Drops the list of plug-ins, so that the chip folder is read again on next use.
        /// </summary>
        public static void Reload()
        {
            lock (_syncRoot)
            {
                _pluginTypes = null;
            }
        }

        private static List<Type> LoadPluginTypes(string folder)
        {
            List<Type> types = new List<Type>();
            if (!Directory.Exists(folder))
            {
                return types;
            }
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    types.AddRange(assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && GetPlugin(t) != null));
                }
                catch (Exception ex)
                {
                    // A file that is no loadable assembly holds no chip.
                    LogHelper.WriteLog("ChipFactoryHelper.LoadPluginTypes " + file, ex, ErrLevel.Error, PathEnum.Log);
                }
            }
            return types;
        }

        private static ChipPluginAttribute GetPlugin(Type type)
        {
            return type.GetCustomAttributes(typeof(ChipPluginAttribute), false).FirstOrDefault() as ChipPluginAttribute;
        }

        /// <summary>
        /// The driver-chip plug-in classes for a chip name, whatever their frequency version.
        /// </summary>
        private static List<Type> GetDriverChipTypes(string chipName)
        {
            return PluginTypes.Where(t => typeof(IChipCommon).IsAssignableFrom(t)
                && string.Equals(GetPlugin(t).ChipName, chipName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private static string GetChipName(ModuleChipType chip)
        {
            try
            {
                return ModuleChipTypeHelper.GetChipName(chip);
            }
            catch (Exception)
            {
                // A code that no chip name stands for.
                return null;
            }
        }

        public static bool IsChipExists(ModuleChipType chip)
        {
            string name = GetChipName(chip);
            return name != null && GetDriverChipTypes(name).Count > 0;
        }

        /// <summary>
        /// Whether a plug-in stands for the chip code together with its mode (DriverTypePro): the
        /// pair is first mapped to the chip that is sent for it (ModuleChipType.ConvertGroupChipId).
        /// </summary>
        public static bool IsChipExists(int driverChipId, int driverTypePro)
        {
            int newChipId;
            byte newTypePro;
            ModuleChipType.ConvertGroupChipId(driverChipId, (byte)driverTypePro, out newChipId, out newTypePro);
            return IsChipExists(new ModuleChipType(newChipId));
        }

        public static bool IsSupportFreVersion(ModuleChipType chip, FreVerionEnum version)
        {
            string name = GetChipName(chip);
            return name != null && GetDriverChipTypes(name).Any(t => GetPlugin(t).VsFreqVersion == version);
        }

        /// <summary>
        /// The highest frequency version that a plug-in of the chip supports; None when the chip
        /// has none.
        /// </summary>
        public static FreVerionEnum GetLastFrequencyVersion(ModuleChipType chip)
        {
            string name = GetChipName(chip);
            List<Type> types = name == null ? new List<Type>() : GetDriverChipTypes(name);
            return types.Count == 0 ? FreVerionEnum.None : types.Select(t => GetPlugin(t).VsFreqVersion).Max();
        }

        /// <summary>
        /// A new chip of the plug-in for the name and frequency version (the first plug-in of the
        /// name when none has that version), with its ChipPlugin set; null when no plug-in is
        /// found.
        /// </summary>
        public static IChipCommon GetChip(string chipName, FreVerionEnum version)
        {
            Type type = FindDriverChipType(chipName, version);
            if (type == null)
            {
                return null;
            }
            IChipCommon chip = (IChipCommon)Activator.CreateInstance(type);
            chip.ChipPlugin = GetPlugin(type);
            return chip;
        }

        private static Type FindDriverChipType(string chipName, FreVerionEnum version)
        {
            List<Type> types = GetDriverChipTypes(chipName);
            return types.FirstOrDefault(t => GetPlugin(t).VsFreqVersion == version) ?? types.FirstOrDefault();
        }

        /// <summary>
        /// A chip restored from its JSON text, as the plug-in of the name and the card's frequency
        /// version; its decode chip (codeChipName) is restored from the chip's own list or made
        /// anew. Null when no plug-in is found or the text does not fit it.
        /// </summary>
        public static IChipCommon GetChipByJson(string json, string chipName, string codeChipName)
        {
            FreVerionEnum version = CommonConstValue.Instance.ReceiverCardInstance?.FreqVersion ?? FreVerionEnum.None;
            Type type = FindDriverChipType(chipName, version);
            if (type == null || string.IsNullOrEmpty(json))
            {
                return null;
            }
            IChipCommon chip = GetValueByJson(json, type) as IChipCommon;
            if (chip == null)
            {
                return null;
            }
            chip.ChipPlugin = GetPlugin(type);
            if (chip.CodeChipList != null)
            {
                for (int i = 0; i < chip.CodeChipList.Count; i++)
                {
                    chip.CodeChipList[i] = CodeChipFactoryHelper.GetChipByJson(JsonConvert.SerializeObject(chip.CodeChipList[i]), codeChipName)
                        ?? (object)CodeChipFactoryHelper.GetDecodeChip(codeChipName);
                }
            }
            return chip;
        }

        /// <summary>
        /// Reads a value of the type from its JSON text; null when the text does not fit.
        /// </summary>
        public static object GetValueByJson(string json, Type type)
        {
            try
            {
                return JsonConvert.DeserializeObject(json, type);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ChipFactoryHelper.GetValueByJson", ex, ErrLevel.Error, PathEnum.Log);
                return null;
            }
        }

        /// <summary>
        /// Makes the chip of the selected receiving card (its plug-in for the card's frequency
        /// version) with its decode chip, prepares it for the given state and puts it alone in the
        /// card's ChipList. isCur tells whether a chip was made.
        /// </summary>
        public static IChipCommon CreateUserControl(ModuleChipType chipType, string decodeName, TransferState transferState, out bool isCur)
        {
            isCur = false;
            Nova.DMLayer.Object.ScanBoard.ReceiverCard card = CommonConstValue.Instance.ReceiverCardInstance;
            string chipName = GetChipName(chipType);
            IChipCommon chip = chipName == null || card == null ? null : GetChip(chipName, card.FreqVersion ?? FreVerionEnum.None);
            if (chip == null)
            {
                return null;
            }
            chip.CodeChipList = new List<object>();
            IDecodeChipCommon decodeChip = CodeChipFactoryHelper.GetDecodeChip(decodeName);
            if (decodeChip != null)
            {
                chip.CodeChipList.Add(decodeChip);
            }
            card.ChipList = new List<object> { chip };
            chip.InitParam(transferState);
            isCur = true;
            return chip;
        }

        /// <summary>
        /// The chip's add-frequency dialog: the window its plug-in names in AddFrequencyFullName
        /// ("file.dll,type"; the file is taken from the loaded assemblies or from
        /// ChipCommon.ConstValue.BasePath). For Edit the window is made with the chip
        /// (constructor (FrequencyTypeEnum, IChipCommon)), otherwise with the chip's frequency
        /// type only; a window without such a constructor is made with none. Null when the chip
        /// names no dialog or it cannot be made.
        /// </summary>
        public static System.Windows.Window CreateAddFrequency(IChipCommon chipCommon, FrequencyEnum frequencyEnum)
        {
            string fullName = chipCommon?.ChipPlugin?.AddFrequencyFullName;
            if (string.IsNullOrWhiteSpace(fullName))
            {
                return null;
            }
            try
            {
                string[] parts = fullName.Split(',');
                if (parts.Length < 2)
                {
                    return null;
                }
                string file = parts[0].Trim();
                string typeName = parts[1].Trim();
                string asmName = Path.GetFileNameWithoutExtension(file);
                Assembly asm = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == asmName)
                    ?? Assembly.LoadFrom(Path.Combine(ChipCommon.ConstValue.BasePath, file));
                Type type = asm.GetType(typeName);
                if (type == null)
                {
                    return null;
                }
                FrequencyTypeEnum frequencyType = FrequencyTypeEnum.Fixed;
                if (chipCommon.FrequencyDefaults != null && chipCommon.SelectIndex >= 0 && chipCommon.SelectIndex < chipCommon.FrequencyDefaults.Count)
                {
                    frequencyType = chipCommon.FrequencyDefaults[chipCommon.SelectIndex].FrequencyType;
                }
                ConstructorInfo withChip = type.GetConstructor(new[] { typeof(FrequencyTypeEnum), typeof(IChipCommon) });
                ConstructorInfo withType = type.GetConstructor(new[] { typeof(FrequencyTypeEnum) });
                object window;
                if (frequencyEnum == FrequencyEnum.Edit && withChip != null)
                {
                    window = withChip.Invoke(new object[] { frequencyType, chipCommon });
                }
                else if (withType != null)
                {
                    window = withType.Invoke(new object[] { frequencyType });
                }
                else
                {
                    window = Activator.CreateInstance(type);
                }
                return window as System.Windows.Window;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ChipFactoryHelper.CreateAddFrequency", ex, ErrLevel.Error, PathEnum.Log);
                return null;
            }
        }
    }
}
