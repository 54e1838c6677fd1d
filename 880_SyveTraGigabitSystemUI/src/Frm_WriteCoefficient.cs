/*
 * Borderless, topmost form kept out of the taskbar that paints nothing of its own. WndProc
 * swallows background-erase messages and answers paint requests with an empty BeginPaint/EndPaint
 * pair, and the mouse cursor over it is swapped for one loaded from the hide.cur resource. Dispose
 * releases the designer container before the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.Correction;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public class Frm_WriteCoefficient : Form
    {
        internal static int WM_PAINT = 0x0F;
        /// <summary>
        /// Native paint block passed to BeginPaint and EndPaint; its fields are only filled by
        /// Windows and handed back, never read here.
        /// </summary>
        internal struct PAINTSTRUCT
        {
            internal int hdc;
            internal int fErase;
            internal RECT rcPaint;
            internal int fRestore;
            internal int fIncUpdate;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
            internal byte[] rgbReserved;
        }

        internal struct RECT
        {
            internal int Left;
            internal int Top;
            internal int Right;
            internal int Bottom;
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        internal static extern int BeginPaint(int hwnd, ref PAINTSTRUCT lpPaint);

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        internal static extern int EndPaint(int hwnd, ref PAINTSTRUCT lpPaint);

        private Cursor _transparentCursor = null; 
        private const int WM_ERASEBKGND = 0x0014;
        public Frm_WriteCoefficient()
        {
            InitializeComponent();
            // With UserPaint and AllPaintingInWmPaint all drawing comes from WM_PAINT, which
            // WndProc intercepts before the base form can paint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            // The cursor comes from hide.cur embedded alongside this type and is kept in
            // _transparentCursor for the form's lifetime.
            _transparentCursor = new Cursor(GetType(), "hide.cur");
            Cursor = this._transparentCursor;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Returning before base.WndProc leaves Result at zero, so the background is reported
            // as not erased and nothing is filled.
            if (m.Msg == WM_ERASEBKGND)
            {
                SystemLogCtrl.Info("WM_ERASEBKGND");
                return;
            }
            else if (m.Msg == WM_PAINT)
            {
                // BeginPaint followed at once by EndPaint validates the update region without
                // drawing; without the pair the region would stay invalid and Windows would keep
                // sending WM_PAINT.
                PAINTSTRUCT ps = new PAINTSTRUCT();
                BeginPaint(m.HWnd.ToInt32(), ref ps);
                EndPaint(m.HWnd.ToInt32(), ref ps);
                return;
            }

            // Every other message goes through normal form handling.
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Frm_WriteCoefficient
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm_WriteCoefficient";
            this.ShowInTaskbar = false;
            this.Text = "Frm_WriteCoefficient";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }

}
