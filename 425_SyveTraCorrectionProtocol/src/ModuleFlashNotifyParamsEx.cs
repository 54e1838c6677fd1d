using System;
using System.Collections.Generic;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 模组Flash操作结果通知参数(扩展)：另带每个出错模组的信息
    /// </summary>
    [Serializable]
    public class ModuleFlashNotifyParamsEx
    {
        /// <summary>
        /// 操作结果
        /// </summary>
        public ModuleFlashOperationRes Result { get; set; }

        /// <summary>
        /// 所有模组均无错误
        /// </summary>
        public bool IsAllOK { get; set; }

        /// <summary>
        /// 所有出错信息
        /// </summary>
        public List<ErrorModuleFlashInfo> AllErrorInfo { get; set; } = new List<ErrorModuleFlashInfo>();
    }
}
