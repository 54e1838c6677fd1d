using System.Collections.Generic;

namespace LCTDataContext
{
    /// <summary>
    /// The versions of a chip's plug-ins in the chip folder.
    /// </summary>
    public class ChipsVersionInfo
    {
        public int ChipCode { get; set; }

        /// <summary>
        /// Each plug-in's version (ChipPluginAttribute.Version), in the order they were found.
        /// </summary>
        public List<string> Versions { get; set; } = new List<string>();
    }
}
