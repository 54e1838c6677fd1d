using System.Collections.ObjectModel;
using System.Linq;
using Common.ImageQuality.CommonData;
using Common.Public.Models;
using GalaSoft.MvvmLight;

namespace ImageQualityWindow.MVVM
{
    /// <summary>
    /// The image-quality window's data: the collection data imported (or saved into it), which
    /// Send, Export and Save use, the collection rates offered and the device-name marquee's
    /// reset request.
    /// </summary>
    public class MainWindowVM : ViewModelBase
    {
        public ImageEngineCollectInfo imageEngineCollectInfo;

        /// <summary>
        /// The collection rates (Hz, as Value) that the rate box offers, each making the window's
        /// one collection mode: the common frame rates of the chip pages' rate list (158's
        /// AddFrequency_CPNZSY2_VM), entry 5 (60 Hz) the one the window starts with.
        /// </summary>
        public ObservableCollection<KeyAndValue> CollectHz_ItemSource { get; } = new ObservableCollection<KeyAndValue>(
            new float[] { 24, 25, 30, 48, 50, 60, 72, 75, 100, 120, 144, 240 }
                .Select((hz, i) => new KeyAndValue { Key = i, Value = hz, DispalyName = hz + "Hz" }));

        /// <summary>
        /// Set to have the marquee show the whole device name again; the window clears it.
        /// </summary>
        public bool state;
    }
}
