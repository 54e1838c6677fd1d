/*
 * Logs a device out by passing its serial number on to AsyncDeviceLogin.LogOut.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class AsyncLogOut
    {
        public static void LogOut(string sn)
        {
            AsyncDeviceLogin.LogOut(sn);
        }
    }
}
