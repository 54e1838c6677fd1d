using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// The spot-check result of one scan board at its address.
    /// </summary>
    public class ScanBDSpotCheakData
    {
        public ScanBDReadAddressInfo Address { get; set; }

        public ScanBDSpotCheakErrorData CheakData { get; set; }
    }
}
