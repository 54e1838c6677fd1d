namespace SyveTra.GigabitSystem.UI
{
    partial class UC_StartUploadCoef
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.seperatePanel_startUpload = new Nova.Control.Panel.SeperatePanel();
            this.crystalButton_uploadCoef = new Nova.Control.CrystalButton();
            this.crystalButton_saveCoefs = new Nova.Control.CrystalButton();
            this.panel_buttonStore = new System.Windows.Forms.Panel();
            this.linkLabel_applyToOther = new System.Windows.Forms.LinkLabel();
            this.crystalButton_applyTo = new Nova.Control.CrystalButton();
            this.uC_StaticText_operationText = new SyveTra.GigabitSystem.UI.UC_StaticText();
            this.panel_applyToOther = new System.Windows.Forms.Panel();
            this.uC_SelectOperatedArea_applyOther = new SyveTra.GigabitSystem.UI.UC_SelectOperatedArea();
            this.panel_applyButton = new System.Windows.Forms.Panel();
            this.panel_buttonStore.SuspendLayout();
            this.panel_applyToOther.SuspendLayout();
            this.panel_applyButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // seperatePanel_startUpload
            // 
            this.seperatePanel_startUpload.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_startUpload.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperatePanel_startUpload.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_startUpload.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_startUpload.Location = new System.Drawing.Point(0, 0);
            this.seperatePanel_startUpload.Name = "seperatePanel_startUpload";
            this.seperatePanel_startUpload.SeperateLineHeight = 2;
            this.seperatePanel_startUpload.Size = new System.Drawing.Size(684, 19);
            this.seperatePanel_startUpload.TabIndex = 0;
            this.seperatePanel_startUpload.Text = "上传校正系数";
            // 
            // crystalButton_uploadCoef
            // 
            this.crystalButton_uploadCoef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_uploadCoef.AutoEllipsis = true;
            this.crystalButton_uploadCoef.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_uploadCoef.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_uploadCoef.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_uploadCoef.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_uploadCoef.ButtonCornorRadius = 5;
            this.crystalButton_uploadCoef.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_uploadCoef.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_uploadCoef.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_uploadCoef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_uploadCoef.IsButtonFoucs = false;
            this.crystalButton_uploadCoef.Location = new System.Drawing.Point(460, 16);
            this.crystalButton_uploadCoef.Name = "crystalButton_uploadCoef";
            this.crystalButton_uploadCoef.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_uploadCoef.TabIndex = 2;
            this.crystalButton_uploadCoef.Text = "上传系数";
            this.crystalButton_uploadCoef.Transparency = 50;
            this.crystalButton_uploadCoef.UseVisualStyleBackColor = false;
            this.crystalButton_uploadCoef.Click += new System.EventHandler(this.crystalButton_uploadCoef_Click);
            // 
            // crystalButton_saveCoefs
            // 
            this.crystalButton_saveCoefs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_saveCoefs.AutoEllipsis = true;
            this.crystalButton_saveCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveCoefs.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveCoefs.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveCoefs.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveCoefs.ButtonCornorRadius = 5;
            this.crystalButton_saveCoefs.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveCoefs.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveCoefs.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveCoefs.IsButtonFoucs = false;
            this.crystalButton_saveCoefs.Location = new System.Drawing.Point(569, 16);
            this.crystalButton_saveCoefs.Name = "crystalButton_saveCoefs";
            this.crystalButton_saveCoefs.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_saveCoefs.TabIndex = 3;
            this.crystalButton_saveCoefs.Text = "固化系数";
            this.crystalButton_saveCoefs.Transparency = 50;
            this.crystalButton_saveCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_saveCoefs.Click += new System.EventHandler(this.crystalButton_saveCoefs_Click);
            // 
            // panel_buttonStore
            // 
            this.panel_buttonStore.Controls.Add(this.crystalButton_uploadCoef);
            this.panel_buttonStore.Controls.Add(this.linkLabel_applyToOther);
            this.panel_buttonStore.Controls.Add(this.crystalButton_saveCoefs);
            this.panel_buttonStore.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_buttonStore.Location = new System.Drawing.Point(0, 19);
            this.panel_buttonStore.Name = "panel_buttonStore";
            this.panel_buttonStore.Size = new System.Drawing.Size(684, 56);
            this.panel_buttonStore.TabIndex = 1;
            // 
            // linkLabel_applyToOther
            // 
            this.linkLabel_applyToOther.AutoSize = true;
            this.linkLabel_applyToOther.Location = new System.Drawing.Point(15, 41);
            this.linkLabel_applyToOther.Name = "linkLabel_applyToOther";
            this.linkLabel_applyToOther.Size = new System.Drawing.Size(149, 12);
            this.linkLabel_applyToOther.TabIndex = 4;
            this.linkLabel_applyToOther.TabStop = true;
            this.linkLabel_applyToOther.Text = "将调整效果应用到其他区域";
            this.linkLabel_applyToOther.Visible = false;
            this.linkLabel_applyToOther.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_applyToOther_LinkClicked);
            // 
            // crystalButton_applyTo
            // 
            this.crystalButton_applyTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_applyTo.AutoEllipsis = true;
            this.crystalButton_applyTo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_applyTo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_applyTo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_applyTo.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_applyTo.ButtonCornorRadius = 5;
            this.crystalButton_applyTo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_applyTo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_applyTo.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_applyTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_applyTo.IsButtonFoucs = false;
            this.crystalButton_applyTo.Location = new System.Drawing.Point(569, 4);
            this.crystalButton_applyTo.Name = "crystalButton_applyTo";
            this.crystalButton_applyTo.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_applyTo.TabIndex = 0;
            this.crystalButton_applyTo.Text = "应用";
            this.crystalButton_applyTo.Transparency = 50;
            this.crystalButton_applyTo.UseVisualStyleBackColor = false;
            this.crystalButton_applyTo.Click += new System.EventHandler(this.crystalButton_apply_Click);
            // 
            // uC_StaticText_operationText
            // 
            this.uC_StaticText_operationText.DisplayText = "";
            this.uC_StaticText_operationText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_StaticText_operationText.Location = new System.Drawing.Point(0, 75);
            this.uC_StaticText_operationText.Name = "uC_StaticText_operationText";
            this.uC_StaticText_operationText.Size = new System.Drawing.Size(684, 410);
            this.uC_StaticText_operationText.TabIndex = 2;
            // 
            // panel_applyToOther
            // 
            this.panel_applyToOther.Controls.Add(this.uC_SelectOperatedArea_applyOther);
            this.panel_applyToOther.Controls.Add(this.panel_applyButton);
            this.panel_applyToOther.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_applyToOther.Location = new System.Drawing.Point(0, 88);
            this.panel_applyToOther.Name = "panel_applyToOther";
            this.panel_applyToOther.Size = new System.Drawing.Size(684, 397);
            this.panel_applyToOther.TabIndex = 33;
            this.panel_applyToOther.Visible = false;
            // 
            // uC_SelectOperatedArea_applyOther
            // 
            this.uC_SelectOperatedArea_applyOther.AutoScroll = true;
            this.uC_SelectOperatedArea_applyOther.CaculateDelayExpectTime = 4000;
            this.uC_SelectOperatedArea_applyOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_SelectOperatedArea_applyOther.HeadText = "选择要操作的系数区域";
            this.uC_SelectOperatedArea_applyOther.IsUseExtendScreen = false;
            this.uC_SelectOperatedArea_applyOther.LEDDisplayInfo = null;
            this.uC_SelectOperatedArea_applyOther.Location = new System.Drawing.Point(0, 0);
            this.uC_SelectOperatedArea_applyOther.Name = "uC_SelectOperatedArea_applyOther";
            this.uC_SelectOperatedArea_applyOther.NsCardType = ((SyveTra.GigabitSystem.Common.NSCardType)(65535));
            this.uC_SelectOperatedArea_applyOther.PhyDisplayInfo = null;
            this.uC_SelectOperatedArea_applyOther.SelectByPixelsEnable = true;
            this.uC_SelectOperatedArea_applyOther.SelectedPortName = "";
            this.uC_SelectOperatedArea_applyOther.ServerProxy = null;
            this.uC_SelectOperatedArea_applyOther.Size = new System.Drawing.Size(684, 361);
            this.uC_SelectOperatedArea_applyOther.TabIndex = 1;
            this.uC_SelectOperatedArea_applyOther.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // panel_applyButton
            // 
            this.panel_applyButton.Controls.Add(this.crystalButton_applyTo);
            this.panel_applyButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_applyButton.Location = new System.Drawing.Point(0, 361);
            this.panel_applyButton.Name = "panel_applyButton";
            this.panel_applyButton.Size = new System.Drawing.Size(684, 36);
            this.panel_applyButton.TabIndex = 2;
            this.panel_applyButton.TabStop = true;
            // 
            // UC_StartUploadCoef
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_applyToOther);
            this.Controls.Add(this.uC_StaticText_operationText);
            this.Controls.Add(this.panel_buttonStore);
            this.Controls.Add(this.seperatePanel_startUpload);
            this.Name = "UC_StartUploadCoef";
            this.Size = new System.Drawing.Size(684, 485);
            this.panel_buttonStore.ResumeLayout(false);
            this.panel_buttonStore.PerformLayout();
            this.panel_applyToOther.ResumeLayout(false);
            this.panel_applyButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.Panel.SeperatePanel seperatePanel_startUpload;
        private Nova.Control.CrystalButton crystalButton_uploadCoef;
        private UC_StaticText uC_StaticText_operationText;
        private Nova.Control.CrystalButton crystalButton_saveCoefs;
        private System.Windows.Forms.Panel panel_buttonStore;
        private System.Windows.Forms.LinkLabel linkLabel_applyToOther;
        private System.Windows.Forms.Panel panel_applyToOther;
        private UC_SelectOperatedArea uC_SelectOperatedArea_applyOther;
        private System.Windows.Forms.Panel panel_applyButton;
        private Nova.Control.CrystalButton crystalButton_applyTo;
    }
}
