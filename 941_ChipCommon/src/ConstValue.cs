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

        /// <summary>
        /// Folder the chip pages load helper assemblies from (a chip's UpdateCapabilityFullName
        /// "file,type"): the program folder.
        /// </summary>
        public static string BasePath { get; set; } = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
    }
}
