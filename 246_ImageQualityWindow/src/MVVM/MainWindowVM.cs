using Common.ImageQuality.CommonData;
using GalaSoft.MvvmLight;

namespace ImageQualityWindow.MVVM
{
    /// <summary>
    /// The image-quality window's data: the collection data imported (or saved into it), which
    /// Send, Export and Save use, and the device-name marquee's reset request.
    /// </summary>
    public class MainWindowVM : ViewModelBase
    {
        public ImageEngineCollectInfo imageEngineCollectInfo;

        /// <summary>
        /// Set to have the marquee show the whole device name again; the window clears it.
        /// </summary>
        public bool state;
    }
}
