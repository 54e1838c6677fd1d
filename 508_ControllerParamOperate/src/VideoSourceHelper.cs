using SyveTra.GigabitSystem.Common;

namespace ControllerParamOperate
{
    /// <summary>
    /// Reads the video-source byte of the receiver card (211's ReadVideoSourceFormat): its low
    /// nibble is the video source mode, its high nibble the gamma state, as 025's scanner reader
    /// takes them apart.
    /// </summary>
    public static class VideoSourceHelper
    {
        public static VideoSourceMode GetVideoSourceFormat(int value)
        {
            return (VideoSourceMode)value;
        }

        public static GammaState GetGammaState(int value)
        {
            return (GammaState)value;
        }
    }
}
