/*
 * Asks a device to back up its whole-screen parameters to a terminal path through
 * RecoverScreenOperation.SetBackups and reports the reply as an AsyFilePathResult. The caller's
 * TerminalPath is first copied into the access layer's TerminalPathInfo. Success and error replies
 * differ only in IsSucess.
 */
using Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen;
using Novc.Platform.DAL.Player.Access.SyveTra.DeviceSearch;
using System;
using Novc.Platform.DAL.Player.Access.SyveTra.ProgramUpdate;
using Novc.Platform.DAL.Player.Access.SyveTra.HardWareProgramUpdate;
using Novc.Platform.DAL.Player.Access.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 备份与恢复屏幕业务类
    /// </summary>
    public class AsyncRecoverScreen
    {
        /// <summary>
        /// 备份整屏的参数
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="Info"></param>
        /// <param name="RecoverScreenResultHandle"></param>
        public static void SetBackUpScreen(string sn, TerminalPath Info, Action<AsyFilePathResult> RecoverScreenResultHandle)
        {
            // Info must be non-null. Only TerminalPathAddr is carried over, and a null address is
            // passed on as null.
            TerminalPathInfo RecoverPathInfo = new TerminalPathInfo()
            { 
                TerminalPath=Info.TerminalPathAddr
            };
            IRecoverScreenOperation SetBackupsTerminalInfo = new RecoverScreenOperation();
            SetBackupsTerminalInfo.SetBackups(sn, RecoverPathInfo, (Result) =>
            {
                if (RecoverScreenResultHandle != null)
                {
                    // TerminalPathAddr is not set on the result, so it stays null whatever path
                    // was used for the backup.
                    AsyFilePathResult Temp = new AsyFilePathResult()
                    {
                        Sn = Result.Sn,
                        IsSucess = true,
                        ErrorCode = Result.ErrorCode,
                        Description = Result.Description
                    };
                    RecoverScreenResultHandle(Temp);
                }
            },
            (Result) =>
            {
                if (RecoverScreenResultHandle != null)
                {
                    AsyFilePathResult Temp = new AsyFilePathResult()
                    {
                        Sn = Result.Sn,
                        IsSucess = false,
                        ErrorCode = Result.ErrorCode,
                        Description = Result.Description
                    };
                    RecoverScreenResultHandle(Temp);
                }
            });
        }

    }
}
