/*
 * Value-type record pairing a serial string with text content and a timestamp.
 */
using System;

namespace Nova.Monitoring.DAL
{
    public struct ConfigInfo
    {
        public String SN;
        public String Content;

        public DateTime Time;
    }
}
