/*
 * Declares two plain data holders with auto-properties and no behavior: an internal token with
 * three values, and a public record of a port's COM name, sender index, coaxial type, list of link
 * flags and read result.
 */
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    internal class LinkStateUserToken
    {
        public bool IsLast
        {
            get;
            set;
        }
        public SenderPortStatus PortStatus
        {
            get;
            set;
        }
        public int MoreLinkPort
        {
            get;
            set;
        }
    }
    public class SenderPortStatus
    {
        public string Com
        {
            get;
            set;
        }
        public int SenderIndex
        {
            get;
            set;
        }
        public CoaxialType CoaxialType
        {
            get;
            set;
        }

        public List<bool> LinkList
        {
            get;
            set;
        }
        public ReadResultCode Result { get; set; }
    }
}
