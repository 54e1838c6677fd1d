/*
 * A WinForms control that lays out four group boxes (data clock, gray clock, performance
 * parameters, decode parameters) inside an anchored, auto-scrolling panel. The boxes are internal
 * so the generator can pass them by reference to the shell's container injection. On load, each
 * caption is replaced with text from MLCore.CapLangPackage, passing the designer's Chinese caption
 * along with the key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipToolChainML.UIGenerator;
using SyveTra.GigabitSystem.ChipToolChainML;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control;
using SyveTra.GigabitSystem.ChipToolChainML.Steps;
using RalsaTia.Common;
using RalsaTia.Shell;

namespace SyveTra.GigabitSystem.ChipToolChainML.Controls
{
    public class UC_CapabilityControl : UserControl
    {
        private Panel container_Panel;
        /// <summary>
        /// Internal rather than private because CommonUIGenerator passes these fields by ref to
        /// InjectContainer, which can assign a different box to the field.
        /// </summary>
        internal GroupBox groupBox_DecodeParams;
        internal GroupBox groupBox_PerformanceParameter;
        internal GroupBox groupBox_GrayClock;
        internal GroupBox groupBox_DataClock;
        private System.ComponentModel.IContainer components = null;
        public UC_CapabilityControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // This must run before the Translate calls: base.OnLoad raises Load, and the
            // generator's Load handler is what assigns MLCore.CapLangPackage for this panel.
            base.OnLoad(e);
            string text;
            MLCore.CapLangPackage.Translate("ControlTable", "groupBox_DataClock", out text, "数据时钟");
            this.groupBox_DataClock.Text = text;
            MLCore.CapLangPackage.Translate("ControlTable", "groupBox_GrayClock", out text, "灰度时钟");
            this.groupBox_GrayClock.Text = text;
            MLCore.CapLangPackage.Translate("ControlTable", "groupBox_PerformanceParameter", out text, "性能参数");
            this.groupBox_PerformanceParameter.Text = text;
            MLCore.CapLangPackage.Translate("ControlTable", "groupBox_DecodeParams", out text, "译码参数");
            this.groupBox_DecodeParams.Text = text;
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
            this.container_Panel = new System.Windows.Forms.Panel();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.groupBox_DecodeParams = new System.Windows.Forms.GroupBox();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.container_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // container_Panel
            // 
            this.container_Panel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.container_Panel.AutoScroll = true;
            this.container_Panel.Controls.Add(this.groupBox_GrayClock);
            this.container_Panel.Controls.Add(this.groupBox_DataClock);
            this.container_Panel.Controls.Add(this.groupBox_DecodeParams);
            this.container_Panel.Controls.Add(this.groupBox_PerformanceParameter);
            this.container_Panel.Location = new System.Drawing.Point(6, 6);
            this.container_Panel.Name = "container_Panel";
            this.container_Panel.Size = new System.Drawing.Size(689, 413);
            this.container_Panel.TabIndex = 3;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Location = new System.Drawing.Point(334, 9);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(349, 99);
            this.groupBox_GrayClock.TabIndex = 8;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Location = new System.Drawing.Point(13, 9);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(315, 114);
            this.groupBox_DataClock.TabIndex = 7;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_DecodeParams
            // 
            this.groupBox_DecodeParams.Location = new System.Drawing.Point(334, 114);
            this.groupBox_DecodeParams.Name = "groupBox_DecodeParams";
            this.groupBox_DecodeParams.Size = new System.Drawing.Size(349, 284);
            this.groupBox_DecodeParams.TabIndex = 3;
            this.groupBox_DecodeParams.TabStop = false;
            this.groupBox_DecodeParams.Text = "译码参数";
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(13, 129);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(315, 269);
            this.groupBox_PerformanceParameter.TabIndex = 4;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // UC_CapabilityControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.container_Panel);
            this.Name = "UC_CapabilityControl";
            this.Size = new System.Drawing.Size(695, 419);
            this.container_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
