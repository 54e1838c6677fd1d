/*
 * Carries a reply result through correction events; the one-argument constructor fills EventRes up
 * front, while the parameterless one leaves it for a handler to set.
 */
using System;

using SyveTra.CorrectionProtocol;

namespace SyveTra.CorrectionProtocol
{
    #region SyveTra.CorrectionProtocol.CorrectionEventArgs

    /// <summary>
    /// Specifies the args of correction events.
    /// </summary>
    public class CorrectionEventArgs : EventArgs
    {
        /// <summary>
        /// 事件处理结果：处理者填写，回复给客户端
        /// </summary>
        public ReplyPackageResult EventRes { get; set; }

        /// <summary>
        /// Leaves EventRes at its default value until a handler assigns it.
        /// </summary>
        public CorrectionEventArgs()
        {
        }

        public CorrectionEventArgs(ReplyPackageResult eventRes)
        {
            EventRes = eventRes;
        }
    }

    #endregion

}
