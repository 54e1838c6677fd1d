/*
 * Builds bitmaps for the UI: blank bitmaps, copies of an image, and round badges with centred
 * text. CreateWordImage ties the other members together. It makes a blank bitmap and wraps it in a
 * high-quality Graphics from CreateGraphics. It then paints an ellipse and calls DrawText, which
 * measures the string through GetStrSize to centre it. One shared instance is reached through
 * Instance, and the class keeps no other state.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace SyveTra.GigabitSystem.UI
{ 
    public class DrawHelper
    {
        /// <summary>
        /// Created on the first read of Instance; Lazy's default mode runs the factory only once,
        /// even if several threads read it at the same time.
        /// </summary>
        private static readonly Lazy<DrawHelper> _lazy = new Lazy<DrawHelper>(() => new DrawHelper());
        public static DrawHelper Instance { get { return _lazy.Value; } }
        /// <summary>
        /// 根据模板图创建图片
        /// </summary>
        /// <param name="image">模板图</param>
        /// <returns>返回模板图的位图副本</returns>
        public Bitmap CreateBMP(Image image)
        {
            // Draws the source at its own width and height into a new bitmap, which the caller
            // owns and must dispose.
            Bitmap bt = new Bitmap(image, image.Width, image.Height);
            return bt;
        }

        /// <summary>
        /// 创建空白图片
        /// </summary>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        /// <returns>返回一张空白位图</returns>
        public Bitmap CreateBMP(int width, int height)
        {
            Bitmap bt = new Bitmap(width, height);
            return bt;
        }
        /// <summary>
        /// 创建带文字的图片
        /// </summary>
        /// <param name="width">图片宽</param>
        /// <param name="height">图片高</param>
        /// <param name="word">内容</param>
        /// <param name="backgroundColor">背景颜色</param>
        /// <param name="fontColor">字体颜色</param>
        /// <param name="fontSize">字体大小</param>
        /// <returns></returns>
        public Bitmap CreateWordImage(int width, int height, string word, Color backgroundColor, Color fontColor, int fontSize = 20)
        {
            Bitmap bt = CreateBMP(width, height);
            Graphics graph = CreateGraphics(bt);
            Brush backgroudBrush = new SolidBrush(backgroundColor);
            // The ellipse is inscribed in the whole bitmap, so a square size gives a circle;
            // pixels outside it keep the blank bitmap's initial value.
            graph.FillEllipse(backgroudBrush, 0, 0, width, height);
            DrawText(graph, word, "System", fontSize, FontStyle.Bold, width, height, fontColor);
            // The brush and the Graphics are disposed here, but the bitmap is returned and belongs
            // to the caller.
            backgroudBrush.Dispose();
            graph.Dispose();
            return bt;
        }
        /// <summary>
        /// 创建绘图板
        /// </summary>
        /// <param name="bt"></param>
        /// <returns></returns>
        public Graphics CreateGraphics(Bitmap bt)
        {
            Graphics graph = Graphics.FromImage(bt);
            graph.CompositingQuality = CompositingQuality.HighQuality;
            graph.SmoothingMode = SmoothingMode.HighQuality;
            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
            return graph;
        }

        /// <summary>
        /// 绘制图片文字
        /// </summary>
        /// <param name="g"></param>
        /// <param name="txt"></param>
        /// <param name="fontName"></param>
        /// <param name="fontSize"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="color"></param>
        public void DrawText(Graphics g, string txt, string fontName, int fontSize, FontStyle fontStyle, int width, int height, Color color)
        {
            Font fnt = new Font(fontName, fontSize, fontStyle, GraphicsUnit.Pixel);
            // Measured with TextRenderer and no padding; the empty proposed size puts no limit on
            // the measured width.
            var size = GetStrSize(g, txt, fnt);
            
            SolidBrush brush = new SolidBrush(color);
            // This hint stays set on the caller's Graphics after the call returns.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // Centres the text. For width 100, height 60 and a 40×20 measure, drawing starts at
            // (30, 20). Text larger than the area gets negative offsets and spills out evenly on
            // both sides.
            g.DrawString(txt, fnt, brush, (width - size.Width) / 2, (height - size.Height) / 2, StringFormat.GenericDefault);
            brush.Dispose();
            fnt.Dispose();
        }

        /// <summary>
        /// 测量控件内的文字大小
        /// </summary>
        /// <param name="drawZoonGraphic">控件画屏接口</param>
        /// <param name="drawStr">内容</param>
        /// <param name="drawFont">字体</param>
        /// <returns></returns>
        private SizeF GetStrSize(Graphics drawZoonGraphic, string drawStr, Font drawFont)
        {
            TextFormatFlags textFormat = TextFormatFlags.NoPadding;
            return TextRenderer.MeasureText(drawZoonGraphic, drawStr, drawFont, Size.Empty, textFormat);
        }
    }
}
