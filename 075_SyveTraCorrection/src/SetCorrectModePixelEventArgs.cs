/*
 * Carries the pixel correction settings: whether correction is on, which correction mode to use,
 * and whether the low-gray chroma correction applies. SetLowCorrectModePixelEventArgs derives from
 * this class and adds a read area, so the three values below are shared by both. Each property
 * only reads or writes its own private field and does no checks.
 */
namespace SyveTra.Correction
{
    using System;
    using SyveTra.CorrectionProtocol;

    public class SetCorrectModePixelEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// isEnableCorrect
        /// </summary>
        private Boolean _isEnableCorrect = false;
        /// <summary>
        /// isEnableCorrect
        /// </summary>
        public Boolean IsEnableCorrect
        {
            get { return _isEnableCorrect; }
            set { _isEnableCorrect = value; }
        }
        /// <summary>
        /// correctMode
        /// </summary>
        private Int64 _correctMode = 0;
        /// <summary>
        /// correctMode
        /// </summary>
        public Int64 CorrectMode
        {
            // The mode is 0 until it is set, and any Int64 value is accepted.
            get { return _correctMode; }
            set { _correctMode = value; }
        }
        /// <summary>
        /// Unlike IsEnableCorrect, which starts as false, this flag starts as true, so a new
        /// instance asks for low-gray chroma correction unless a caller clears it.
        /// </summary>
        private Boolean _isChromaCorrentionLowGray = true;
        public Boolean IsChromaCorrentionLowGray
        {
            get { return _isChromaCorrentionLowGray; }
            set { _isChromaCorrentionLowGray = value; }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SetCorrectModePixelEventArgs"/> class.
        /// </summary>
        public SetCorrectModePixelEventArgs(ReplyPackageResult res = default(ReplyPackageResult))
            : base(res)
        {
        }
    }
}
