using ChipCommon.Interfaces;

namespace ChipCommon
{
    /// <summary>
    /// Values shared by the chip plug-ins and their views.
    /// </summary>
    public static class ConstValue
    {
        /// <summary>
        /// The chip currently selected in the chip settings.
        /// </summary>
        public static IChipCommon NowSelectChipCommon { get; set; }
    }
}
