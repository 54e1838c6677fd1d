/*
 * Holds a byte array named JsonBytes alongside a 16-bit Length value.
 */
namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    public class DVIExtendSaveInfo
    {
        public ushort Length
        { get; set; }

        public byte[] JsonBytes
        { get; set; }
    }
}
