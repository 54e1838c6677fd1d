/*
 * Cabinet contract: name and version are settable, while type, width, height and point-table bytes
 * are read-only.
 */
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.Common
{
    public interface ICabinetProperty
    {
        string Name { get; set; }

        string CabinetVersion { get; set; }

        CabinetType CabinetType { get; }

        int Width { get; }

        int Height { get; }

        byte[] PointTableData { get; }
    }
}
