/*
 * Wraps ScanBoardProgramUpdate so that callers get a ResultBase for each start or end request of a
 * scan-board firmware update. StartScanBoardProgramUpdate and LockedTPlayerBusiness both send the
 * start request, and EndScanBoardProgramUpdate and UnLockedTPlayerBusiness both send the end
 * request, with the same reply mapping. Each call builds its own ScanBoardProgramUpdate and keeps
 * nothing, so the start, upload, end order is left to the caller and nothing here checks it.
 * Replies reach the handler only when it is non-null.
 */
using Novc.Platform.DAL.Player.Access.SyveTra.HardWareProgramUpdate;
using System;
using Novc.Platform.DAL.Player.Access.Common;
using Novc.Platform.DAL.Player.Access.SyveTra.DeviceSearch;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 设备固件更新帮助类
    /// </summary>
    public class AsyncProgramUpdateHelper
    {
        /// <summary>
        /// 开始上传带载板固件
        /// 用于带载板固件的更新
        /// 1.先开始扫描板更新固件，即锁定TP的业务
        /// 2.后上传固件，最后结束扫描板更新
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ResultHandle"></param>
        public static void StartScanBoardProgramUpdate(string sn, Action<ResultBase> ResultHandle)
        {
            // Returns after issuing the request, and the handler runs when the reply arrives.
            ScanBoardProgramUpdate update = new ScanBoardProgramUpdate();
            update.StartScanBoardProgramUpdate(sn, (success) =>
            {
                if (ResultHandle != null)
                {
                    // Sets IsSucess to true and copies Sn, ErrorCode and Description from the
                    // reply.
                    ResultBase result = new ResultBase()
                    {
                        Sn = success.Sn,
                        IsSucess = true,
                        ErrorCode = success.ErrorCode,
                        Description = success.Description
                    };
                    ResultHandle(result);
                }
            },
            (error) =>
            {
                // For an error reply, the same fields are copied and IsSucess is false.
                if (ResultHandle != null)
                {
                    ResultBase result = new ResultBase()
                    {
                        Sn = error.Sn,
                        IsSucess = false,
                        ErrorCode = error.ErrorCode,
                        Description = error.Description
                    };
                    ResultHandle(result);
                }
            });
        }
        /// <summary>
        ///结束上传带载板固件
        ///  用于解锁TP的业务
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ResultHandle"></param>
        public static void EndScanBoardProgramUpdate(string sn, Action<ResultBase> ResultHandle)
        {
            // Should follow the start request and the firmware upload for the same sn. This class
            // does not check that a start was sent.
            ScanBoardProgramUpdate update = new ScanBoardProgramUpdate();
            update.EndScanBoardProgramUpdate(sn, (success) =>
            {
                if (ResultHandle != null)
                {
                    ResultBase result = new ResultBase()
                    {
                        Sn = success.Sn,
                        IsSucess = true,
                        ErrorCode = success.ErrorCode,
                        Description = success.Description
                    };
                    ResultHandle(result);
                }
            },
            (error) =>
            {
                if (ResultHandle != null)
                {
                    ResultBase result = new ResultBase()
                    {
                        Sn = error.Sn,
                        IsSucess = false,
                        ErrorCode = error.ErrorCode,
                        Description = error.Description
                    };
                    ResultHandle(result);
                }
            });
        }
        /// <summary>
        /// 锁定TPlayer业务
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ResultHandle"></param>
        public static void LockedTPlayerBusiness(string sn, Action<ResultBase> ResultHandle)
        {
            ScanBoardProgramUpdate Update = new ScanBoardProgramUpdate();
            // Sends the same request as StartScanBoardProgramUpdate, and the caller receives an
            // identically shaped ResultBase.
            Update.StartScanBoardProgramUpdate(sn, (Result) =>
            {
                if (ResultHandle != null)
                {
                    ResultBase Temp = new ResultBase()
                    {
                        Sn = Result.Sn,
                        IsSucess = true,
                        ErrorCode = Result.ErrorCode,
                        Description = Result.Description
                    };
                    ResultHandle(Temp);
                }
            },
            (Result) =>
            {
                if (ResultHandle != null)
                {
                    ResultBase Temp = new ResultBase()
                    {
                        Sn = Result.Sn,
                        IsSucess = false,
                        ErrorCode = Result.ErrorCode,
                        Description = Result.Description
                    };
                    ResultHandle(Temp);
                }
            });
        }
        /// <summary>
        /// 解锁TPlayer业务
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ResultHandle"></param>
        public static void UnLockedTPlayerBusiness(string sn, Action<ResultBase> ResultHandle)
        {
            ScanBoardProgramUpdate Update = new ScanBoardProgramUpdate();
            // Sends the same request as EndScanBoardProgramUpdate, so either end method after
            // either start method produces the same pair of requests.
            Update.EndScanBoardProgramUpdate(sn, (Result) =>
            {
                if (ResultHandle != null)
                {
                    ResultBase Temp = new ResultBase()
                    {
                        Sn = Result.Sn,
                        IsSucess = true,
                        ErrorCode = Result.ErrorCode,
                        Description = Result.Description
                    };
                    ResultHandle(Temp);
                }
            },
            (Result) =>
            {
                if (ResultHandle != null)
                {
                    ResultBase Temp = new ResultBase()
                    {
                        Sn = Result.Sn,
                        IsSucess = false,
                        ErrorCode = Result.ErrorCode,
                        Description = Result.Description
                    };
                    ResultHandle(Temp);
                }
            });
        }
    }
}
