/*
 * Interface reporting the selection either as a ScanBoardSelectedAreaInfo list or as one point and
 * size, each method returning a bool.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public interface ISbSelected
    {
        bool GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList);

        bool GetAllSBSelectedAreaCoordinate(out Point selectPoint, out Size selectSize);
    }
}
