using System.Collections.Generic;
using System.Windows.Controls;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Model;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip driver as the receiver card's ChipList holds it: one parameter set (and register
    /// group, decode chip, data-group extension) per configured refresh rate, and the page that
    /// shows them.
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
        /// The register groups, one per parameter set.
        /// </summary>
        List<RegisterModel> Register { get; set; }

        /// <summary>
        /// The data-group extensions, one per parameter set, and the single one of V3 cards.
        /// </summary>
        List<object> BPDataGroupExtend { get; set; }

        object BPDataGroupExtendV3 { get; set; }

        /// <summary>
        /// The parameter set (refresh rate) in use.
        /// </summary>
        int SelectIndex { get; set; }

        /// <summary>
        /// The chip mode (chip list entry) the chip stands for.
        /// </summary>
        string ModeName { get; set; }

        /// <summary>
        /// The frequency page of the chip.
        /// </summary>
        UserControl MainWindow { get; set; }

        /// <summary>
        /// The frequency-table version the chip writes (1, 2, 2.1, 3, 3.1).
        /// </summary>
        float VsFreqVersion { get; }

        /// <summary>
        /// Builds, rebinds or moves the chip's parameters for the given state.
        /// </summary>
        void InitParam(TransferState transferState);

        void AfterInitParam();

        /// <summary>
        /// Removes the parameter set at the index from every list.
        /// </summary>
        void RemoveItem(int index);

        /// <summary>
        /// Adds a parameter set for the frequency (a copy of the selected one) and selects it.
        /// </summary>
        void AddItem(AddFrequencyModel addFrequencyModel);

        /// <summary>
        /// Changes the selected frequency to the given one.
        /// </summary>
        void EditItem(AddFrequencyModel addFrequencyModel);

        /// <summary>
        /// Adds a copy of the selected parameter set under the given frequency.
        /// </summary>
        void CopyItem(AddFrequencyModel addFrequencyModel);

        /// <summary>
        /// Drops the references to the pages and controls.
        /// </summary>
        void ClearReference();
    }
}
