/*
 * Pairs an integer index with an integer value; the Serializable attribute lets instances go
 * through binary serialization.
 */
using System;

namespace SyveTra.CorrectionProtocol
{
    [Serializable]
    public class CurrentGammaValueSetting
    {
        public int Index { set; get; }
        public int Value { set; get; }
    }
}
