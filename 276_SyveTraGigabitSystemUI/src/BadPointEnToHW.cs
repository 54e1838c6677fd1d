using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Sends the bad-point switch of the extend pages to the scan boards: the pages set the
    /// board property, the proxy and the port, then call SetBadPointEnToHW when their check box
    /// changes (the same register and values the RT5967 and MBI5762A pages write).
    /// </summary>
    public class BadPointEnToHW
    {
        /// <summary>Register that holds the bad-point switch (one byte).</summary>
        private const uint BadPointEnAddr = 0x020001A9;

        public ScanBoardProperty ScanBdProp { get; set; }

        public ILCTServerBaseProxy ServerProxy { get; set; }

        public string SelectedPortName { get; set; }

        /// <summary>
        /// Stores the switch on ScanBdProp (0x05 on, 0x04 off) and writes it to every scan board.
        /// </summary>
        public void SetBadPointEnToHW(bool enable)
        {
            ScanBdProp.BadPointEn = enable ? (byte)0x05 : (byte)0x04;
            byte[] data = new byte[] { ScanBdProp.BadPointEn };
            PackageRequestWriteData req = new PackageRequestWriteData(SelectedPortName,
                0xFE, 0xFF, 0x01, 0xFF, 0xFFFF,
                (ushort)(BadPointEnAddr >> 16), unchecked((ushort)BadPointEnAddr), 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "", false, data, data.Length, null, null);
            ServerProxy.SendRequestWriteData(req);
        }
    }
}
