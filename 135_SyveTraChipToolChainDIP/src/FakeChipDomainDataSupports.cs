/*
 * Stubs the domain data-support interface: every query returns null, false or default(T), and
 * StoreData keeps nothing, so GetStoredData never returns what was stored. It is the initial value
 * of ChipDomainDIPSupports.DIPSupports until another implementation is assigned.
 */
namespace SyveTra.ChipToolChainDIP
{
    /// <summary>
    /// 假的芯片域数据支持类.
    /// </summary>
    sealed class FakeChipDomainDataSupports : IChipDomainDataSupportsBase
    {
        /// <summary>
        /// The only state kept; it holds whatever is set, though nothing here reads it.
        /// </summary>
        public bool IsSystemInitialized { get; set; }

        public IChipDomainMLCommand GetChipDomainMLCommand(string cmdName)
        {
            return null;
        }

        public T GetNotActiveChipPropertyValue<T>(int chipId, string route)
        {
            return default(T);
        }

        public T GetRouteValue<T>(string routeName)
        {
            return default(T);
        }

        public IChipDomainSendDataStep GetSendDataStep(string stepName)
        {
            return null;
        }

        public T GetStoredData<T>(string key)
        {
            // For value types default(T) is zero or false, so callers cannot tell this from a real
            // stored zero.
            return default(T);
        }

        public bool IsChipDomainChipProperty(object src)
        {
            return false;
        }

        public bool IsChipDomainChipType(int chipId)
        {
            return false;
        }

        public bool IsChipSupportPointDetect(int chipId)
        {
            return false;
        }

        public void StoreData<T>(string key, T data)
        {
            
        }
    }
}
