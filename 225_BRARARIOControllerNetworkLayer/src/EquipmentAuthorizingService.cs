namespace BRARARIO.ControllerNetworkLayer
{
    /// <summary>
    /// Stand-in for the licence check of how many receiving cards the program may show. No
    /// licence can be found here, so it always refuses: no card is authorised (0). -1 would mean
    /// no limit.
    /// </summary>
    public class EquipmentAuthorizingService : Singleton.NormalSingleton<EquipmentAuthorizingService>
    {
        /// <summary>
        /// The number of receiving cards the licence allows; -1 for no limit.
        /// </summary>
        public int Authorizing()
        {
            return 0;
        }
    }
}
