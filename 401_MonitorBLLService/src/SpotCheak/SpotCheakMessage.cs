/*
 * Message payloads for a spot check starting on a screen and for its completed result data.
 */
using Monitor.BLL.Common;

namespace Monitor.BLL.Service.SpotCheak
{
    public class SpotCheckStartMessage
    {
        public ScreenAddress Address { get; set; }
    }

    public class SpotCheakComplateMessage
    {
        public ScreenSpotCheakData ScreenSpotCheakData { get; set; }
    }
}
