/*
 * Selectable row describing one hardware file by label, name, version and remark.
 */
using GalaSoft.MvvmLight;
using System;

namespace Nova.DeviceManager.Model
{
    /// <summary>
    /// 硬件文件信息实体类
    /// </summary>
    public class HWFileInfo : ViewModelBase
    {
        /// <summary>
        /// 是否被选中
        /// </summary>
        private bool isSelected;
        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                RaisePropertyChanged("IsSelected");
                // After notifying bindings, the setter calls the optional Ack callback, so the
                // owner can react to each selection change; when no Ack is set, nothing more
                // happens.
                if (Ack != null)
                    Ack();
            }
        }

        public string FileLabel { get; set; }
        public string FileName { get; set; }
        public string Version { get; set; }
        public string Remark { get; set; }

        public Action Ack { get; set; }
    }
}
