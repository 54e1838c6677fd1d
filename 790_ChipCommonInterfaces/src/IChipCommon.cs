using ChipCommon.Attributes;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip driver as the receiver card's ChipList holds it.
    /// </summary>
    public interface IChipCommon
    {
        /// <summary>
        /// The ChipPluginAttribute of the chip's class.
        /// </summary>
        ChipPluginAttribute ChipPlugin { get; set; }
    }
}
