/*
 * Event data for a batch of logins, with one LoginResultInfo per device giving its serial number,
 * name, whether login succeeded and an error code.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public class AsyncLoginResultEventArgs : EventArgs
    {
        /// <summary>
        /// Not initialised here, so it stays null unless the sender assigns a list.
        /// </summary>
        public List<LoginResultInfo> LoginResults
        {
            get;
            set;
        }
    }

    public class LoginResultInfo
    {
        public string SN
        {
            get;
            set;
        }

        public string DeviceName
        {
            get;
            set;
        }

        public bool IsSucess
        {
            get;
            set;
        }

        public int ErrorCode
        {
            get;
            set;
        }
    }
}
