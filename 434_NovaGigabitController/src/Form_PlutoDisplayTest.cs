/*
 * Hosts one LEDDispTest control, docked to fill a fixed-size dialog. The form loads the control's
 * config when it opens, saves it and destroys the control when it closes, and passes a network
 * proxy to the control.
 */
using SyveTra.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    public class Form_PlutoDisplayTest : Form
    {
        private IContainer components;
        private LEDDispTest ledDispTest;

        /// <summary>
        /// The getter reads the control's value directly. The setter ignores null, so an assigned
        /// proxy can't be cleared through this property.
        /// </summary>
        public LCTServerNetProxy NetProxy
        {
            get
            {
                return this.ledDispTest.LCTNetServer;
            }
            set
            {
                if (value != null)
                {
                    this.ledDispTest.LCTNetServer = value;
                }
            }
        }

        public Form_PlutoDisplayTest()
        {
            InitializeComponent();
        }

        private void Form_PlutoDisplayTest_Load(object sender, EventArgs e)
        {
            ledDispTest.LoadConfigInfo();
        }

        /// <summary>
        /// Settings are saved before Destroy is called on the control. Both handlers are wired up
        /// in InitializeComponent.
        /// </summary>
        private void Form_PlutoDisplayTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            ledDispTest.SaveConfigInfo();
            ledDispTest.Destroy();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_PlutoDisplayTest));
            this.ledDispTest = new LEDDispTest();
            this.SuspendLayout();
            // 
            // ledDispTest
            // 
            this.ledDispTest.BackColor = Color.AliceBlue;
            this.ledDispTest.BackgroundImageLayout = ImageLayout.Stretch;
            this.ledDispTest.BorderStyle = BorderStyle.FixedSingle;
            this.ledDispTest.Dock = DockStyle.Fill;
            this.ledDispTest.ICtrler = null;
            this.ledDispTest.LCTNetServer = null;
            this.ledDispTest.Location = new Point(0, 0);
            this.ledDispTest.Name = "ledDispTest";
            this.ledDispTest.Size = new Size(574, 190);
            this.ledDispTest.TabIndex = 0;
            // 
            // Form_PlutoDisplayTest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(574, 190);
            this.Controls.Add(this.ledDispTest);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_PlutoDisplayTest";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "显示屏测试工具";
            this.FormClosing += new FormClosingEventHandler(this.Form_PlutoDisplayTest_FormClosing);
            this.Load += new EventHandler(this.Form_PlutoDisplayTest_Load);
            this.ResumeLayout(false);
        }
    }
}
