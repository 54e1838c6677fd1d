/*
 * Asks a device for a terminal path of the requested kind and returns it in an AsyFilePathResult.
 * On success the path is read from result.t.TerminalPath; on failure TerminalPathAddr stays null.
 */
namespace SyveTra.GigabitSystem.Common
{
    using Novc.Platform.DAL.Player.Access.Common;
    using Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen;

    /// <summary>
    /// 异步设备配置湖口文件路径类
    /// </summary>
    /// <remarks>
    /// 主要是步配屏上浮动显示使用
    /// </remarks>
    public class AsyncTerminalPath
    {
        /// <summary>
        /// 获取节目单路径信息
        /// </summary>
        public static void GetTerminalPath(string sn, Pathype pathype, System.Action<AsyFilePathResult> TerminalPathResultHandle)
        {
            // A new operation object is created for each request.
            IRecoverScreenOperation _nsRecoverScreen = new RecoverScreenOperation();
            //异步信息得重新绑定集合
            _nsRecoverScreen.GetTerminalPathInfo(sn, pathype, result =>
            {
                if (TerminalPathResultHandle != null)
                {
                    // Reads result.t.TerminalPath, so the success reply must carry a non-null t or
                    // this line throws.
                    TerminalPathResultHandle.Invoke(new AsyFilePathResult()
                    {
                        Sn = result.Sn,
                        IsSucess = true,
                        ErrorCode = result.ErrorCode,
                        TerminalPathAddr =result.t.TerminalPath,
                        Description = result.Description
                    });
                }
            }, result =>
            {
                if (TerminalPathResultHandle != null)
                {
                    // Only the error details are passed on; no path is set.
                    TerminalPathResultHandle.Invoke(new AsyFilePathResult()
                    {
                        Sn = result.Sn,
                        IsSucess = false,
                        ErrorCode = result.ErrorCode,
                        Description = result.Description
                    });
                }
            });
        }
    }
}
