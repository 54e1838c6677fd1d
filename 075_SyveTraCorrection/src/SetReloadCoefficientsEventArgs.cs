namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    using System.Drawing;

    public class SetReloadCoefficientsEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// areaReload
        /// </summary>
        private Rectangle _areaReload = new Rectangle();
        /// <summary>
        /// areaReload
        /// </summary>
        public Rectangle AreaReload
        {
            // The reload area starts as an all-zero rectangle. Because it is a struct, edits to
            // the returned copy are lost, so assign a whole Rectangle.
            get { return _areaReload; }
            set { _areaReload = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetReloadCoefficientsEventArgs"/> class.
        /// </summary>
        public SetReloadCoefficientsEventArgs(ReplyPackageResult res = default(ReplyPackageResult))
            : base(res)
        {
        }
    }
}
