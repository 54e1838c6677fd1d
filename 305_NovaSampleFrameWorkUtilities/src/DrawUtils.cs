using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 绘图工具类
    /// </summary>
    public static class DrawUtils
    {
        #region BitMap
        /// <summary>
        /// 生成二维位图
        /// </summary>
        /// <param name="width">方的宽度</param>
        /// <param name="height">方的高度</param>
        /// <returns>位图</returns>
        private static Bitmap CreateBmp(int width, int height)
        {
            // Only the ellipse is painted later, so the corners keep the bitmap's initial pixels.
            Bitmap img = new Bitmap(width, height);
            return img;
        }
        /// <summary>
        /// 通过位图生成画布
        /// </summary>
        /// <param name="bt">位图</param>
        /// <returns>返回一个画布</returns>
        private static Graphics CreateGraphics(Bitmap bt)
        {
            Graphics g = Graphics.FromImage(bt);                //从这个位图的对象里把画布创建出来
            g.CompositingQuality = CompositingQuality.HighQuality;    //作图时设置画布质量
            // SmoothingMode is what anti-aliases the edge of the filled ellipse.
            g.SmoothingMode = SmoothingMode.HighQuality;              //作图时设置光滑质量（此质量高与画布质量）
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;//作图时设置转换模式为高质量双坐标
            return g;
        }
        #endregion
        #region DrawText
        /// <summary>
        /// 文字水印
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="txt">文字内容</param>
        /// <param name="fontName">字体类型</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="fontStyle">字体样式</param>
        /// <param name="color">字体颜色</param>
        private static void DrawText(Graphics g, string txt, string fontName, int fontSize, FontStyle fontStyle, int width, int height, Color color)
        {
            // The size is in pixels, so fontSize 20 draws a 20 px em on any screen DPI.
            Font fot = new Font(fontName, fontSize, fontStyle, GraphicsUnit.Pixel);
            var size = MeasureString(txt);
            Brush brush = new SolidBrush(color);                                    //设置字体颜色
            g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;                  //设置文字输出为消除锯齿
            // Centering works out as (canvas minus text size) / 2. For example, width 100 and text
            // width 40 give x = 30.
            g.DrawString(txt, fot, brush, (width - (float)size.Width) / 2, (height - (float)size.Height) / 2, StringFormat.GenericDefault);   //将文本在画布里画出来
        }
        /// <summary>
        /// 生成一个实时测量文字长度的文字块
        /// </summary>
        /// <param name="s">文字</param>
        /// <returns>返回大小</returns>
        private static System.Windows.Size MeasureString(string s)
        {
            // Null or empty text measures as 0×0, so the draw origin falls at the canvas centre.
            if (string.IsNullOrEmpty(s)) { return new System.Windows.Size(0, 0); }
            var formattedText = new TextBlock()
            {
                Text = s
            };
            // An infinite available size keeps the TextBlock from wrapping, so it reports its
            // single-line size.
            formattedText.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            return new System.Windows.Size(formattedText.DesiredSize.Width, formattedText.DesiredSize.Height);
        }
        #endregion

        /// <summary>
        /// 生成矢量图片，一般用于生成文字
        /// </summary>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="word">文字</param>
        /// <param name="backgroundColor">背景色</param>
        /// <param name="fontColor">字体颜色</param>
        /// <param name="fontSize">字体大小</param>
        /// <returns></returns>
        public static Bitmap CreateWordImage(int width, int height, string word, Color backgroundColor, Color fontColor, int fontSize = 20)
        {
            Bitmap bitmap = CreateBmp(width, height);
            Graphics g = CreateGraphics(bitmap);
            Brush bushe = new SolidBrush(backgroundColor);
            // The ellipse fills the whole bitmap, so equal width and height give a round badge.
            g.FillEllipse(bushe, 0, 0, width, height);

            DrawText(g, word, "System", fontSize, FontStyle.Bold, width, height, fontColor);
            return bitmap;
        }
    }
}
