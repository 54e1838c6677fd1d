/*
 * Routes model-ID async checks to the VerifyModelIDIsAsync delegate, which must be set first.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class DeviceStateQuerier
    {
        public static System.Func<int, bool> VerifyModelIDIsAsync = null;

        public static bool IsAsync(int ModelID)
        {
            return VerifyModelIDIsAsync(ModelID);
        }
    }
}
