/*
 * Per-screen monitor configuration. Assigning ScreenAddress recomputes Key from the address SN.
 * Both constructors stamp Time with the current time. Clone copies the address and ReadTypes list
 * into a new instance.
 */
using System;
using System.Collections.Generic;
using Monitor.Rule;
using System.Linq;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 屏配置类
    /// </summary>
    public class ScreenMonitorReaderConfig : ConfigBase
    {
        private ScreenAddress _address;
        public ScreenAddress ScreenAddress
        {
            get { return _address; }
            set
            {
                _address = value;
                // A null address leaves the previous Key in place.
                if (_address != null)
                {
                    Key = Monitor.BLL.Common.SystemConfigToken.GetScreenMonitorConfigToken(_address.SN);
                }
            }
        }
        /// <summary>
        /// 是否具有监控状态
        /// </summary>
        public bool IsMonitorEnable { get; set; }


        public List<SystemMonitorType> ReadTypes { get; set; }



        public bool IsValid { get; set; }

        public ScreenMonitorReaderConfig()
        {
            Time = DateTime.Now;
        }


        public ScreenMonitorReaderConfig(ScreenAddress address)
        {
            ScreenAddress = address;
            Key = Monitor.BLL.Common.SystemConfigToken.GetScreenMonitorConfigToken(address.SN);
            Time = DateTime.Now;
        }


        /// <summary>
        /// The copy gets a fresh Time from the parameterless constructor rather than this
        /// instance's Time. Its Key comes from the ScreenAddress setter when the cloned address is
        /// non-null. ToList gives the copy its own ReadTypes list.
        /// </summary>
        public override object Clone()
        {
            return new ScreenMonitorReaderConfig()
            {
                ScreenAddress = (ScreenAddress)this.ScreenAddress?.Clone(),
                ReadTypes = this.ReadTypes?.ToList(),
                IsValid = this.IsValid,
                IsMonitorEnable = this.IsMonitorEnable
            };
        }
    }
}
