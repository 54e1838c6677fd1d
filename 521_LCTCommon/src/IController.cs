namespace LCT.Common
{
    /// <summary>
    /// The controller of the LED display server that the test tool drives: it reports the chips
    /// it reaches and sends each of them a self-test pattern, a control mode or a reconfiguration
    /// request, addressed by the chip's addr.
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// The chips the server reaches now; null while it has no realtime information.
        /// </summary>
        RealtimeLedInfo RealtimeLedInfo { get; }

        void SetSelfTest(int addr, SelfTest selfTest);

        void SetCtl(int addr, CtrlMode ctrlMode);

        void SetReconfig(int addr, Reconfig reconfig);
    }
}
