using System.Collections.Generic;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_Capability_ChipHX8932
    {
        /// <summary>
        /// The OE description table the page last loaded; the subfield count of a refresh is looked up in it.
        /// </summary>
        private List<OEDiscriptionItem> OEDiscriptionItemList;
    }
}
