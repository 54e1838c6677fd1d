/*
 * Asks a device to make a backup using a terminal path supplied by the caller, and reports the
 * outcome as an AsyFilePathResult. The path string is copied into the access-layer
 * TerminalPathInfo, and the success and failure replies differ only in IsSucess. TerminalPathAddr
 * is not echoed back in either reply.
 */
namespace SyveTra.GigabitSystem.Common
{
    using Novc.Platform.DAL.Player.Access.Common;
    using Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen;

    public class AsyncRecoverScreen
    {
        /// <summary>
        /// 异步设置
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="Info"></param>
        /// <param name="RecoverScreenResultHandle"></param>
        public static void SetBackUpScreen(string sn, TerminalPath Info, System.Action<AsyFilePathResult> RecoverScreenResultHandle)
        {
            // Only the path string is copied; a null Info throws here, before the device is
            // contacted.
            TerminalPathInfo getInfo = new TerminalPathInfo
            {
                TerminalPath = Info.TerminalPathAddr
            };

            IRecoverScreenOperation recoverScreen = new RecoverScreenOperation();
            // The first lambda handles success and the second handles failure.
            recoverScreen.SetBackups(sn, getInfo, result =>
            {
                if (RecoverScreenResultHandle != null)
                {
                    RecoverScreenResultHandle.Invoke(new AsyFilePathResult
                    {
                        Sn = result.Sn,
                        IsSucess = true,
                        ErrorCode = result.ErrorCode,
                        Description = result.Description
                    });
                }
            }, result =>
            {
                if (RecoverScreenResultHandle != null)
                {
                    RecoverScreenResultHandle.Invoke(new AsyFilePathResult()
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

    /// <summary>
    /// Result type shared by the backup, notify and terminal-path calls; only the path query fills
    /// in TerminalPathAddr.
    /// </summary>
    public class AsyFilePathResult : ResultBase
    {
        public string TerminalPathAddr { get; set; }
    }

    /// <summary>
    /// Input wrapper holding the path that SetBackUpScreen copies into TerminalPathInfo.
    /// </summary>
    public class TerminalPath
    {
        public string TerminalPathAddr { get; set; }
    }
}
