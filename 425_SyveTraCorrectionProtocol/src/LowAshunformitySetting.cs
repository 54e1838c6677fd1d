/*
 * Holds three integer values, RVal, GVal and BVal, in a class marked Serializable.
 */
using System;

namespace SyveTra.CorrectionProtocol
{
    [Serializable]
    public class LowAshunformitySetting
    {
        public int RVal { set; get; }
        public int GVal { set; get; }
        public int BVal { set; get; }
    }
}
