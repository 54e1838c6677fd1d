using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace Nova.FuncCard.Files
{
    /// <summary>
    /// 一个多功能卡的配置信息
    /// </summary>
    public class FuncCardConfigInfo
    {
        /// <summary>
        /// 多功能卡地址
        /// </summary>
        public FuncCardAddrInfo AddrInfo = new FuncCardAddrInfo();

        /// <summary>
        /// 多功能卡名称
        /// </summary>
        public string FuncCardName = "";

        /// <summary>
        /// 各外设口上的外设类型
        /// </summary>
        public List<OutDeviceType> DeviceTypeList = new List<OutDeviceType>();
    }
}
