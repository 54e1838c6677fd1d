using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Monitor.RPC.MonitorOldWCF.Factory
{
    /// <summary>
    /// Bindings of the monitoring program's data service, the server side of 429's
    /// DataClientFactory (same named-pipe settings).
    /// </summary>
    public static class CommunicationSettingsFactory
    {
        /// <summary>
        /// The duplex named-pipe binding of the IDataServiceNew endpoint: no security, messages of
        /// any size, a session kept while idle for at most timeout.
        /// </summary>
        public static Binding CreateDataServicePipeBinding(TimeSpan timeout)
        {
            NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReceiveTimeout = timeout;
            binding.SendTimeout = timeout;
            return binding;
        }
    }
}
