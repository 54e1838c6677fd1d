/*
 * Holds a list of version items together with a settable IsThirdAgreement flag.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.VersionInformation
{
    public class VersionCont
    {
        public bool IsThirdAgreement { get; set; }

        public List<VersionItem> VersionList { get; set; }

    }
}
