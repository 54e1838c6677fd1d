/*
 * Sends one write request that stores the single byte 0x02 at a fixed 32-bit logical address over
 * the named port, using the given server proxy. The address is split into two 16-bit halves before
 * the request is built, and both trailing constructor arguments are passed as null.
 */
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipCommon
{
    public class DeadPixels
    {
        public static void SendRemoveDeadPixels(string selectedPortName, ILCTServerBaseProxy serverProxy)
        {
            int logicalAddress;
            logicalAddress = 0x0100009E;

            byte[] data = { 0x02 };

            // The right shift keeps the upper 16 bits, so 0x0100009E gives 0x0100.
            ushort addrHighHalf = (ushort)(logicalAddress >> 16);
            // The cast drops the upper bits, so this half is 0x009E.
            ushort addrLowHalf = (ushort)(logicalAddress);
            PackageRequestWriteData request = new PackageRequestWriteData(selectedPortName,
                                                0xFE,
                                                0xFF,
                                                0x01,
                                                0xFF,
                                                0xFFFF,
                                                addrHighHalf,
                                                addrLowHalf,
                                                0,
                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                "SendRemoveDeadPixels",
                                                false,
                                                data,
                                                data.Length,
                                                null,
                                                null);

            // This method reads no result from the send.
            serverProxy.SendRequestWriteData(request);
        }
    }
}
