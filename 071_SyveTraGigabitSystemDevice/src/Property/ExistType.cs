/*
 * 4K type codes matched against response bytes; Unknown marks unrecognised values.
 */
namespace SyveTra.GigabitSystem.Device.Property
{
    public enum ExistType:int
    {
        Common = 0x00,
        TypeC = 0x03,
        TypeE = 0x05,
        TypeAll = 0xFF,
        Unknown = -1
    }
}
