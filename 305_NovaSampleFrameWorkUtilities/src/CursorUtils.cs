/*
 * Turns a GDI+ bitmap into a WPF cursor and sets it on an element. SetCursor repositions the image
 * on a larger transparent canvas. BitmapCursor wraps the icon handle made from that canvas in a
 * SafeHandle, so DestroyIcon runs when the handle is released.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.TextFormatting;
using System.Drawing;
using Point = System.Drawing.Point;
using Brush = System.Drawing.Brush;

namespace Nova.SampleFrameWork.Utilities
{
    class BitmapCursor : SafeHandle
    {
        [DllImport("user32", EntryPoint = "DestroyIcon")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// IntPtr -1 marks the handle as empty, both before GetHicon runs and after release.
        /// </summary>
        public override bool IsInvalid => this.handle == new IntPtr(-1);

        public static Cursor CreateBmpCursor( Bitmap cursorBitmap )
        {           
            BitmapCursor cursor = new BitmapCursor(cursorBitmap);
            return CursorInteropHelper.Create(cursor);
        }

        protected BitmapCursor(Bitmap cursorBitmap) : base(new IntPtr(-1), true)
        {
            this.handle = cursorBitmap.GetHicon();
        }

        protected override bool ReleaseHandle()
        {
            bool retVal = DestroyIcon(this.handle);
            this.handle = new IntPtr(-1);
            return retVal;
        }
    }

    public class CursorUtils
    {
        public static int DefaultCursorImageWidth = 47;
        public static int DefaultCursorImageHeight = 47;
        public static Color CursorBackgroundColor = Color.FromArgb( 3, 75, 180 );
        public static Color CursorFontColor = Color.White;
        public static int CursorFontSize = 10;
    
        public static void SetCursor(FrameworkElement element, Bitmap cursor, System.Drawing.Point hotPoint)
        {
            int x = hotPoint.X;
            int y = hotPoint.Y;

            // The canvas is sized so the image's hot point lands at (Width, Height). For example,
            // a 32 by 32 image with hot point (8, 8) gets a 56 by 56 canvas and is drawn at (24,
            // 24).
            Bitmap cursorBitmap = new Bitmap(cursor.Width * 2 - x, cursor.Height * 2 - y);

            Graphics graphics = Graphics.FromImage(cursorBitmap);
            graphics.Clear(Color.FromArgb(0, 0, 0, 0));
            //设置鼠标图片的位置，根据PivotPoint
            graphics.DrawImage(cursor, cursor.Width - x, cursor.Height - y, cursor.Width, cursor.Height);

            // GetHicon makes a separate icon handle, so disposing cursorBitmap afterwards leaves
            // the cursor intact.
            element.Cursor = BitmapCursor.CreateBmpCursor(cursorBitmap);
            graphics.Dispose();
            cursorBitmap.Dispose();
        }
    }
}
