/*
 * Passes card registration and binding requests straight to one BackupRestoreHttpClient call each,
 * handing back its result, error message and error code through out parameters.
 */
#region

using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.SystemConfig;

#endregion

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 处理卡相关业务
    /// </summary>
    internal class AsyncCardBLL : IAsyncCard
    {
        /// <summary>
        /// Created with the object and shared by both methods for its whole life.
        /// </summary>
        private BackupRestoreHttpClient client = new BackupRestoreHttpClient();

        public void Register(string url, AsyncCardRegisterRequest request, out AsyncCardRegisterResult result,
            out string errMsg,out PingBossErrorCode errCode)
        {
            client.RegisteredAsyncCard(url, request, out result, out errMsg,out errCode);
        }

        public void Binding(string url, AsyncCardBindingRequest request,
            out AsyncCardBindingResult result, out string errMsg, out PingBossErrorCode errCode)
        {
            client.BindingAsyncCardWithBkFile(url, request, out result, out errMsg,out errCode);
        }
    }
}
