/*
 * Builds the flash check facade by wiring a transport over the given server proxy, the default
 * protocol and the default parser into a sync service.
 */
using LCT.DataManager;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Infrastructure;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.Services.FlashCheck.Application
{
    public static class FlashCheckSyncServiceFactory
    {
        /// <summary>
        /// Each call creates new transport, protocol, parser and service instances; nothing is
        /// cached between calls.
        /// </summary>
        public static IFlashCheckSyncFacade CreateFacade(ILCTServerBaseProxy serverProxy)
        {
            IFlashCommandTransport transport = new MarsFlashCommandTransport(serverProxy);
            IFlashCheckProtocol protocol = new DefaultFlashCheckProtocol();
            IFlashCheckParser parser = new DefaultFlashCheckParser();
            IFlashCheckSyncService syncService = new FlashCheckSyncService(transport, protocol, parser);
            return new FlashCheckSyncFacade(syncService);
        }
    }
}
