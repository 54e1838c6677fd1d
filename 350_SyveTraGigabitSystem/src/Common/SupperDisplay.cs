/*
 * Describes a combined display, with a name and UDID, as a list of screens, each identified by its
 * own UDID and placed at a point location.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    using System.Drawing;

    public class SupperDisplay
    {
        public List<OneScreenInSupperDisplay> ScreenList { get; set; }

        //显示名
        public string DisplayName { get; set; }
        public string DisplayUDID { get; set; }
    }

    public class OneScreenInSupperDisplay
    {
        public string ScreenUDID { get; set; }
        //以1mm为基准
        public System.Drawing.Point ScreenLocation { get; set; }
    }
}
