using System.Collections.Generic;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip that gives the packets to send before the smart-setting distribution starts.
    /// </summary>
    public interface IChipSmartSettingStepFactory
    {
        List<TSource> GetPackagesEnterDistributePoint<TSource>();
    }
}
