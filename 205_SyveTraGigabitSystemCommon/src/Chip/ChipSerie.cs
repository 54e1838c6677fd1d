/*
 * Middle level: a ChipSerie groups ChipModel entries, and ChipModels stays null until a caller
 * assigns a list.
 */
namespace SyveTra.GigabitSystem.Common.Chip
{
    using System.Collections.Generic;

    public class ChipSerie : BaseChipInfo
    {
        // Methods
        public ChipSerie()
        {
        }

        // Properties
        public List<ChipModel> ChipModels { get; set; }
    }
}
