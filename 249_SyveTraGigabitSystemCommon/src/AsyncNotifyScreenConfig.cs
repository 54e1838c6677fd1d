/*
 * Tells a device that its screen configuration has changed and passes the outcome back as an
 * AsyFilePathResult. The success and failure replies are each logged with SN, error code and
 * description before the caller's handler runs. TerminalPathAddr is never filled in: success
 * leaves it at its default and failure sets it to null.
 */
namespace SyveTra.GigabitSystem.Common
{
    using SyveTra.GigabitSystem.Log;
    using Novc.Platform.DAL.Player.Access.Common;
    using Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen;

    /// <summary>
    /// 异步配智能文件 通知固件修改了配屏接口
    /// </summary>
    public class AsyncNotifyScreenConfig
    {
        /// <summary>
        /// 通知固件配屏修改了
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="resulthandle"></param>
        public static void NotifyScreenConfig(string sn, System.Action<object> resulthandle)
        {
            // Logged before the request is sent, so this line appears even if the request later
            // fails.
            SystemLogCtrl.Info("固化完成之后通知异步设备配屏修改");

            // A new operation object is created for each call.
            IRecoverScreenOperation _nsRecoverScreen = new RecoverScreenOperation();
            //异步信息得重新绑定集合
            _nsRecoverScreen.SetNotifyScreenConfigResult(sn, result =>
            {
                // The reply is logged first, so it is recorded even when resulthandle is null.
                SystemLogCtrl.Info(string.Format("Sucess-SN{0}-ErrorCode{1}-Description{2}", result.Sn, result.ErrorCode, result.Description));

                if (resulthandle != null)
                {
                    // The handler takes object, so callers must cast the argument back to
                    // AsyFilePathResult.
                    resulthandle(new AsyFilePathResult
                    {
                        Sn = result.Sn,
                        IsSucess = true,
                        ErrorCode = result.ErrorCode,
                        Description = result.Description
                    });
                }
            }, result =>
            {
                // Failures are logged at error level, using the same format as success.
                SystemLogCtrl.Error(string.Format("Error-SN{0}-ErrorCode{1}-Description{2}", result.Sn, result.ErrorCode, result.Description));

                if (resulthandle != null)
                {
                    resulthandle(new AsyFilePathResult()
                    {
                        Sn = result.Sn,
                        IsSucess = false,
                        ErrorCode = result.ErrorCode,
                        Description = result.Description,
                        TerminalPathAddr = null
                    });
                }
            });
        }
    }
}
