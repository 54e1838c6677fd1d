/*
 * Asks a device for a terminal path of the given Pathype through
 * RecoverScreenOperation.GetTerminalPathInfo and reports it as an AsyFilePathResult. On success,
 * the TerminalPath read from the reply becomes TerminalPathAddr. On error that field is left null,
 * so callers should check IsSucess before using the path.
 */
using Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen;
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 用于获取终端基本路径的业务类
    /// </summary>
    public class AsyncTerminalPath
    {
        /// <summary>
        /// 1.获取操作目录
        /// 2.获取基本路径
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="pathype"></param>
        /// <param name="TerminalPathResultHandle"></param>
        public static void GetTerminalPath(string sn, Pathype pathype, Action<AsyFilePathResult> TerminalPathResultHandle)
        {
            // A new operation object is made per call and nothing is cached, so each call sends a
            // fresh request to the device.
            IRecoverScreenOperation GetBackupsTerminalInfo = new RecoverScreenOperation();
            GetBackupsTerminalInfo.GetTerminalPathInfo(sn, pathype, (Result) =>
            {
                if (TerminalPathResultHandle != null)
                {
                    AsyFilePathResult Temp = new AsyFilePathResult()
                    {
                        Sn = Result.Sn,
                        IsSucess = true,
                        ErrorCode = Result.ErrorCode,
                        TerminalPathAddr = Result.t.TerminalPath,
                        Description = Result.Description
                    };
                    TerminalPathResultHandle(Temp);
                }
            },
            (Result) =>
            {
                if (TerminalPathResultHandle != null)
                {
                    AsyFilePathResult Temp = new AsyFilePathResult()
                    {
                        Sn = Result.Sn,
                        IsSucess = false,
                        ErrorCode = Result.ErrorCode,
                        Description = Result.Description
                    };
                    TerminalPathResultHandle(Temp);
                }
            });
        }
    }
}
