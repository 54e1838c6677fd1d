/*
 * Declares a contract for reporting the selected scan-board areas, either as a list of area info
 * or as one point and size.
 */
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI
{
    public interface ISbSelected
    {
        bool GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList);
        bool GetAllSBSelectedAreaCoordinate(out Point selectPoint, out Size selectSize);
    }
}
