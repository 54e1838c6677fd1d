/*
 * Event arguments carrying the reloaded list of combined display definitions.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService.Screen
{
    public class CombineDisplayEventArgs : EventArgs
    {
        public List<SupperDisplayInfo> SuperInfoList { get; set; }
    }
}
