/*
 * Tells handlers whether the hardware display screen is on, as a bool on a correction event.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    public class NotifyHWDisplayScreenEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// It starts as false, so a new instance reports no hardware display screen until it is
        /// set.
        /// </summary>
        private bool _isHwDisplayScreen = false;
        public NotifyHWDisplayScreenEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        { 
        }
        public bool IsHwDisplayScreen
        {
            get { return _isHwDisplayScreen; }
            set { _isHwDisplayScreen = value; }
        }
    }
}
