using System.Drawing;

namespace Nova.Controls.AdvanceTreeView.Tree.NodeControls
{
    /// <summary>The image of the bound property, clipped or scaled to the row as ScaleMode says.</summary>
    public class NodeIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; } = ImageScaleMode.Clip;

        protected virtual Image GetIcon(TreeNodeAdv node)
        {
            return GetValue(node) as Image;
        }

        public override int MeasureWidth(TreeNodeAdv node, Graphics g, Font font, int rowHeight)
        {
            Image image = GetIcon(node);
            if (image == null)
            {
                return LeftMargin;
            }
            return LeftMargin + GetSize(image, rowHeight).Width;
        }

        private Size GetSize(Image image, int rowHeight)
        {
            bool scale = ScaleMode == ImageScaleMode.AlwaysScale || ScaleMode == ImageScaleMode.Fit
                || (ScaleMode == ImageScaleMode.ScaleDown && image.Height > rowHeight)
                || (ScaleMode == ImageScaleMode.ScaleUp && image.Height < rowHeight);
            if (!scale || image.Height == 0)
            {
                return image.Size;
            }
            return new Size(image.Width * rowHeight / image.Height, rowHeight);
        }

        public override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Font font, Color foreColor)
        {
            Image image = GetIcon(node);
            if (image == null)
            {
                return;
            }
            Size size = GetSize(image, bounds.Height);
            Rectangle target = new Rectangle(bounds.X, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
            Region clip = g.Clip;
            g.SetClip(bounds);
            g.DrawImage(image, target);
            g.Clip = clip;
        }
    }
}
