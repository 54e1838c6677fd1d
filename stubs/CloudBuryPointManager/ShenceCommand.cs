// Stand-in for the cloud analytics library (an outside service): the events FormMain hands over
// are dropped; nothing is sent anywhere.
using System.Collections.Generic;

namespace CloudBuryPointManager
{
    public static class ShenceCommand
    {
        public static void SendMessageBySC(string eventName, List<object> properties)
        {
        }
    }
}
