// Stand-in for the licence dongle library (Aladdin.HASP): no dongle is ever present, so every
// call refuses. Login and GetInfo report the key as not found, nothing is ever logged in.
namespace Aladdin.HASP
{
    public class Hasp
    {
        public Hasp()
        {
        }

        public Hasp(HaspFeature feature)
        {
        }

        public HaspStatus Login(string vendorCode, string scope)
        {
            return HaspStatus.HaspNotFound;
        }

        public HaspStatus Logout()
        {
            return HaspStatus.HaspNotFound;
        }

        public bool IsLoggedIn()
        {
            return false;
        }

        public HaspFile GetFile(HaspFileId fileId)
        {
            return new HaspFile();
        }

        public static HaspStatus GetInfo(string scope, string format, string vendorCode, ref string info)
        {
            return HaspStatus.HaspNotFound;
        }
    }
}
