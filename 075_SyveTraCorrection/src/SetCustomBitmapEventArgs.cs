namespace SyveTra.Correction
{
    using System;
    using SyveTra.CorrectionProtocol;
    using System.Drawing;
    
    public class SetCustomBitmapEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// drawArea
        /// </summary>
        private Rectangle _drawArea = new Rectangle();
        /// <summary>
        /// drawArea
        /// </summary>
        public Rectangle DrawArea
        {
            // Rectangle is a struct, so the getter returns a copy. Changing that copy's fields
            // does nothing, so assign a complete Rectangle instead.
            get { return _drawArea; }
            set { _drawArea = value; }
        }
        /// <summary>
        /// showMode
        /// </summary>
        private CustomBMShowMode _showMode = CustomBMShowMode.Stretch;
        /// <summary>
        /// showMode
        /// </summary>
        public CustomBMShowMode ShowMode
        {
            // When no mode is assigned, the bitmap is shown stretched.
            get { return _showMode; }
            set { _showMode = value; }
        }

        /// <summary>
        /// bitmapFileName
        /// </summary>
        private String _bitmapFileName = null;
        /// <summary>
        /// bitmapFileName
        /// </summary>
        public String BitmapFileName
        {
            // Unlike ControllerVersion, this name starts as null, so check it before opening or
            // sending the file.
            get { return _bitmapFileName; }
            set { _bitmapFileName = value; }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SetCustomBitmapEventArgs"/> class.
        /// </summary>
        public SetCustomBitmapEventArgs(ReplyPackageResult res = default(ReplyPackageResult))
            : base(res)
        {
        }
    }
}
