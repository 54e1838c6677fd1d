using System;
using System.ServiceModel;

namespace SyveTra.UI.NovaTestDataService
{
    /// <summary>
    /// Stand-in for the client of the test-screen data service (a host service that shows the test
    /// patterns on the player): no such service is reachable here. Every call fails as an unreachable
    /// endpoint does, with EndpointNotFoundException, and sends nothing. Only the members the program calls.
    /// </summary>
    public class NovaTestDataserviceClient : IDisposable
    {
        public void SetWindowInfo(TestWindowInfo info)
        {
            throw NotReachable();
        }

        public void SetSolidColorInfo(TestSolidColorInfo info)
        {
            throw NotReachable();
        }

        public void SetGradientColorInfo(TestGradientColorInfo info)
        {
            throw NotReachable();
        }

        public void SetGridColorInfo(TestGridColorInfo info)
        {
            throw NotReachable();
        }

        public void SetLocationInfo(TestLocationInfo info)
        {
            throw NotReachable();
        }

        public void EndTestScreen()
        {
            throw NotReachable();
        }

        public void Dispose()
        {
        }

        private static EndpointNotFoundException NotReachable()
        {
            return new EndpointNotFoundException("The test-screen data service is not reachable.");
        }
    }
}
