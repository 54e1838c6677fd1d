/*
 * Top level of a two-level list: a ChipMarker holds ChipSerie entries, and its empty constructor
 * leaves ChipSeries null.
 */
namespace SyveTra.GigabitSystem.Common.Chip
{
    using System.Collections.Generic;

    public class ChipMarker : BaseChipInfo
    {
        // Methods
        public ChipMarker()
        {
        }

        // Properties
        public List<ChipSerie> ChipSeries { get; set; }
    }
}
