// Stand-in for the licence dongle library (Aladdin.HASP): no dongle is ever present, so every
// call refuses. Only the members the program calls.
namespace Aladdin.HASP
{
    public enum HaspFileId
    {
        Main,
        ReadWrite,
        ReadOnly
    }
}
