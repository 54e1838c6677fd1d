namespace SyveTra.GigabitSystem.Common
{
    using System;
    using Novc.Platform.DAL.Player.Access.Care;
    using Novc.Platform.DAL.Player.Access.Common;

    /// <summary>
    /// 异步设备的Care（远程监控）配置
    /// </summary>
    public static class AsyncCareMannager
    {
        /// <summary>
        /// 设置Care配置; the device's reply, success or failure, goes to resultHandle.
        /// </summary>
        public static void AsyncSetCareConfig(string sn, string username, string url, bool state, Action<ResultInfo<object>> resultHandle)
        {
            CareConfig care = new CareConfig();
            CareConfiguation config = new CareConfiguation { UserName = username, Url = url, State = state };
            care.SetCareConfig(sn, config, (result) => resultHandle?.Invoke(result), (result) => resultHandle?.Invoke(result));
        }

        /// <summary>
        /// 获取Care配置
        /// </summary>
        public static void AsyncGetCareConfig(string sn, string lang, Action<ResultInfo<CareConfiguation>> onSucess, Action onError)
        {
            CareConfig care = new CareConfig();
            care.GetCareConfig(sn, lang, (result) => onSucess?.Invoke(result), (result) => onError?.Invoke());
        }
    }
}
