/*
 * Supplies chip type 343 with three fixed hex strings for RAM A, B and D. ChipType creates a new
 * instance on each read.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCX5720SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            get { return new ChipType(343, false); }
        }

        public override string RamAStr
        {
            // Fixed data returned as is. Each string has an even number of hex digits.
            get { return "01808010010504140180802007111C440180803A4267C48501880031008404850000A232000002040000800F00020204"; }
        }

        public override string RamBStr
        {
            get { return "0000801000000414000080200000044408008031000000870800A222000002060800C424000004040800800F00000204"; }
        }

        public override string RamDStr
        {
             get { return "0180801027111C440180802AA20704850180803027111C440180804AA813048501808050238A0E280000806000001A3801808070208402100000A2432000020C0000800F20020204"; }
        }
        
    }
}
