using System.Collections;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The screen-area picker (034) as the NCP/topology pages use it: multiple selection on the
    /// layout can be switched on, the module/pixel mode off, and texts come from a language table.
    /// </summary>
    public class UC_ScreenAreaAcquirerForNCP : UC_ScreenAreaAcquirer
    {
    }
}
