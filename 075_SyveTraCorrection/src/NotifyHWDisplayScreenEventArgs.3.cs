using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    /// <summary>
    /// true to enter hw display screen and display hw image; false to exit hw display screen
    /// </summary>
    public class NotifyHWDisplayScreenEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// true to enter hw display screen and display hw image; false to exit hw display screen
        /// </summary>
        public bool IsHwDisplayScreen { get; set; }
    }
} 
