/*
 * Shared identity fields that ChipMarker and ChipSerie both inherit.
 */
namespace SyveTra.GigabitSystem.Common.Chip
{
    public class BaseChipInfo
    {
        // Properties
        public int ID { get; set; }

        public string Text { get; set; }

        public string Name { get; set; }

        public int Hide { get; set; }
    }
}
