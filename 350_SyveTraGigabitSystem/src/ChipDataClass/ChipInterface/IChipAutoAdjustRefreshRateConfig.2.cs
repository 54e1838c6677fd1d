/*
 * Describes an auto-adjust parameter block by address and byte length, with conversion to and from
 * a byte array.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    public interface IChipAutoAdjustRefreshRateConfig
    {
        uint AutoAdjustParamAddress { get; }
        int AutoAdjustParamDataLen { get; }
        byte[] GetAutoAdjustParamBytes();
        bool   FromAutoAdjustParamBytes(byte[] data);
    }
}
