using System.Collections.Generic;
using Monitor.BLL.Common;
using Monitor.Common;
using Monitor.View.TimeControl;

namespace Monitor.View.Configure.UC_Config.Strategy
{
    /// <summary>
    /// Converts a stored timed refresh (CycleConfig) to the time-set list's row and back.
    /// </summary>
    public static class RefreshOnDemandItemConvert
    {
        public static RefreshOnDemandItem ToView(this CycleConfig config)
        {
            return new RefreshOnDemandItem
            {
                Period = (PeriodEnum)(int)config.Cycle,
                Sign = config.Sign == null ? new List<int>() : new List<int>(config.Sign),
                Hour = config.Hour,
                Minute = config.Minute
            };
        }

        public static CycleConfig ToBll(this RefreshOnDemandItem item)
        {
            return new CycleConfig
            {
                Cycle = (PeriodType)(int)item.Period,
                Sign = item.Sign == null ? new List<int>() : new List<int>(item.Sign),
                Hour = item.Hour,
                Minute = item.Minute
            };
        }
    }
}
