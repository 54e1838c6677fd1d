using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取授权配置完成后回调的信息：各发送卡的序列号与授权信息、读取结果 (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class ReadAuthorizationCallBackInfo : ReadConfigCallBackInfo
    {
        public Dictionary<int, SenderSNMapping> SenderSNMapDict { get; set; }

        public ReadAuthorizationCallBackInfo(Dictionary<int, SenderSNMapping> senderSNMapDict, ReadConfigRes readRes)
            : base(readRes)
        {
            SenderSNMapDict = senderSNMapDict;
        }
    }
}
