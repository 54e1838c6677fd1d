using System.Collections.Generic;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Model;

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

        /// <summary>
        /// The configured refresh rates, one per parameter set.
        /// </summary>
        List<AddFrequencyModel> FrequencyDefaults { get; set; }

        /// <summary>
        /// The decode chips that go with the driver chip, one per parameter set.
        /// </summary>
        List<object> CodeChipList { get; set; }

        /// <summary>
        /// The parameter set (refresh rate) in use.
        /// </summary>
        int SelectIndex { get; set; }

        /// <summary>
        /// The frequency-table version the chip writes (1, 2, 2.1, 3, 3.1).
        /// </summary>
        float VsFreqVersion { get; }

        /// <summary>
        /// Builds, rebinds or moves the chip's parameters for the given state.
        /// </summary>
        void InitParam(TransferState transferState);
    }
}
