/*
 * Shows a borderless wait window with a spinning indicator, a message label and a cancel button,
 * centred over an owner form or, when there is none, over the screen's working area. Callers show
 * it modelessly with ShowProcessText or modally with ShowProcessTextDialog. They change the
 * message with ProcessText or RefreshText, and can set LocationOff beforehand to shift the window
 * off centre. Cancel never closes the window itself; it only raises ExitEvent.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form_Processing : Form
    {
        private IContainer components;
        /// <summary>
        /// Subtracted from the centred position; the default (0,0) centres exactly, and a positive
        /// X moves the window left.
        /// </summary>
        private Point _locationOff = new Point(0, 0);
        private Label label_WaitNote;
        private System.Windows.Forms.Timer timer_Wait;
        private ProgressControls.ProgressIndicator progressIndicator_Wait;
        private Panel panel_container;
        private Nova.Control.CrystalButton vistabutton_cancel;

        public event EventHandler ExitEvent;

        /// <summary>
        /// Font every wait window takes on load (the batch window's CommonData font; that window
        /// lives in a part above this one and sets it here).
        /// </summary>
        public static Font CurrentFont { get; set; }

        public Form_Processing()
        {
            this.InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.None;

            // Replaces the GradientActiveCaption background that InitializeComponent gives the
            // label.
            this.label_WaitNote.BackColor = Color.Transparent;
            
           
        }

        private void FormProcessing_Load(object sender, EventArgs e)
        {
            this.progressIndicator_Wait.AnimationSpeed = 50;
            this.progressIndicator_Wait.Start();
            // Falls back to the form's own font when no shared font has been set.
            this.UpdateFont(CurrentFont ?? this.Font);
        }

        public bool UpdateFont(Font windowFont)
        {
            Nova.Drawing.FontAdjuster.UpdateCtrlFont(this, windowFont);

            return true;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            if (this.ExitEvent != null)
            {
                this.ExitEvent(this, e);
            }
        }

        public void ShowProcessText(Form Parent, string sMsg)
        {
            this.label_WaitNote.Text = sMsg;
            this.Owner = Parent;
            this.AdjustLocation(Parent);
            this.Show();
        }

        public void ShowProcessTextDialog(Form Parent, string sMsg)
        {
            this.label_WaitNote.Text = sMsg;
            this.Owner = Parent;
            this.AdjustLocation(Parent);
            // ShowDialog throws on a form that is already visible, so a window first shown with
            // ShowProcessText is hidden before it is shown modally.
            if (Visible)
            {
                Visible = false;
            }
            ShowDialog();
        }
        public string ProcessText
        {
            set
            {
                this.label_WaitNote.Text = value;
            }
        }

        public bool IsShowCancelButton
        {
            set
            {
                this.vistabutton_cancel.Visible = value;
            }
        }

        /// <summary>
        /// Re-centres using the current sizes, then Refresh repaints at once, so the new text shows
        /// even if the caller keeps the UI thread busy.
        /// </summary>
        public void RefreshText(Form Parent,string sMsg)
        {
            this.ProcessText = sMsg;
            this.AdjustLocation(Parent);
            this.Refresh();
        }

        /// <summary>
        /// Centres the form over Parent, or over the screen's working area when Parent is null,
        /// then subtracts the offset and clamps at 0 (at the working area's top-left when Parent is
        /// null). For example, with Left 100, Width 800 and
        /// this width 371 (0x173): x = 100 + 429/2 = 314.
        /// </summary>
        private void AdjustLocation(Form Parent)
        {
            if (Parent != null)
            {
                this.StartPosition = FormStartPosition.Manual;
                // Integer division truncates toward zero: with Parent Left 0 and Width 200, x =
                // (200 - 371) / 2 = -85, and the clamp below turns it into 0.
                int x = Parent.Left + (Parent.Width - this.Width) / 2 - this._locationOff.X;
                int y = Parent.Top + (Parent.Height - this.Height) / 2 - this._locationOff.Y;
                this.Location = new Point(x < 0 ? 0 : x, y < 0 ? 0 : y);
            }
            else
            {
                Rectangle rectangle = Screen.GetWorkingArea(this);
                this.TopMost = true;
                int x = rectangle.Left + (rectangle.Width - this.Width) / 2 - this._locationOff.X;
                int y = rectangle.Top + (rectangle.Height - this.Height) / 2 - this._locationOff.Y;
                this.Location = new Point(x < rectangle.Left ? rectangle.Left : x, y < rectangle.Top ? rectangle.Top : y);
            }
           
        }

        /// <summary>
        /// Write-only and read only in AdjustLocation, so a new value takes effect on the next show
        /// or RefreshText call.
        /// </summary>
        public Point LocationOff
        {
            set
            {
                this._locationOff = value;
            }
        }

        private void Form_Processing_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.vistabutton_cancel.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 0x173 by 0x60 window kept out of the taskbar, filled by a bordered panel with
        /// the spinner at the left, the label beside it and the cancel button at the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label_WaitNote = new Label();
            this.timer_Wait = new System.Windows.Forms.Timer(this.components);
            this.progressIndicator_Wait = new ProgressControls.ProgressIndicator();
            this.panel_container = new Panel();
            this.vistabutton_cancel = new Nova.Control.CrystalButton();
            this.panel_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_WaitNote
            // 
            this.label_WaitNote.BackColor = SystemColors.GradientActiveCaption;
            this.label_WaitNote.Location = new Point(0x3c, 8);
            this.label_WaitNote.Name = "label_WaitNote";
            this.label_WaitNote.Size = new Size(0x128, 0x2e);
            this.label_WaitNote.TabIndex = 0x2f;
            this.label_WaitNote.Text = "正在设置显示屏gamma=1 ...          ";
            this.label_WaitNote.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer_Wait
            // 
            this.timer_Wait.Enabled = true;
            this.timer_Wait.Interval = 200;
            // 
            // progressIndicator_Wait
            // 
            this.progressIndicator_Wait.BackColor = Color.AliceBlue;
            this.progressIndicator_Wait.CircleColor = Color.Green;
            this.progressIndicator_Wait.Location = new Point(7, 8);
            this.progressIndicator_Wait.Name = "progressIndicator_Wait";
            this.progressIndicator_Wait.Size = new Size(0x2f, 0x2f);
            this.progressIndicator_Wait.TabIndex = 0x30;
            this.progressIndicator_Wait.Text = "progressIndicator1";
            // 
            // panel_container
            // 
            this.panel_container.BorderStyle = BorderStyle.FixedSingle;
            this.panel_container.Controls.Add(this.vistabutton_cancel);
            this.panel_container.Controls.Add(this.progressIndicator_Wait);
            this.panel_container.Controls.Add(this.label_WaitNote);
            this.panel_container.Dock = DockStyle.Fill;
            this.panel_container.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.panel_container.Location = new Point(0, 0);
            this.panel_container.Name = "panel_container";
            this.panel_container.Size = new Size(0x173, 0x60);
            this.panel_container.TabIndex = 0x69;

            // 
            // vistabutton_cancel
            // 
            this.vistabutton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistabutton_cancel.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.vistabutton_cancel.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.vistabutton_cancel.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.vistabutton_cancel.ButtonCornorRadius = 3;
            this.vistabutton_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.vistabutton_cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.vistabutton_cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.vistabutton_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.vistabutton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vistabutton_cancel.IsButtonFoucs = false;
            this.vistabutton_cancel.Location = new System.Drawing.Point(286, 61);
            this.vistabutton_cancel.Name = "vistabutton_cancel";
            this.vistabutton_cancel.Size = new System.Drawing.Size(70, 30);
            this.vistabutton_cancel.TabIndex = 147;
            this.vistabutton_cancel.Text = "取消";
            this.vistabutton_cancel.Transparency = 50;
            this.vistabutton_cancel.UseVisualStyleBackColor = false;
            this.vistabutton_cancel.Click += new System.EventHandler(this.btn_cancel_Click);

            // 
            // FormProcessing
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.LightSteelBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(0x173, 0x60);
            this.Controls.Add(this.panel_container);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ImeMode = ImeMode.KatakanaHalf;
            this.Name = "Form_Processing";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Form_IsProcessing";
            this.FormClosing += new FormClosingEventHandler(this.Form_Processing_FormClosing);
            this.Load += new EventHandler(this.FormProcessing_Load);
            this.panel_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
