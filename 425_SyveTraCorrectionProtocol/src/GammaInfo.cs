using System;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// Gamma设置信息：客户端以JSON发送，原样交给设置Gamma事件的处理者。
    /// </summary>
    [Serializable]
    public class GammaInfo
    {
    }
}
