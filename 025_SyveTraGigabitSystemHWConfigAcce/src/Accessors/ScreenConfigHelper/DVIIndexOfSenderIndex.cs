/*
 * Pairs a sender index with a DVI index; being a two-byte struct, it compares by field values, so
 * Distinct collapses repeats.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public struct DVIIndexOfSenderIndex
    {
        public byte SenderIndex;
        public byte DVIIndex;
        public DVIIndexOfSenderIndex(byte senderIndex, byte dVIIndex)
        {
            SenderIndex = senderIndex;
            DVIIndex = dVIIndex;
           

        }
    }
}
