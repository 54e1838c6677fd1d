namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    using SyveTra.GigabitSystem.Common;
    using System.Drawing;

    /// <summary>
    /// Keeps the enable switch, mode and low-gray flag from the base class and adds the area to
    /// read. It can be passed wherever the base type is expected.
    /// </summary>
    public class SetLowCorrectModePixelEventArgs : SetCorrectModePixelEventArgs
    {
        /// <summary>
        /// areaRead
        /// </summary>
        private Rectangle _areaRead = new Rectangle();
        /// <summary>
        /// areaRead
        /// </summary>
        public Rectangle AreaRead
        {
            get { return _areaRead; }
            set { _areaRead = value; }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SetLowCorrectModePixelEventArgs"/> class.
        /// </summary>
        public SetLowCorrectModePixelEventArgs(ReplyPackageResult res = default(ReplyPackageResult))
            : base(res)
        {
        }
    }
}
