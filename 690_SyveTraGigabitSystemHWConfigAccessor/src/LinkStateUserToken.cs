/*
 * Plain holders: LinkStateUserToken bundles a SenderPortStatus with an IsLast flag and a
 * MoreLinkPort number, and SenderPortStatus holds one sending card's Com, index, coaxial type,
 * per-link flags and read result.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    class LinkStateUserToken
    {
        public bool IsLast { get; set; }
        public SenderPortStatus PortStatus { get; set; }
        public int MoreLinkPort { get; set; }
    }
    public class SenderPortStatus
    {
        public string Com { get; set; }
        public int SenderIndex { get; set; }
        public CoaxialType CoaxialType { get; set; }
        public List<bool> LinkList { get; set; }
        public ReadResultCode Result { get; set; }
    }
}
