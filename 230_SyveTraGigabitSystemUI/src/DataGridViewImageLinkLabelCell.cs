/*
 * Draws a link cell normally, then draws BackImage over it when one is set. The image is scaled to
 * the cell height minus a margin of ImageOffset on each side, keeps its aspect ratio and is
 * centred horizontally.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SyveTra.GigabitSystem.UI
{
    public class DataGridViewImageLinkLabelCell : DataGridViewLinkCell
    {
        private Image _backImage = null;

        public Image BackImage
        {
            get { return _backImage; }
            set{_backImage = value;}
        }

        private static int ImageOffset = 1;

        protected override void Paint(
        Graphics graphics,
        Rectangle clipBounds,     
        Rectangle cellBounds,
        int rowIndex,
        DataGridViewElementStates cellState,
        object value,
        object formattedValue,
        string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
        {
            // The base link is painted first, so the image is drawn on top of it.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, 
                cellState, value, formattedValue, errorText, 
                cellStyle, advancedBorderStyle, paintParts);
            
            if (null != _backImage)
            {

                int height = cellBounds.Height - DataGridViewImageLinkLabelCell.ImageOffset * 2;
                // Example: a cell 22 high gives height 20; an image of 32 by 16 then gives width
                // 20 * 32 / 16 = 40.
                int width = height * _backImage.Width / _backImage.Height;

                // Continuing the example with a cell 100 wide at X = 0: left = (100 - 40 - 2) / 2
                // = 29, and top is the cell's Y plus 1.
                int left = (cellBounds.Width - width - DataGridViewImageLinkLabelCell.ImageOffset * 2) / 2 + cellBounds.X;
                int top = cellBounds.Y + DataGridViewImageLinkLabelCell.ImageOffset;

                graphics.DrawImage(_backImage, new Rectangle(left, top, width, height));
               

            }
        }

    }
}
