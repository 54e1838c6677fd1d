namespace ServerProxy
{
    /// <summary>
    /// Helpers around the service proxy's requests.
    /// </summary>
    public static class ServiceProxyExpansion
    {
        /// <summary>
        /// A request succeeded when the collector, the package or the COM port answered OK.
        /// </summary>
        public static bool RequestResultVerify(this RequestResult result)
        {
            return result == RequestResult.ACK_OK
                || result == RequestResult.Package_Ok
                || result == RequestResult.COM_Ok;
        }
    }
}
