/*
 * An empty user control set to a fixed 474x68 size with font-based scaling; it holds no child
 * controls or logic of its own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PingBossMain.OnLineCheck
{
    public class UCtrlCheckItem : UserControl
    {
        private IContainer components = null;

        public UCtrlCheckItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container, if one was created, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCtrlCheckItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCtrlCheckItem";
            this.Size = new System.Drawing.Size(474, 68);
            this.ResumeLayout(false);
        }
    }
}
