/*
 * Sends a notify-screen-config request for a device through RecoverScreenOperation and reports the
 * reply as an AsyFilePathResult. The handler receives it typed as object, so the caller must cast
 * it. Success and error replies carry the same Sn, ErrorCode and Description and differ only in
 * IsSucess, and TerminalPathAddr is never filled here.
 */
using Novc.Platform.DAL.Player.Access.SyveTra.HardWareProgramUpdate;
using Novc.Platform.DAL.Player.Access.SyveTra.HitScreen;
using Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen;
using System;
using Novc.Platform.DAL.Player.Access.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 通知屏参配置
    /// </summary>
    public class AsyncNotifyScreenConfig
    {
        /// <summary>
        /// 通知屏参配置
        /// </summary>
        /// <param name="sn">操作的设备Sn</param>
        /// <param name="resulthandle">返回的结果</param>
        public static void NotifyScreenConfig( string sn, Action<object> resulthandle)
        {
            // A new operation object is made per call, and no state is kept between calls.
            IRecoverScreenOperation notifyScreenConfig = new RecoverScreenOperation();
            notifyScreenConfig.SetNotifyScreenConfigResult(sn, (OperationSuccessHandle) =>
            {
                if (resulthandle != null)
                {
                    AsyFilePathResult Result = new AsyFilePathResult()
                    {
                        Sn = OperationSuccessHandle.Sn,
                        IsSucess = true,
                        ErrorCode = OperationSuccessHandle.ErrorCode,
                        Description = OperationSuccessHandle.Description
                    };
                    resulthandle(Result);
                }
            },
            (OperationErrorHandle) =>
            {
                {
                    // When the handler is null, the error reply is dropped without notice.
                    if (resulthandle != null)
                    {
                        AsyFilePathResult Result = new AsyFilePathResult()
                        {
                            Sn = OperationErrorHandle.Sn,
                            IsSucess = false,
                            ErrorCode = OperationErrorHandle.ErrorCode,
                            Description = OperationErrorHandle.Description
                        };
                        resulthandle(Result);
                    }
                }
            });
        }
    }
}
