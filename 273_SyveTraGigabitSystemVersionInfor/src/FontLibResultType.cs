/*
 * Lists the two outcomes a font library write can report: success or failure.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.VersionInformation
{
    public enum FontLibResultType
    {

        Write_Ok,
        Write_Fail
    }

}
