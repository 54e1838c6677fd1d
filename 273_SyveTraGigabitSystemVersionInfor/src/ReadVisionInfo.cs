using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// Version reader the program pages keep beside HWVersionInfoRead; callers only create it on
    /// their server proxy.
    /// </summary>
    public class ReadVisionInfo
    {
        private ILCTServerBaseProxy _serverProxy;

        public ReadVisionInfo(ILCTServerBaseProxy proxy)
        {
            _serverProxy = proxy;
        }
    }
}
