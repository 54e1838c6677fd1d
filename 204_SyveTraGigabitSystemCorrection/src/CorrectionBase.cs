using Nova.Message.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Correction
{
    /// <summary>
    /// 校正控制器基类 (written for the build: the tree does not hold this class; only the members
    /// its subclasses use): holds the server proxy that every correction command is sent through.
    /// </summary>
    public class CorrectionBase
    {
        /// <summary>
        /// 服务代理
        /// </summary>
        protected ILCTServerBaseProxy _proxy;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CorrectionBase(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// 请求是否完成且成功：the package completed, the port reported Ok and the card acknowledged
        /// with code 0.
        /// </summary>
        protected bool IsCompleteOK(PackageBase pack)
        {
            return pack != null && pack.PackResult == PackageResults.ok &&
                   pack.CommResult == Nova.IO.Port.CommResults.Ok && pack.AckCode == 0;
        }
    }
}
