/*
 * One observable point of a gamma curve: X is its position in the table and Y its value, and each
 * raises change notification when set.
 */
using GalaSoft.MvvmLight;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public class GammaTable : ViewModelBase
    {
        /// <summary>
        /// x
        /// </summary>
        private int x;
        public int X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
                RaisePropertyChanged("X");
            }
        }

        /// <summary>
        /// y
        /// </summary>
        private int y;
        /// <summary>
        /// Y is the only value the send command passes to the device.
        /// </summary>
        public int Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
                RaisePropertyChanged("Y");
            }
        }
    }
}
