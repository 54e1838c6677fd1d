using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 清晰视界 (clear view) setting of a scan board: whether it is on and its master and slave
    /// values. The slave value is signed; the register keeps it as sign and magnitude.
    /// </summary>
    public class ClearViewInfo
    {
        public bool Enable { get; set; }

        public int MasterValue { get; set; }

        public int SlaveValue { get; set; }
    }
}
