/*
 * Draws small preview images of virtual-key layouts with System.Drawing and hands them to WPF as
 * BitmapSource objects. RefreshVirtualModeBmp paints coloured circles onto a transparent 100 by
 * 100 bitmap: GetPenFromRGB turns each colour code into a brush, and DrawEllipse paints it. The
 * result is then converted through ChangeBitmapToBitmapSource. Each brush is created per circle
 * and disposed by DrawEllipse, and the GDI+ bitmap is disposed once the WPF copy exists.
 */
using System.Drawing;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Color = System.Drawing.Color;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 图像工具类
    /// </summary>
    public class BitmapUtils
    {
        /// <summary>
        /// Frees the GDI bitmap handle produced by Bitmap.GetHbitmap, which the garbage collector
        /// does not release.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(System.IntPtr hObject);

        /// <summary>
        /// 将Bitmap转化为位图源
        /// </summary>
        /// <param name="bmp">Bitmap数据</param>
        /// <returns>位图源</returns>
        public static BitmapSource ChangeBitmapToBitmapSource(Bitmap bmp)
        {
            try
            {
                // The handle is deleted in the finally block whether or not conversion succeeds.
                // Any failure, including one from GetHbitmap, makes the method return null.
                System.IntPtr hBitmap = bmp.GetHbitmap();
                try
                {
                    return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, System.IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                }
                finally
                {
                    DeleteObject(hBitmap);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 刷新虚拟按键显示图片
        /// </summary>
        /// <param name="VirtualMode">模式</param>
        /// <param name="VirtualModeRGB">虚拟按键颜色</param>
        /// <returns>位图源</returns>
        public static BitmapSource RefreshVirtualModeBmp(int VirtualMode, int indexVirtualColor, string[] VirtualModeRGB)
        {
            // Modes 1 to 4 draw three filled circles in a triangle and then rotate the whole image
            // according to the mode. VirtualModeRGB needs at least three entries here and four in
            // mode 5.
            if (VirtualMode > 0 && VirtualMode <= 4)
            {
                int virtualKeyRadius = 30;
                int virtualBgRadius = 100;
                int virtualInterval = 10;
                Bitmap virtualKeyModeBitmap = new Bitmap(virtualBgRadius, virtualBgRadius);
                using (System.Drawing.Graphics graphics = Graphics.FromImage(virtualKeyModeBitmap))
                {
                    // Vertical gap between the top circle and the bottom pair. It is the height of
                    // an equilateral triangle with side 100 - 30 - 20 = 50, so sqrt(50² - 25²) ≈
                    // 43.3. The top circle then sits at x 35, y ≈ 13.4, and the bottom two at x 10
                    // and 60, y ≈ 56.7, which are 50 apart.
                    float space = (float)System.Math.Sqrt(
                        System.Math.Pow(virtualBgRadius - virtualKeyRadius - virtualInterval * 2, 2) -
                        System.Math.Pow((virtualBgRadius - virtualKeyRadius - virtualInterval * 2) / 2f, 2)); // 按键之间的距离

                    graphics.Clear(Color.Transparent);
                    DrawEllipse(graphics, GetPenFromRGB(VirtualModeRGB[0]), new System.Drawing.RectangleF((virtualBgRadius - virtualKeyRadius) / 2, (virtualBgRadius - space - virtualKeyRadius) / 2f, virtualKeyRadius, virtualKeyRadius), false);
                    DrawEllipse(graphics, GetPenFromRGB(VirtualModeRGB[1]), new System.Drawing.RectangleF(virtualInterval, space + (virtualBgRadius - space - virtualKeyRadius) / 2f, virtualKeyRadius, virtualKeyRadius), false);
                    DrawEllipse(graphics, GetPenFromRGB(VirtualModeRGB[2]), new System.Drawing.RectangleF(virtualBgRadius - virtualInterval - virtualKeyRadius, space + (virtualBgRadius - space - virtualKeyRadius) / 2f, virtualKeyRadius, virtualKeyRadius), false);

                    // Mode 1 keeps the drawn orientation, with one circle on top. Mode 2 turns the
                    // image 180 degrees, mode 3 turns it 270 degrees and mode 4 turns it 90
                    // degrees.
                    switch (VirtualMode)
                    {
                        case 2:
                            virtualKeyModeBitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                            break;
                        case 3:
                            virtualKeyModeBitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                            break;
                        case 4:
                            virtualKeyModeBitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                            break;
                    }
                }
                BitmapSource bitmapSource = ChangeBitmapToBitmapSource(virtualKeyModeBitmap);
                virtualKeyModeBitmap.Dispose();
                return bitmapSource;
            }
            else if (VirtualMode == 5)
            {
                int virtualKeyRadius = 30;
                int virtualBgRadius = 100;
                int virtualInterval = 10;
                Bitmap virtualKeyModeBitmap = new Bitmap(virtualBgRadius, virtualBgRadius);
                using (System.Drawing.Graphics graphics = Graphics.FromImage(virtualKeyModeBitmap))
                {
                    graphics.Clear(Color.Transparent);
                    // Mode 5 places four circles in the corners: entries 0 and 1 across the top,
                    // and entries 3 then 2 along the bottom from left to right. The circle
                    // matching indexVirtualColor is drawn as a dashed outline instead of being
                    // filled.
                    DrawEllipse(graphics, GetPenFromRGB(VirtualModeRGB[0]), new System.Drawing.RectangleF(virtualInterval, virtualInterval, virtualKeyRadius, virtualKeyRadius), indexVirtualColor == 0);
                    DrawEllipse(graphics, GetPenFromRGB(VirtualModeRGB[1]), new System.Drawing.RectangleF(virtualBgRadius - virtualInterval - virtualKeyRadius, virtualInterval, virtualKeyRadius, virtualKeyRadius), indexVirtualColor == 1);
                    DrawEllipse(graphics, GetPenFromRGB(VirtualModeRGB[3]), new System.Drawing.RectangleF(virtualInterval, virtualBgRadius - virtualInterval - virtualKeyRadius, virtualKeyRadius, virtualKeyRadius), indexVirtualColor == 3);
                    DrawEllipse(graphics, GetPenFromRGB(VirtualModeRGB[2]), new System.Drawing.RectangleF(virtualBgRadius - virtualInterval - virtualKeyRadius, virtualBgRadius - virtualInterval - virtualKeyRadius, virtualKeyRadius, virtualKeyRadius), indexVirtualColor == 2);
                }
                BitmapSource bitmapSource = ChangeBitmapToBitmapSource(virtualKeyModeBitmap);
                virtualKeyModeBitmap.Dispose();
                return bitmapSource;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Draws an outline with a dashed 2-pixel pen (3 on, 1 off) when isHollow is true, and
        /// fills the circle otherwise. It disposes the brush afterwards, so each call needs a brush
        /// that is not used elsewhere.
        /// </summary>
        private static void DrawEllipse(Graphics graphics, System.Drawing.Brush brush, System.Drawing.RectangleF rect, bool isHollow)
        {
            if (isHollow)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(brush)
                {
                    DashPattern = new float[] { 3, 1 },
                    Width = 2,
                    DashStyle = System.Drawing.Drawing2D.DashStyle.Dash
                })
                {
                    graphics.DrawEllipse(pen, rect);
                }
            }
            else
            {
                graphics.FillEllipse(brush, rect);
            }
            if (brush != null)
            {
                brush.Dispose();
            }
        }

        /// <summary>
        /// Maps a colour code, with or without a trailing apostrophe, to a new solid red, green or
        /// blue brush; any other string gives null.
        /// </summary>
        private static System.Drawing.Brush GetPenFromRGB(string str)
        {
            if (str == "r" || str == "r'")
            {
                return new SolidBrush(Color.FromArgb(255, 0, 0));
            }
            else if (str == "g" || str == "g'")
            {
                return new SolidBrush(Color.FromArgb(0, 255, 0));
            }
            else if (str == "b" || str == "b'")
            {
                return new SolidBrush(Color.FromArgb(0, 0, 255));
            }
            else
            {
                return null;
            }
        }
    }
}
