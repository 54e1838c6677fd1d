using Monitor.HWAccesser.Common;
using System;

namespace ScanBDReadEngine
{
    public class ReadOneScanBDEventArgs : EventArgs
    {
        public ScanBDReadAddressInfo Address { get; set; }
    }
}
