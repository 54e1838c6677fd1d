/*
 * Wraps a list of sender-card addresses and a list of scan-board read addresses in named types.
 * Neither wrapper creates its list, so each is null until assigned.
 */
using System.Collections.Generic;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 发送卡地址集合
    /// </summary>
    public class SenderAddressCollection
    {
        /// <summary>
        /// 发送卡地址集合
        /// </summary>
        public List<Monitor.HWAccesser.Common.SenderAddress> SenderAddresses
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 扫描板地址集合
    /// </summary>
    public class ScanBDReadAddressCollection
    {
        /// <summary>
        /// 扫描板读取地址
        /// </summary>
        public List<Monitor.HWAccesser.Common.ScanBDReadAddressInfo> ScanBDReadAddress
        {
            get;
            set;
        }
    }
}
