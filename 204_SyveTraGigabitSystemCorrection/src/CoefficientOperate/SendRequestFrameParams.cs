using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Correction.CoefficientOperate
{
    /// <summary>
    /// 系数固化请求的参数 (written for the build: the tree does not hold this class; only the
    /// members its callers use): the coefficient type moved, the operation, and the ports still to
    /// send, taken one by one as each reply comes back.
    /// </summary>
    public class SendRequestFrameParams
    {
        public CoefType Coef;
        public OperationType OperationType;
        public Queue<OneScreenPortAddrInfo> OneScreenPortAddrInfoQueue;
    }
}
