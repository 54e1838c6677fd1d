using System;
using System.Linq;
using ChipCommon.Attributes;
using ChipCommon.Interfaces;

namespace ChipCommon.Factory
{
    /// <summary>
    /// Finds and creates the decode-chip plug-ins (IDecodeChipCommon classes marked with
    /// ChipPluginAttribute in the chip folder), by the decode type's name.
    /// </summary>
    public static class CodeChipFactoryHelper
    {
        private static Type FindDecodeChipType(string decodeName)
        {
            return ChipFactoryHelper.PluginTypes.FirstOrDefault(t => typeof(IDecodeChipCommon).IsAssignableFrom(t)
                && string.Equals(((ChipPluginAttribute)t.GetCustomAttributes(typeof(ChipPluginAttribute), false)[0]).ChipName, decodeName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A new decode chip of the name, with its ChipPlugin set; null when no plug-in has it.
        /// </summary>
        public static IDecodeChipCommon GetDecodeChip(string decodeName)
        {
            Type type = decodeName == null ? null : FindDecodeChipType(decodeName);
            if (type == null)
            {
                return null;
            }
            IDecodeChipCommon chip = (IDecodeChipCommon)Activator.CreateInstance(type);
            chip.ChipPlugin = (ChipPluginAttribute)type.GetCustomAttributes(typeof(ChipPluginAttribute), false)[0];
            return chip;
        }

        /// <summary>
        /// A decode chip restored from its JSON text; null when no plug-in has the name or the
        /// text does not fit it.
        /// </summary>
        public static IDecodeChipCommon GetChipByJson(string json, string decodeName)
        {
            Type type = decodeName == null ? null : FindDecodeChipType(decodeName);
            IDecodeChipCommon chip = type == null ? null : ChipFactoryHelper.GetValueByJson(json, type) as IDecodeChipCommon;
            if (chip != null)
            {
                chip.ChipPlugin = (ChipPluginAttribute)type.GetCustomAttributes(typeof(ChipPluginAttribute), false)[0];
            }
            return chip;
        }
    }
}
