using System;
using System.ServiceModel;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// Runs a call on a service proxy. A communication failure or timeout aborts the proxy's
    /// channel and is reported through ContractExceptionEvent instead of being thrown; any other
    /// exception is thrown to the caller.
    /// </summary>
    public static class RemoteActionHelper
    {
        public delegate void ContractExceptionHandler(object sender, string e);

        public static event ContractExceptionHandler ContractExceptionEvent;

        public static void Invoke<T>(T proxy, Action<T> action)
        {
            try
            {
                action(proxy);
            }
            catch (CommunicationException e)
            {
                Fail(proxy, e);
            }
            catch (TimeoutException e)
            {
                Fail(proxy, e);
            }
        }

        private static void Fail(object proxy, Exception e)
        {
            ICommunicationObject channel = proxy as ICommunicationObject;
            if (channel != null)
                channel.Abort();
            ContractExceptionHandler handler = ContractExceptionEvent;
            if (handler != null)
                handler(proxy, e.Message);
        }
    }
}
