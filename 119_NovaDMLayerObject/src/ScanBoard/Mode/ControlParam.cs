/*
 * Holds the overall control settings used for binding: module threshold values, an IO-extension
 * config that is created up front, and a flag whose setter raises a change notification.
 */
using System;
using GalaSoft.MvvmLight;
namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// 整体控制参数
    /// </summary>
    public class ControlParam:ViewModelBase
    {

        private bool shortenSynchronizationTime;

        /// <summary>
        /// This has no initializer, so it stays null until something assigns it.
        /// </summary>
        public ModuleThreshodeParam ModuleThreshodeConfig { get; set; }

         public IOExtendParam IOExtendConfig { get; set; } = new IOExtendParam();

        /// <summary>
        /// 是否缩短副控同步时间
        /// </summary>
        public bool ShortenSynchronizationTime
        {
            get 
            {
                return shortenSynchronizationTime;
            }
            set 
            {
                shortenSynchronizationTime = value;
                // The notification is raised on every set, even when the value has not changed.
                this.RaisePropertyChanged("ShortenSynchronizationTime");
            }
        }
    }
}
