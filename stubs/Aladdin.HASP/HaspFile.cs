// Stand-in for the licence dongle library (Aladdin.HASP): no dongle is ever present, so a file
// of it is never logged in and can't be read.
namespace Aladdin.HASP
{
    public class HaspFile
    {
        public bool IsLoggedIn()
        {
            return false;
        }

        public HaspStatus Read(byte[] buffer, int offset, int length)
        {
            return HaspStatus.HaspNotFound;
        }
    }
}
