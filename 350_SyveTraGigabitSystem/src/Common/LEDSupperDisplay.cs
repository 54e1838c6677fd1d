/*
 * Describes a screen group by a name, an identifier string and a list of member screens. Each
 * member is given by its identifier and a Point that places it within the group; the lists stay
 * null until assigned.
 */
using System.Collections.Generic;
using System.Drawing;
namespace SyveTra.GigabitSystem.Common
{
    public class SupperDisplay
    {
        public List<OneScreenInSupperDisplay> ScreenList
        {
            get;
            set;
        }

        public string DisplayName//屏组名
        {
            get;
            set;
        }

        public string DisplayUDID//屏组标识
        {
            get;
            set;
        }
    }

    public class OneScreenInSupperDisplay
    {
        public string ScreenUDID
        {
            get;
            set;
        }

        public Point ScreenLocation
        {
            get;
            set;
        }
    }
}
