/*
 * Sets or reads the function-card configuration of a device through FunCardInfoSet and maps the
 * replies to result objects. If the given SN is not connected, SetFunCardConfig either tries to
 * connect it directly and start FTP (when IsSpecialTreatment is on) or switches to the SN stored
 * by AsyncLoginService. GetFunCardConfig only ever does the switch. In both methods the request is
 * sent whatever the outcome of this step.
 */
namespace SyveTra.GigabitSystem.Common
{
    using Novc.Platform.DAL.Player.Access.Common;
    using Novc.Platform.DAL.Player.Access.SyveTra.FunCardInfoConfig;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 异步的智能卡配置信息设置/获取类
    /// </summary>
    public class AsyncSetFunCardConfig
    {
        /// <summary>
        /// Only the text before the first colon is used as the connect port; for example, "A:B"
        /// gives "A". The full string is passed to the FTP service.
        /// </summary>
        public static string ComPort { get; set; } = string.Empty;

        /// <summary>
        /// Chooses the fallback used when the SN is not connected: a direct connect plus FTP start,
        /// or substitution with the logged-in SN.
        /// </summary>
        public static bool IsSpecialTreatment { get; set; } = false;

        /// <summary>
        /// sn发送连续特殊命令 connect ftp
        /// </summary>
        /// <param name="sn"></param>
        public static void SetFunCardConfig(string sn, List<FunCardInfo> aconfig, Action<SetFunCardConfigResult> setResultHandle)
        {
            // After a special connect the original SN is kept. Otherwise the stored login SN
            // replaces it, and that value is empty when no login info was set.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                if (IsSpecialTreatment)
                {
                    ConnectFtp(sn);
                }
                else
                {
                    sn = AsyncLoginService.Instance.GetLoginSn();
                }
            }
            var funCardInfoSet = new FunCardInfoSet();
            FunCardInfoList paras = new FunCardInfoList
            {
                FunCardList = aconfig
            };
            // The request goes out even if the connect attempt above failed; any error arrives
            // through the failure lambda.
            funCardInfoSet.SetFunCardInfo(sn, paras, result =>
             {
                 if (setResultHandle != null)
                 {
                     setResultHandle.Invoke(new SetFunCardConfigResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description });
                 }
             }, result =>
             {
                 if (setResultHandle != null)
                 {
                     setResultHandle.Invoke(new SetFunCardConfigResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description });
                 }
             });
        }

        private static void ConnectFtp(string sn)
        {
            // Does nothing when either the SN or ComPort is null or empty.
            if (!string.IsNullOrEmpty(sn) && !string.IsNullOrEmpty(ComPort))
            {
                var port = ComPort.Split(':')[0];
                // Connects on port 16603. FTP is initialized and started only when the connect
                // call returns true.
                var isSucess = AsyncDeviceSearch.Instance.Connect(sn, null, port, _port16603);
                if (isSucess)
                {
                    AsyncDeviceFtp.Instance.InitService(ComPort, sn);
                    AsyncDeviceFtp.Instance.RunFtp();
                }
            }
        }

        /// <summary>
        /// 获取智能卡配置信息
        /// </summary>
        /// <param name="sn"></param>
        public static void GetFunCardConfig(string sn, Action<GetFunCardConfigResult> setResultHandle)
        {
            // Unlike the setter, this method never attempts a direct connect.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            var funCardInfoSet = new FunCardInfoSet();
            funCardInfoSet.GetFunCardInfo(sn, result =>
             {
                 if (setResultHandle != null)
                 {
                     // The configuration list is copied from the reply's t member; on failure
                     // FunCardList stays null.
                     setResultHandle.Invoke(new GetFunCardConfigResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description,FunCardList = result.t });
                 }
             }, result =>
             {
                 if (setResultHandle != null)
                 {
                     setResultHandle.Invoke(new GetFunCardConfigResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description });
                 }
             });
        }

        /// <summary>
        /// Fixed port passed to AsyncDeviceSearch.Connect by ConnectFtp.
        /// </summary>
        private static int _port16603 = 16603;
    }

    public class SetFunCardConfigResult : ResultBase
    { }

    public class GetFunCardConfigResult : ResultBase
    {
        /// <summary>
        /// Filled only on success.
        /// </summary>
        public FunCardInfoList FunCardList { get; set; }
    }
}
