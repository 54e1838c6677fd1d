/*
 * Holds the fixed hex register strings for RAM A, B and D of this chip type, identified by the
 * same ChipType value as the other classes.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5977SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            get { return new ChipType(359, false); }
        }

        public override string RamAStr
        {
            get
            {
                // Each getter returns the same literal on every call; nothing here parses or
                // checks its content.
                return "0180801001050414018080254711048501808039C207048501880031008404850000A232000002040000800F000002040180807001050414018080854711048501978479c20704850000800f00000204";
            }
        }

        public override string RamBStr
        {
            get { return "00008010000004140000802040000485000080304000048508008041000000870800A232000002060800C434000004040800800F00000204"; }
        }

        public override string RamDStr
        {
            get { return "0180801B471104850180802AC2070485018080394711048501808045C207048501808050238A0E280000806000000C1C018080702186061800078253200004040000809000001A38018080A0208402100000A4432000020C0000800F20020204"; }
        }
    }
}
