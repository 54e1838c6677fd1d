/*
 * OE table file handler for the MBI5253NewB chip: it inherits everything from ChipOEFileBase
 * except saving, which returns false without writing.
 */
using System.Windows.Forms;
using Nova.Windows.Forms;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipMBI5253NewSYVOTIXFile : ChipOEFileBase
    {
        public ChipMBI5253NewSYVOTIXFile()
            : base()
        { }

        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            return false;
        }
    }
}
