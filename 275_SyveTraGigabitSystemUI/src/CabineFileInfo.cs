/*
 * Pairs a cabinet name with a list of model strings.
 */
using System.Collections.Generic;


namespace SyveTra.GigabitSystem.UI
{
    public class CabineFileInfo
    {
        public string CabinetName { get; set; }
        public List < string > Model { get; set; }
    }
}
