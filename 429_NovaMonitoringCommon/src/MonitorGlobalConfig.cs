namespace Nova.Monitoring.Common
{
    /// <summary>
    /// Where the monitoring data service listens. The service is hosted under
    /// net.pipe://PipeAddress/ with its IDataServiceNew endpoint at "IDataService", which is the
    /// address the clients use.
    /// </summary>
    public static class MonitorGlobalConfig
    {
        /// <summary>
        /// Host part of the service's named-pipe base address.
        /// </summary>
        public static string PipeAddress = "localhost";

        /// <summary>
        /// Full address of the IDataServiceNew endpoint.
        /// </summary>
        public static string PipeAddressNew = "net.pipe://localhost/IDataService";
    }
}
