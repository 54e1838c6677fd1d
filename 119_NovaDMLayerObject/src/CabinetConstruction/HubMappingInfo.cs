/*
 * Bindable mapping entry for a hub connector. Each setter of the four backing-field properties
 * raises PropertyChanged through MvvmLight's ViewModelBase, so a view can track the index, the
 * original and current address, and address visibility. CopyTo pushes all five values into another
 * instance through those setters, and Clone builds a fresh instance with it.
 */
using GalaSoft.MvvmLight;
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Object.CabinetConstruction
{
    public class HubMappingInfo : ViewModelBase, IDeepCopyReferenceType<HubMappingInfo>
    {
        private int _jXIndex;
        private int _originalAddress = 0;
        private int _currentAddress = 0;
        private bool _isShowAddress = false;
        /// <summary>
        /// An auto-property, so unlike the others it raises no change notification when set.
        /// </summary>
        public bool IsShowJXLabel { get; set; } = true;
        public int JXIndex
        {
            get { return _jXIndex; }
            // Notifies on every assignment, even when the value is unchanged.
            set
            {
                _jXIndex = value;
                RaisePropertyChanged(nameof(JXIndex));
            }
        }

        public int OriginalAddress
        {
            get { return _originalAddress; }
            set
            {
                _originalAddress = value;
                RaisePropertyChanged(nameof(OriginalAddress));
            }
        }

        public int CurrentAddress
        {
            get { return _currentAddress; }
            set
            {
                _currentAddress = value;
                RaisePropertyChanged(nameof(CurrentAddress));
            }
        }

        public bool IsShowAddress
        {
            get { return _isShowAddress; }
            set
            {
                _isShowAddress = value;
                RaisePropertyChanged(nameof(IsShowAddress));
            }
        }

        public HubMappingInfo Clone()
        {
            HubMappingInfo hubMappingInfo = new HubMappingInfo();
            if (false == CopyTo(hubMappingInfo))
                return null;

            return hubMappingInfo;
        }

        /// <summary>
        /// Returns false only for a null target. Because assignment goes through the setters, the
        /// target raises PropertyChanged for each notifying property it receives.
        /// </summary>
        public bool CopyTo(HubMappingInfo obj)
        {
            if (obj == null)
                return false;

            HubMappingInfo hubMappingInfo = obj;
            hubMappingInfo.JXIndex = this.JXIndex;
            hubMappingInfo.OriginalAddress = this.OriginalAddress;
            hubMappingInfo.CurrentAddress = this.CurrentAddress;
            hubMappingInfo.IsShowAddress = this.IsShowAddress;
            hubMappingInfo.IsShowJXLabel= this.IsShowJXLabel;
            
            return true;
        }
    }
}
