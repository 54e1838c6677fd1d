using System.Net.NetworkInformation;
using SyveTra.GigabitSystem.Log;

namespace Nova.GigabitController
{
    /// <summary>
    /// Started by FormMain when the setting IsOpenDHCP is 1: from then on each change of the
    /// computer's network addresses is written to the system log.
    /// </summary>
    public class NetworkInterfaceChangeTracker
    {
        public void StartTracking()
        {
            NetworkChange.NetworkAddressChanged += (sender, e) => SystemLogCtrl.Info("Network address changed");
        }
    }
}
