/*
 * Holds the single chip type value that ChipCFD465AInfo reports for this chip.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class CFD465ADefine
    {
        public static readonly ChipType ChipType = ChipType.CFD465A;
    }
}
