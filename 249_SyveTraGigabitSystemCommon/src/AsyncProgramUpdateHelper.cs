/*
 * Thin wrappers that send scan-board update commands to the device access layer. Each one creates
 * a new ScanBoardProgramUpdate and maps its success and failure replies to a plain ResultBase,
 * with IsSucess true or false. LockedTPlayerBusiness sends the same start request as
 * StartScanBoardProgramUpdate, and UnLockedTPlayerBusiness sends the same end request as
 * EndScanBoardProgramUpdate, so each pair has the same effect on the device. Callers are expected
 * to call a start method before the matching end method; the code itself keeps no state to enforce
 * this order.
 */
namespace SyveTra.GigabitSystem.Common
{
    using System;

    public class AsyncProgramUpdateHelper
    {
        /// <summary>
        /// 开始内核板升级
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ResultHandle"></param>
        public static void StartScanBoardProgramUpdate(string sn, System.Action<ResultBase> ResultHandle)
        {
            // A new object is created per call; nothing is shared with the End or lock methods.
            var scanBoardProgramUpdate = new Novc.Platform.DAL.Player.Access.SyveTra.HardWareProgramUpdate.ScanBoardProgramUpdate();
            scanBoardProgramUpdate.StartScanBoardProgramUpdate(sn, result =>
             {
                 if (ResultHandle != null)
                 {
                     // When ResultHandle is null, the reply is dropped silently.
                     ResultHandle.Invoke(new ResultBase() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description });
                 }
             }, result =>
             {
                 if (ResultHandle != null)
                 {
                     ResultHandle.Invoke(new ResultBase() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description });
                 }
             });
        }

        /// <summary>
        /// 异常终止
        /// <para>新增20180218，烧写FPGA及内核板程序都得执行2016-11-17固件文档补充要求</para>
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ResultHandle"></param>
        public static void EndScanBoardProgramUpdate(string sn, System.Action<ResultBase> ResultHandle)
        {
            // Calls EndScanBoardProgramUpdate on a new object, so it does not depend on the object
            // used when the update was started.
            var scanBoardProgramUpdate = new Novc.Platform.DAL.Player.Access.SyveTra.HardWareProgramUpdate.ScanBoardProgramUpdate();
            scanBoardProgramUpdate.EndScanBoardProgramUpdate(sn, result =>
             {
                 if (ResultHandle != null)
                 {
                     ResultHandle.Invoke(new ResultBase() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description });
                 }
             }, result =>
             {
                 if (ResultHandle != null)
                 {
                     ResultHandle.Invoke(new ResultBase() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description });
                 }
             });
        }


        /// <summary>
        /// 锁屏网络信号处理（固件升级使用软件对应禁用网口20180507）
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ResultHandle"></param>
        public static void LockedTPlayerBusiness(string sn, System.Action<ResultBase> ResultHandle)
        {
            // Sends StartScanBoardProgramUpdate, the same device call that starts a scan-board
            // update.
            var scanBoardProgramUpdate = new Novc.Platform.DAL.Player.Access.SyveTra.HardWareProgramUpdate.ScanBoardProgramUpdate();
            scanBoardProgramUpdate.StartScanBoardProgramUpdate(sn, result =>
            {
                if (ResultHandle != null)
                {
                    ResultHandle.Invoke(new ResultBase() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description });
                }
            }, result =>
            {
                if (ResultHandle != null)
                {
                    ResultHandle.Invoke(new ResultBase() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description });
                }
            });
        }

      
        /// <summary>
        /// 解锁屏网络信号处理（固件升级使用软件对应禁用网口20180507）
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ResultHandle"></param>
        public static void UnLockedTPlayerBusiness(string sn, System.Action<ResultBase> ResultHandle)
        {
            // Sends EndScanBoardProgramUpdate, the same device call that ends a scan-board update.
            var scanBoardProgramUpdate = new Novc.Platform.DAL.Player.Access.SyveTra.HardWareProgramUpdate.ScanBoardProgramUpdate();
            scanBoardProgramUpdate.EndScanBoardProgramUpdate(sn, result =>
            {
                if (ResultHandle != null)
                {
                    ResultHandle.Invoke(new ResultBase() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description });
                }
            }, result =>
            {
                if (ResultHandle != null)
                {
                    ResultHandle.Invoke(new ResultBase() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description });
                }
            });
        }
    }
}
