using SyveTra.Message.Client;

namespace Nova.Lct.Framework.Global
{
    /// <summary>
    /// 全局公共方法
    /// </summary>
    public static partial class Global
    {
        /// <summary>
        /// 检查LCT服务代理是否可用：代理存在且设备表中至少有一个设备
        /// </summary>
        /// <param name="serverProxy">商务代理</param>
        /// <returns>可用返回true</returns>
        public static bool VerifyLCTServer(ILCTServerBaseProxy serverProxy)
        {
            if (serverProxy != null &&
                serverProxy.EquipmentTable != null &&
                serverProxy.EquipmentTable.Count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
