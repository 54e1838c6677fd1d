using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.ExchangePicture
{
    /// <summary>
    /// Draws a screen page's virtual-pixel order as a thumbnail: the colour patches in the order
    /// given, in one column (small style), a 2 x 2 square (larger and non-square styles, the four
    /// colour modes) or one row (the rest), with the exchange icon in the corner.
    /// </summary>
    public class UCExchangePicture : UserControl
    {
        /// <summary>Edge of one colour patch in the thumbnail, in pixels.</summary>
        private const int PatchSize = 16;

        private ExchangePictureData _data;

        /// <summary>The icon drawn over the thumbnail's bottom-right corner (none when null).</summary>
        public Image ExchangeIcon { get; set; }

        public void SetDisplayUCData(ExchangePictureData data)
        {
            _data = data;
            Invalidate();
        }

        /// <summary>The thumbnail of the data last set; null before SetDisplayUCData.</summary>
        public Image GetThumbnailImage_UC()
        {
            if (_data == null)
            {
                return null;
            }
            int count = _data.DisplaySeriationList.Count;
            int cols, rows;
            if (_data.PictureStyle == PictureStyleType.PICTURE_STYLE_TYPE_LEVEL_SMALL)
            {
                cols = 1;
                rows = count;
            }
            else if (_data.PictureStyle == PictureStyleType.PICTURE_STYLE_TYPE_LEVEL_LARGER)
            {
                cols = 2;
                rows = (count + 1) / 2;
            }
            else
            {
                cols = count;
                rows = 1;
            }
            Bitmap bmp = new Bitmap(System.Math.Max(1, cols) * PatchSize, System.Math.Max(1, rows) * PatchSize);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int i = 0; i < count; i++)
                {
                    Image patch;
                    if (_data.PictureDataList != null && _data.PictureDataList.TryGetValue(_data.DisplaySeriationList[i], out patch) && patch != null)
                    {
                        g.DrawImage(patch, (i % cols) * PatchSize, (i / cols) * PatchSize, PatchSize, PatchSize);
                    }
                }
                if (ExchangeIcon != null)
                {
                    int edge = PatchSize / 2;
                    g.DrawImage(ExchangeIcon, bmp.Width - edge, bmp.Height - edge, edge, edge);
                }
            }
            return bmp;
        }
    }
}
