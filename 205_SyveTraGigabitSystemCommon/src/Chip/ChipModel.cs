namespace SyveTra.GigabitSystem.Common.Chip
{
    /// <summary>
    /// Bottom level of the maker, series and model tree: one chip model. MainID is its chip code;
    /// IsCabinetToolChip is 1 for a chip that the cabinet tool drives.
    /// </summary>
    public class ChipModel : BaseChipInfo
    {
        // Methods
        public ChipModel()
        {
        }

        // Properties
        public int MainID { get; set; }

        public int IsCabinetToolChip { get; set; }
    }
}
