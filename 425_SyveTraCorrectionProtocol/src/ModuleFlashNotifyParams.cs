using System;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 模组Flash操作结果通知参数
    /// </summary>
    [Serializable]
    public class ModuleFlashNotifyParams
    {
        /// <summary>
        /// 操作结果
        /// </summary>
        public ModuleFlashOperationRes Result { get; set; }

        /// <summary>
        /// 所有模组均无错误
        /// </summary>
        public bool IsAllOK { get; set; }
    }
}
