namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 点修复RAM数据
    /// </summary>
    public class ChipDP5125HPRamICData : SyveTra.GigabitSystem.Common.ChipSpecialICDataBase
    {
        /// <summary>
        /// Initializes a new instance of the ChipDP5125HPRamICData class.
        /// </summary>
        public ChipDP5125HPRamICData()
            : base()
        {
        }

        /// <summary>
        /// Gets 芯片类型
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get
            {
                // This chip type selects the repair RAM strings below.
                return SyveTra.GigabitSystem.Common.ChipType.Chip_DP5125H;
            }
        }

        /// <summary>
        /// Gets 坏点RAM_A (PRA)
        /// </summary>
        public override string RamAStr
        {
            get
            {
                // The string is returned unchanged; the base class decides how it is parsed.
                return "018080304183048501808020420708850180803a4183048501809031018304850000A232008204060000B433008204040000C634008204040000807F00820404";
            }
        }

        /// <summary>
        /// Gets 坏点RAM_B (PRB)
        /// </summary>
        public override string RamBStr
        {
            get
            {
                return "0180803a4185048501808005458e0485010080000a150002000080300082048700008041008204850000A242008204060000B443008204040000C644008204040000808F00820404";
            }
        }
    }
}
