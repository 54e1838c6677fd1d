using System;
using System.Diagnostics;
using System.ServiceModel;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// Makes the duplex named-pipe proxies through which a client talks to the data service.
    /// </summary>
    public static class DataClientFactory
    {
        /// <summary>
        /// Opens a channel to the IDataServiceNew endpoint at address, with callback receiving
        /// what the service sends back. Returns null when the channel cannot be opened.
        /// </summary>
        public static IDataServiceNew CreateDataServicePipeProxyNew(IDataClient callback, string address)
        {
            try
            {
                NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);
                binding.MaxReceivedMessageSize = int.MaxValue;
                binding.MaxBufferSize = int.MaxValue;
                binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                binding.ReceiveTimeout = TimeSpan.MaxValue;
                DuplexChannelFactory<IDataServiceNew> factory = new DuplexChannelFactory<IDataServiceNew>(
                    new InstanceContext(callback), binding, new EndpointAddress(address));
                IDataServiceNew proxy = factory.CreateChannel();
                ((IClientChannel)proxy).Open();
                return proxy;
            }
            catch (Exception e)
            {
                Debug.WriteLine("CreateDataServicePipeProxyNew Error:" + e.ToString());
                return null;
            }
        }
    }
}
