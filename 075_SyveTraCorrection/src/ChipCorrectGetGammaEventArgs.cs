/*
 * Holds a chip correction Gamma request: which Gamma model to set, the bright and low models, and
 * a selected region.
 */
using System;
using SyveTra.CorrectionProtocol;
using System.Drawing;

namespace SyveTra.Correction
{  
    public class ChipCorrectGetGammaEventArgs : CorrectionEventArgs
    {
        public ChipCorrectGetGammaEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {


        }

        //回复命令中想要指定想要设置的Gamma位置（用会则索引区分）
        public Int32 SetGammaModel { get; set; }
        /// <summary>
        /// BrightModel and LowModel are plain integers with no checks here, so any range rules
        /// belong to the code that reads them.
        /// </summary>
        public Int32 BrightModel { get; set; }
        public Int32 LowModel { get; set; }
        /// <summary>
        /// Rectangle is a struct, so if this is never set it reads as an empty rectangle at 0,0
        /// with zero size.
        /// </summary>
        public Rectangle SelectRegion { get; set; }
    }
}
