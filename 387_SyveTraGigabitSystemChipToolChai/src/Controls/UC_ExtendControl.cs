/*
 * A fixed layout of four AliceBlue panels into which the shell injects the extended-property
 * containers. The expert and normal panels share the origin (3,6). The expert panel reaches y=513
 * and so covers the current-gain panel (y=370 to 513), while the operator strip sits below at
 * y=519.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipToolChainML.UIGenerator;
namespace SyveTra.GigabitSystem.ChipToolChainML.Controls
{
    /// <summary>
    /// 扩展界面
    /// </summary>
    public class UC_ExtendControl : UserControl
    {
        // 以下面板域对外开放，由面板自主装载.
        internal System.Windows.Forms.Panel panel_Expert;
        internal System.Windows.Forms.Panel panel_Normal;
        internal System.Windows.Forms.Panel panel_operator;
        internal System.Windows.Forms.Panel panel_CurrentGain;
        private System.ComponentModel.IContainer components = null;

        public UC_ExtendControl()
        {
            InitializeComponent();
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
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.panel_operator = new System.Windows.Forms.Panel();
            this.panel_CurrentGain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoScroll = true;
            this.panel_Expert.BackColor = System.Drawing.Color.AliceBlue;
            this.panel_Expert.Location = new System.Drawing.Point(3, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(628, 507);
            this.panel_Expert.TabIndex = 290;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.BackColor = System.Drawing.Color.AliceBlue;
            this.panel_Normal.Location = new System.Drawing.Point(3, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(628, 367);
            this.panel_Normal.TabIndex = 291;
            // 
            // panel_operator
            // 
            this.panel_operator.BackColor = System.Drawing.Color.AliceBlue;
            this.panel_operator.Location = new System.Drawing.Point(3, 519);
            this.panel_operator.Name = "panel_operator";
            this.panel_operator.Size = new System.Drawing.Size(628, 55);
            this.panel_operator.TabIndex = 292;
            // 
            // panel_CurrentGain
            // 
            this.panel_CurrentGain.BackColor = System.Drawing.Color.AliceBlue;
            this.panel_CurrentGain.Location = new System.Drawing.Point(3, 370);
            this.panel_CurrentGain.Name = "panel_CurrentGain";
            this.panel_CurrentGain.Size = new System.Drawing.Size(628, 143);
            this.panel_CurrentGain.TabIndex = 293;
            // 
            // UC_ExtendControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_CurrentGain);
            this.Controls.Add(this.panel_operator);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.panel_Expert);
            this.Name = "UC_ExtendControl";
            this.Size = new System.Drawing.Size(634, 577);
            this.ResumeLayout(false);

        }       
    }
}
