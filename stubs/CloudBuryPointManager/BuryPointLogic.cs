// Stand-in for the cloud analytics library (an outside service): the event is dropped; nothing is sent.
using CloudBuryPointManager.Mode;

namespace CloudBuryPointManager.Logic
{
    public static class BuryPointLogic
    {
        public static void CloseFixedConfig(FixedConfig mode)
        {
        }
    }
}
