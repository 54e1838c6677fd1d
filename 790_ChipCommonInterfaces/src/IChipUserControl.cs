using ChipCommon.Enums;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip page that builds itself for a chip (and decode chip) name.
    /// </summary>
    public interface IChipUserControl
    {
        bool Init(string chipName, TransferState transferState);

        /// <summary>
        /// Builds the page for the driver chip and its decode chip (the form the chip tool's
        /// hosts call).
        /// </summary>
        bool Init(string chipName, string codeChipName, TransferState transferState);

        /// <summary>
        /// Writes the page's values back into the receiver card (the Save pass).
        /// </summary>
        bool DataSync();

        /// <summary>
        /// Reloads the page from the receiver card.
        /// </summary>
        bool RefreshData();
    }
}
