namespace SyveTra.GigabitSystem.Common
{
    using System;
    using Novc.Platform.DAL.Player.Access.SyveTra.Correction;

    /// <summary>
    /// 异步设备校正画面的显示与关闭; the outcome goes to resultHandle, which may be null.
    /// </summary>
    public static class AsyncCorrectionHelper
    {
        /// <summary>
        /// 在设备上显示校正画面
        /// </summary>
        public static void ShowDisplay(string sn, DisplayInfo info, Action<ResultBase> resultHandle)
        {
            CorrectionOperation operation = new CorrectionOperation();
            operation.ShowDisplay(sn, info,
                result => resultHandle?.Invoke(new ResultBase { Sn = sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }),
                result => resultHandle?.Invoke(new ResultBase { Sn = sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }));
        }

        /// <summary>
        /// 在设备上显示已上传的DVI校正画面
        /// </summary>
        public static void ShowDisplay(string sn, DviUploadInfo info, Action<ResultBase> resultHandle)
        {
            CorrectionOperation operation = new CorrectionOperation();
            operation.ShowDisplay(sn, info,
                result => resultHandle?.Invoke(new ResultBase { Sn = sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }),
                result => resultHandle?.Invoke(new ResultBase { Sn = sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }));
        }

        /// <summary>
        /// 查询设备上存放DVI校正画面的目录; the answer carries the folder in Path.
        /// </summary>
        public static void GetDviUploadPath(string sn, Action<DviUploadPathResult> resultHandle)
        {
            CorrectionOperation operation = new CorrectionOperation();
            operation.GetDviUploadPath(sn,
                result => resultHandle?.Invoke(new DviUploadPathResult { Sn = sn, IsSucess = !string.IsNullOrEmpty(result.t), ErrorCode = result.ErrorCode, Description = result.Description, Path = result.t }),
                result => resultHandle?.Invoke(new DviUploadPathResult { Sn = sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }));
        }

        /// <summary>
        /// 关闭设备上的校正画面
        /// </summary>
        public static void CloseDisplay(string sn, Action<ResultBase> resultHandle)
        {
            CorrectionOperation operation = new CorrectionOperation();
            operation.CloseDisplay(sn,
                result => resultHandle?.Invoke(new ResultBase { Sn = sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }),
                result => resultHandle?.Invoke(new ResultBase { Sn = sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }));
        }
    }
}
