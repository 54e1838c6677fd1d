/*
 * Event data for a failed registration, carrying error text that, unlike the port name in
 * ConnectEquipmentEventArgs, can be replaced after construction.
 */
using System;

namespace SyveTra.Message.Client
{
    public class NotifyRegisterErrorEventArgs : EventArgs
    {
        public string ErrInfo
        {
            get { return _errInfo; }
            set { _errInfo = value; }
        }
        private string _errInfo = "";

        public NotifyRegisterErrorEventArgs(string errInfo)
        {
            this._errInfo = errInfo;
        }

    }
}
