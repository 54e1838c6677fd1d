/*
 * Holds the drawing settings of one colored zone, such as colors, edge line, position, size,
 * brightness and block layout, and copies them between instances. Clone creates a new instance and
 * fills it through CopyTo, which assigns every field and gives the copy its own cloned bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Nova.Windows.Forms
{
    public class ColorZoneInfo
    {
        public Color BackColor;

        public Color EdgeLineColor;

        public float EdgeLineWidth;

        public Point Location = new Point(0, 0);

        public Size Size = new Size(0, 0);

        public int BrightPercent = 0;

        public bool IsShowZoneEdgeLine;

        public Nova.Windows.Forms.ZoneDisplayType DisplayMode = Nova.Windows.Forms.ZoneDisplayType.All;

        public DashStyle EdgeLineStyle = DashStyle.Solid;

        public Point intervalPixels;

        public Size BlockSize;

        public Bitmap DrawBitMap = null;

        public Point StartPoint = new Point(0, 0);

        /// <summary>
        /// 是否启用亮度值
        /// </summary>
        public bool IsUseBrightPercent = true;

        /// <summary>
        /// Returns a new instance as object, so callers must cast it back to ColorZoneInfo.
        /// </summary>
        public object Clone()
        {
            ColorZoneInfo czInfo = new ColorZoneInfo();

            this.CopyTo(czInfo);

            return czInfo;
        }
        
        public bool CopyTo(object obj)
        {
            // A null argument casts to null and makes the method return false, while an object of
            // another type throws InvalidCastException.
            ColorZoneInfo czInfo = (ColorZoneInfo)obj;

            if (czInfo == null)
            {
                return false;
            }

            czInfo.BackColor = this.BackColor;
            czInfo.EdgeLineColor = this.EdgeLineColor;
            czInfo.EdgeLineWidth = this.EdgeLineWidth;
            czInfo.Location  = this.Location;
            czInfo.Size = this.Size;
            czInfo.BrightPercent  = this.BrightPercent ;
            czInfo.IsShowZoneEdgeLine = this.IsShowZoneEdgeLine;
            czInfo.DisplayMode = this.DisplayMode ;
            czInfo.EdgeLineStyle = this.EdgeLineStyle;
            czInfo.intervalPixels  = this.intervalPixels;
            czInfo.BlockSize = this.BlockSize;
            czInfo.StartPoint = this.StartPoint;

            czInfo.IsUseBrightPercent = this.IsUseBrightPercent;

            if (this.DrawBitMap == null)
            {
                czInfo.DrawBitMap = null;
            }
            else
            {
                // Bitmap.Clone makes a separate Bitmap object, so disposing the copy's bitmap
                // leaves this instance's bitmap usable.
                czInfo.DrawBitMap = (Bitmap)(this.DrawBitMap.Clone());
            }

            return true;
        }
    }
}
