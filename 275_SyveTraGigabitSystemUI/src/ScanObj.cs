/*
 * Pairs one scan-board grid binding object with a list of them; both auto-properties start null.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class ScanObj
    {
        public ScanBoardGridBindObj ScanBoard
        {
            get;
            set;
        }

        public List<ScanBoardGridBindObj> ScanBoardList
        {
            get;
            set;
        }
    }
}
