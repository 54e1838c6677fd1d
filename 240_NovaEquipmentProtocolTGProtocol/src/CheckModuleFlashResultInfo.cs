using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 模组Flash校验结果: the summary flag of a module flash check and its correction code.
    /// </summary>
    public class CheckModuleFlashResultInfo
    {
        public bool IsCheckResult { get; set; }

        public ushort CorrectionCode { get; set; }
    }
}
