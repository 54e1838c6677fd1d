using ChipCommon.Attributes;
using ChipCommon.Enums;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A decode chip as a driver chip's CodeChipList holds it.
    /// </summary>
    public interface IDecodeChipCommon
    {
        ChipPluginAttribute ChipPlugin { get; set; }

        void InitParam(TransferState transferState);

        void AfterInitParam();
    }
}
