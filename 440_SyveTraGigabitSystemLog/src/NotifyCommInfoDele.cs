using System.Drawing;

namespace SyveTra.GigabitSystem.Log
{
    /// <summary>
    /// Reports one communication message to a page's message list, in the colour it is shown in
    /// (green for success, red for failure, as the callers use it).
    /// </summary>
    public delegate void NotifyCommInfoDele(string strInfo, Color infoClr);
}
