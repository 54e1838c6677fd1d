/*
 * Returns whether the current correction uses three channels, as a bool on a correction event.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class GetIsCorrectThreeEventArgs : CorrectionEventArgs
    {
        public GetIsCorrectThreeEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {


        }
        /// <summary>
        /// A new instance reads false until this is set.
        /// </summary>
        public bool isCorrectThree { get; set; }//返回当前是否是3通道
    }
}
