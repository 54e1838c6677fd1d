/*
 * Tells every scanner broadcast address to save its parameters by writing a fixed one-byte payload
 * to address 0x01000011. The write struct is built once per manager and reused across calls. When
 * no address is known, the caller's callback gets NoScreenInfo synchronously. Otherwise the send
 * runs on a pool task and reports Success or Fail.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.LCTCommandManager.ServerProxy;
using SyveTra.Message.Client;

namespace SyveTra.LCTCommandManager.Manager
{
    /// <summary>
    /// 参数存储管理者
    /// </summary>
    internal class ParameterStoreManager : ManagerBase
    {
        /// <summary>
        /// 保存参数的读取结构类
        /// </summary>
        private readonly WriteDataStruct r_SendSaveParameters = new WriteDataStruct(0x01000011u, new byte[1], "SendSaveParameters");
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">服务代理者</param>
        /// <param name="managerBaseInfo">信息结构类</param>
        internal ParameterStoreManager(ILCTServerBaseProxy serverProxy, ManagerBaseInfo managerBaseInfo)
            : base(serverProxy, managerBaseInfo)
        {

        }

        #region 保存参数到内存
        /// <summary>
        /// 发送保存参数命令
        /// </summary>
        /// <param name="completeOrderEventHandler"></param>
        public void SendSaveParameters(CompleteOrderEventHandler completeOrderEventHandler)
        {
            try
            {
                var specifySendScannerDatas =
                    ScannersBcastAddrs.Select(
                        oneScanner => new SpecifySendScannerData(oneScanner, r_SendSaveParameters)).ToList();
                // No addresses means no screen configuration is known, so nothing is sent.
                if (specifySendScannerDatas.Count == 0)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }
                // The callback is invoked on the pool thread. The catch below covers only building
                // the list, not the send itself.
                Task.Factory.StartNew(() =>
                {
                    if (SendScannerData(specifySendScannerDatas))
                    {
                        completeOrderEventHandler(OrderResults.Success);
                    }
                    else
                    {
                        completeOrderEventHandler(OrderResults.Fail);
                    }
                });
            }
            catch (Exception e)
            {
                e.ToString();
                completeOrderEventHandler(OrderResults.Exception);
            }
        }

        #endregion
    }
}
