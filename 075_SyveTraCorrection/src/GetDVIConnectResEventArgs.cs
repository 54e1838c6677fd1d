/*
 * Reports a DVI connection result together with a rectangle, which both have defaults so that a
 * new instance is usable before either one is set.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    
    public class GetDVIConnectResEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// A new instance reports NetCranleseCardConnectedTypeForBigPixel until a handler sets
        /// another result.
        /// </summary>
        private DVIConnectRes _dviConnRes = DVIConnectRes.NetCranleseCardConnectedTypeForBigPixel;

        public DVIConnectRes DVIConnRes
        {
            get { return _dviConnRes; }
            set { _dviConnRes = value; }
        }

        /// <summary>
        /// This starts as an empty rectangle at 0,0 with zero width and height.
        /// </summary>
        private System.Drawing.Rectangle _rect = new System.Drawing.Rectangle();

        public System.Drawing.Rectangle Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="GetDVIConnectResEventArgs"/> class.
        /// </summary>
        public GetDVIConnectResEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }
}
