using ChipCommon.Enums;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip's data-group extension: its three values (as the card stores them) and their
    /// parsing back from the card.
    /// </summary>
    public interface IBPDataGroupExtend
    {
        void InitParam(TransferState transferState);

        void AfterInitParam();

        /// <summary>
        /// The values to send: whether the card runs the extension, then the three values.
        /// </summary>
        System.Tuple<bool, int, int, int> GetSendData();

        /// <summary>
        /// Restores the values read back; isInMode tells whether the card runs the extension.
        /// </summary>
        void ParseData(bool isInMode, int[] values);
    }
}
