using SyveTra.GigabitSystem.Common;

namespace ControllerParamOperate
{
    /// <summary>
    /// The video source mode and gamma state last read from the selected receiver card (the
    /// device manager reads them each time the selection changes).
    /// </summary>
    public class VideoSourceList
    {
        private static readonly VideoSourceList instance = new VideoSourceList();

        public static VideoSourceList Instance
        {
            get { return instance; }
        }

        private VideoSourceList()
        {
        }

        public VideoSourceMode VideoSourceFormat { get; set; }

        public GammaState GammaState { get; set; }
    }
}
