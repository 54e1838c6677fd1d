/*
 * Holds five detection flags for the chip-check step: Gamma chips A to D and a flag for completion
 * of the manual check. Each is a plain boolean whose setter only stores the value and raises no
 * change notification.
 */
using GalaSoft.MvvmLight;
using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 第2步-芯片检测 显示标识页的状态
    /// </summary>
   public class ChipParam
    {
        /// <summary>
        /// Every flag starts false, so a new ChipParam reports no chip detected and the manual
        /// check as not finished.
        /// </summary>
        private bool gammaAUsed;
        /// <summary>
        /// Gamma芯片A检测状态
        /// </summary>
        public bool GammaAUsed
        {
            get { return gammaAUsed; }
            set { gammaAUsed = value; }
        }
        private bool gammaBUsed;
        /// <summary>
        /// Gamma芯片B检测状态
        /// </summary>
        public bool GammaBUsed
        {
            get { return gammaBUsed; }
            set { gammaBUsed = value; }
        }

        private bool gammaCUsed;
        /// <summary>
        /// Gamma芯片C检测状态
        /// </summary>
        public bool GammaCUsed
        {
            get { return gammaCUsed; }
            set { gammaCUsed = value; }
        }

        private bool gammaDUsed;
        /// <summary>
        /// Gamma芯片D检测状态
        /// </summary>
        public bool GammaDUsed
        {
            get { return gammaDUsed; }
            set { gammaDUsed = value; }
        }

        /// <summary>
        /// Tracks completion of the manual check rather than a chip, and is set independently of
        /// the four chip flags.
        /// </summary>
        private bool gammaMannulUsed;
       
        /// <summary>
        /// 标识第四步手动检测的检测是否完成
        /// </summary>
        public bool GammaMannulUsed
        {
            get { return gammaMannulUsed; }
            set { gammaMannulUsed = value; }
        }


    }
}
