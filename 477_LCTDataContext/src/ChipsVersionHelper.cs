using System;
using System.Linq;
using ChipCommon.Attributes;
using ChipCommon.Factory;
using Nova.DMLayer.Common;

namespace LCTDataContext
{
    public static class ChipsVersionHelper
    {
        /// <summary>
        /// The versions of the plug-ins that stand for the chip (by its name without "Chip_").
        /// </summary>
        public static ChipsVersionInfo GetChipsVersionInfo(int chipCode)
        {
            ChipsVersionInfo info = new ChipsVersionInfo { ChipCode = chipCode };
            string chipName = ModuleChipTypeHelper.GetChipName(new ModuleChipType(chipCode));
            foreach (Type type in ChipFactoryHelper.PluginTypes)
            {
                ChipPluginAttribute plugin = type.GetCustomAttributes(typeof(ChipPluginAttribute), false).FirstOrDefault() as ChipPluginAttribute;
                if (plugin != null && string.Equals(plugin.ChipName, chipName, StringComparison.OrdinalIgnoreCase))
                {
                    info.Versions.Add(plugin.Version);
                }
            }
            return info;
        }
    }
}
