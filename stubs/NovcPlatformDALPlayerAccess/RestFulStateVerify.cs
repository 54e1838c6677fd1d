// Part of the player device access layer's stand-in (see PlayerDevice.cs): the check of a REST
// reply that the online check's report upload (165) makes.
namespace Novc.Platform.DAL.Player.Access
{
    using RestSharp;

    public static class RestFulStateVerify
    {
        /// <summary>True when no reply came back from the host (no response or no completed exchange).</summary>
        public static bool IsOffLineState(IRestResponse response)
        {
            return response == null || response.ResponseStatus != ResponseStatus.Completed;
        }
    }
}
