/*
 * Carries a selected rectangle for an MRV ID request, and passes the reply result on to the base
 * class.
 */
using System.Drawing;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    public class GetMrvIDEvenArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Called with no argument, this uses the default ReplyPackageResult.
        /// </summary>
        public GetMrvIDEvenArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {

        }

        /// <summary>
        /// 获取或设置 选区大小
        /// </summary>
        public Rectangle SelectRectangle { get; set; }
    }
}
