/*
 * Bindable combo-box item that pairs an arbitrary value with a display name and raises MVVM Light
 * change notifications when either is set.
 */
using Common.Log;
using GalaSoft.MvvmLight;
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// ComBoxData
    /// </summary>
    public class ComBoxData : GalaSoft.MvvmLight.ObservableObject
    {
        /// <summary>
        ///  数值
        /// </summary>
        private object _data;
        public object Data
        {
            get
            {
                return _data;
            }
            set
            {
                // Null assignments are ignored without a notification, so Data cannot be cleared
                // and keeps its last value.
                if (value == null) return;
                _data = value;
                RaisePropertyChanged("Data");
            }
        }

        /// <summary>
        /// 字符串
        /// </summary>
        private string _name = "";
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }
        /// <summary>
        /// Returning Name makes a list that has no display member show the label.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

   

}
