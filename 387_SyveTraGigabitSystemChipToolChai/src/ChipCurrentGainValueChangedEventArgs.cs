/*
 * Event data for a current-gain change, carrying one GainInfo that is set in the constructor and
 * read-only afterwards.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public class ChipCurrentGainValueChangedEventArgs:EventArgs
    {
        public ChipCurrentGainValueChangedEventArgs(GainInfo gainInfo)
        {
            Gain = gainInfo;
        }

        public GainInfo Gain { get;}
    }
}
