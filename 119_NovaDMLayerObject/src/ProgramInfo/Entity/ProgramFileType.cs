/*
 * Program file kinds, implicitly numbered 0, 1 and 2 in declaration order.
 */
namespace ProgramInfo.Entity
{
    public enum ProgramFileType
    {
        MCU,
        ScanBord,
        Unknown
    }
}
