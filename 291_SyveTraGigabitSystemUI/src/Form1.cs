/*
 * Opens a test colour-zone window when the form loads. The window is a Frm_ColorZoneDisplay on
 * black with IsShowFrmEdge and IsTopMast off. It is cleared, given two solid red 32 by 32 zones at
 * full brightness, then shown, moved to the screen origin and sized 128 by 128. The form itself is
 * an empty 284 by 262 window whose designer code only hooks Load.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Nova.Resource.Language;
    using Nova.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Resources;

    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components = null;
        public Form1()
        {
            this.InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Dictionary<int, double[]> dicTest = new Dictionary<int, double[]>();
            dicTest[1] = new double[10];
            dicTest[1][5] = 10;


            // The two zones at (0,0) and (32,32) touch only at a corner; in the 128 by 128 window
            // set below, they cover two of the sixteen 32-pixel cells, both in its top-left
            // quarter.
            Frm_ColorZoneDisplay frm_ColorZoneDisplay = new Frm_ColorZoneDisplay();
            frm_ColorZoneDisplay.IsShowFrmEdge = false;
            frm_ColorZoneDisplay.IsTopMast = false;
            frm_ColorZoneDisplay.BackColor = Color.Black;
            frm_ColorZoneDisplay.ClearAllZone();
            ColorZoneInfo colorZoneInfo = new ColorZoneInfo();
            colorZoneInfo.BackColor = Color.Red;
            colorZoneInfo.DisplayMode = ZoneDisplayType.Color;
            colorZoneInfo.Location = new Point(0, 0);
            colorZoneInfo.Size = new Size(32, 32);
            colorZoneInfo.BrightPercent = 100;
            frm_ColorZoneDisplay.AddZone(colorZoneInfo);
            colorZoneInfo = new ColorZoneInfo();
            colorZoneInfo.BackColor = Color.Red;
            colorZoneInfo.DisplayMode = ZoneDisplayType.Color;
            colorZoneInfo.Location = new Point(32,32);
            colorZoneInfo.Size = new Size(32, 32);
            colorZoneInfo.BrightPercent = 100;
            frm_ColorZoneDisplay.AddZone(colorZoneInfo);
       

            if (!frm_ColorZoneDisplay.Visible)
            {
                frm_ColorZoneDisplay.Show();
            }

            // Set after Show, so the window, already visible, is moved to the screen origin and
            // resized.
            frm_ColorZoneDisplay.Location = new Point(0, 0);
            frm_ColorZoneDisplay.Size = new Size(32 * 4, 32 * 4);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
