namespace Monitor.HWAccesser.Common.SmartBright
{
    /// <summary>
    /// Write half of BrightSyncAdjustEnableHW (IHWInteract.GetWriteData): the same one-byte flag that
    /// GetReadData reads, 0xa8 when enabled and 0x00 when disabled.
    /// </summary>
    public partial class BrightSyncAdjustEnableHW
    {
        public HWWriteDate GetWriteData()
        {
            return new HWWriteDate(0x0200004E, new byte[1] { Enable ? (byte)0xa8 : (byte)0x00 });
        }
    }
}
