/*
 * Supplies a chip-specific OE file type whose only behavior is a table save override that always
 * returns false.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipMBI5268OEFile : ChipOEFileBase
    {
        public ChipMBI5268OEFile()
        {
        }

        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // Neither filename nor scanBdProp is read or changed, and no file is written.
            return false;
        }
    }
}
