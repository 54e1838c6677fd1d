using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 色块显示窗体 (written for the build: the tree does not hold this form; only the members its
    /// callers use). A window laid over the part of the desktop that the sending card shows on the
    /// LED screen: it paints its zones (ColorZoneInfo, locations relative to the window) in their
    /// colour at their brightness over the window's background, with an optional edge line, so the
    /// screen shows them.
    /// </summary>
    public class Frm_ColorZoneDisplay : Form
    {
        private readonly List<ColorZoneInfo> _zones = new List<ColorZoneInfo>();

        public Frm_ColorZoneDisplay()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.BackColor = Color.Black;
            this.Text = "Frm_ColorZoneDisplay";
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// 是否显示窗体边框
        /// </summary>
        public bool IsShowFrmEdge
        {
            get { return this.FormBorderStyle != FormBorderStyle.None; }
            set { this.FormBorderStyle = value ? FormBorderStyle.FixedSingle : FormBorderStyle.None; }
        }

        /// <summary>
        /// 是否总在最前
        /// </summary>
        public bool IsTopMast
        {
            get { return this.TopMost; }
            set { this.TopMost = value; }
        }

        /// <summary>
        /// 色块数
        /// </summary>
        public int ColorZoneCount
        {
            get { return _zones.Count; }
        }

        /// <summary>
        /// 清除所有色块
        /// </summary>
        public void ClearAllZone()
        {
            _zones.Clear();
            this.Invalidate();
        }

        /// <summary>
        /// 添加色块（保存一份副本）
        /// </summary>
        public void AddZone(ColorZoneInfo zone)
        {
            if (zone == null)
            {
                return;
            }
            _zones.Add((ColorZoneInfo)zone.Clone());
            this.Invalidate();
        }

        /// <summary>
        /// 色块的显示颜色：亮度百分比按比例降低各分量。
        /// </summary>
        public static Color GetDisplayColor(ColorZoneInfo zone)
        {
            if (!zone.IsUseBrightPercent)
            {
                return zone.BackColor;
            }
            int percent = Math.Max(0, Math.Min(100, zone.BrightPercent));
            return Color.FromArgb(zone.BackColor.R * percent / 100, zone.BackColor.G * percent / 100, zone.BackColor.B * percent / 100);
        }

        /// <summary>
        /// 用新的色块信息替换第index个色块（保存一份副本）
        /// </summary>
        public void SetZoneInfo(int index, ColorZoneInfo zone)
        {
            if (zone == null || index < 0 || index >= _zones.Count)
            {
                return;
            }
            _zones[index] = (ColorZoneInfo)zone.Clone();
            this.Invalidate();
        }

        /// <summary>
        /// 移动第index个色块
        /// </summary>
        public void SetZoneLocation(int index, Point location)
        {
            if (index < 0 || index >= _zones.Count)
            {
                return;
            }
            _zones[index].Location = location;
            this.Invalidate();
        }

        /// <summary>
        /// 重画色块
        /// </summary>
        public void InvalidateDrawArea()
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (ColorZoneInfo zone in _zones)
            {
                Rectangle rect = new Rectangle(zone.Location, zone.Size);
                using (SolidBrush brush = new SolidBrush(GetDisplayColor(zone)))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                if (zone.IsShowZoneEdgeLine && zone.EdgeLineWidth > 0)
                {
                    using (Pen pen = new Pen(zone.EdgeLineColor, zone.EdgeLineWidth))
                    {
                        pen.DashStyle = zone.EdgeLineStyle;
                        e.Graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                    }
                }
            }
        }

        /// <summary>
        /// 取第 index 个色块；index 越界时返回 false
        /// </summary>
        public bool GetZoneInfo(int index, out ColorZoneInfo zone)
        {
            zone = null;
            if (index < 0 || index >= _zones.Count)
            {
                return false;
            }
            zone = _zones[index];
            return true;
        }

        /// <summary>
        /// 鼠标在窗体上时是否隐藏光标
        /// </summary>
        public bool IsHideCursor { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (IsHideCursor && !_cursorHidden)
            {
                Cursor.Hide();
                _cursorHidden = true;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_cursorHidden)
            {
                Cursor.Show();
                _cursorHidden = false;
            }
        }

        private bool _cursorHidden;
    }
}
