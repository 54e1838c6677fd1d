using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// 监控读卡公共方法
    /// </summary>
    public static class MonitorReadHelper
    {
        /// <summary>
        /// 服务是否有效：代理存在，且设备表中有该串口
        /// </summary>
        /// <param name="serverProxy">商务代理</param>
        /// <param name="commPort">串口名称</param>
        /// <returns>有效返回true</returns>
        public static bool DetectServerIsValid(ILCTServerBaseProxy serverProxy, string commPort)
        {
            if (serverProxy == null || serverProxy.EquipmentTable == null || string.IsNullOrEmpty(commPort))
            {
                return false;
            }
            return serverProxy.EquipmentTable.ContainsKey(commPort);
        }
    }
}
