using ChipCommon.Enums;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip page that builds itself for a chip (and decode chip) name.
    /// </summary>
    public interface IChipUserControl
    {
        bool Init(string chipName, TransferState transferState);
    }
}
