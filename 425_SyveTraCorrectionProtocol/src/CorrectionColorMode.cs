
/*
 * Names the four color channels a correction can target (red, green, blue, white), with explicit
 * codes 0 to 3.
 */
namespace SyveTra.CorrectionProtocol
{
    public enum CorrectionColorMode
    {
        Red = 0x00,
        Green = 0x01,
        Blue = 0x02,
        White = 0x03,
    }
}
