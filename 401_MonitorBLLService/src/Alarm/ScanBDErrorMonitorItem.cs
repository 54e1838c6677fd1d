/*
 * Base for scan board error items. It wraps one reading into the single-entry list the base item
 * expects, keeps the board's read address, and formats that address for the description arguments
 * of its subclasses.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 扫描板错误项
    /// </summary>
    internal class ScanBDErrorMonitorItem : ErrorMonitorItem
    {
        public ScanBDErrorMonitorItem(
            SystemMonitorType monitorType, AlarmLevel level, MonitorItem item)
            : base(monitorType, level, new List<MonitorItem> { item })
        { }

        /// <summary>
        /// 扫描板地址
        /// </summary>
        public ScanBDReadAddressInfo Address { get; set; }

        /// <summary>
        /// 扫描板抄读区域描述格式
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public virtual string FormatScanBDReadRegionAddress(ScanBDReadAddressInfo address)
        {
            // Joins the four source region fields with dashes in COM, sender, port, connect order;
            // values 3, 0, 1 and 2 give "3-0-1-2".
            return string.Format("{0}-{1}-{2}-{3}",
                address.SrcRegionInfo.COM, address.SrcRegionInfo.SenderIndex,
                address.SrcRegionInfo.PortIndex, address.SrcRegionInfo.ConnectIndex);
        }
    }
}
