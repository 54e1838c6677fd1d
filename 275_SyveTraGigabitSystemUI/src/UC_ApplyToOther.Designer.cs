namespace SyveTra.GigabitSystem.UI
{
    public class UC_ApplyToOther : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public UC_ApplyToOther()
        {
            InitializeComponent();
        }
        public void ShowLEDSelected(bool isShow)
        {
            this.uC_SelectOperatedArea_selArea.ShowLEDSelected(isShow);
        }
        public void DisposeLEDSelected()
        {
            this.uC_SelectOperatedArea_selArea.DisposeLEDSelected();
        }

        private void linkLabel_applyToOther_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.panel_applyToOther.Visible = true;
        }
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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            seperatePanel_coefsSource = new Nova.Control.Panel.SeperatePanel();
            this.crystalButton_uploadCoef = new Nova.Control.CrystalButton();
            this.crystalButton_saveCoef = new Nova.Control.CrystalButton();
            this.linkLabel_applyToOther = new System.Windows.Forms.LinkLabel();
            this.panel_applyToOther = new System.Windows.Forms.Panel();
            this.uC_SelectOperatedArea_selArea = new UC_SelectOperatedArea();
            this.panel_applyButton = new System.Windows.Forms.Panel();
            this.crystalButton_apply = new Nova.Control.CrystalButton();
            this.panel_applyToOther.SuspendLayout();
            this.panel_applyButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // seperatePanel_coefsSource
            // 
            this.seperatePanel_coefsSource.ColorGradualType = ((Nova.Control.Panel.GradualColorPanel.GradualType)(0));
            this.seperatePanel_coefsSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperatePanel_coefsSource.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_coefsSource.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_coefsSource.Location = new System.Drawing.Point(0, 0);
            this.seperatePanel_coefsSource.Name = "seperatePanel_coefsSource";
            this.seperatePanel_coefsSource.SeperateLineHeight = 2;
            this.seperatePanel_coefsSource.Size = new System.Drawing.Size(647, 19);
            this.seperatePanel_coefsSource.TabIndex = 0;
            this.seperatePanel_coefsSource.Text = "应用调整后的系数";
            // 
            // crystalButton_uploadCoef
            // 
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
            this.crystalButton_uploadCoef.Location = new System.Drawing.Point(447, 25);
            this.crystalButton_uploadCoef.Name = "crystalButton_uploadCoef";
            this.crystalButton_uploadCoef.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_uploadCoef.TabIndex = 0;
            this.crystalButton_uploadCoef.Text = "上传系数";
            this.crystalButton_uploadCoef.Transparency = 50;
            this.crystalButton_uploadCoef.UseVisualStyleBackColor = false;
            // 
            // crystalButton_saveCoef
            // 
            this.crystalButton_saveCoef.AutoEllipsis = true;
            this.crystalButton_saveCoef.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveCoef.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveCoef.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveCoef.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveCoef.ButtonCornorRadius = 5;
            this.crystalButton_saveCoef.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveCoef.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveCoef.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveCoef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveCoef.IsButtonFoucs = false;
            this.crystalButton_saveCoef.Location = new System.Drawing.Point(540, 25);
            this.crystalButton_saveCoef.Name = "crystalButton_saveCoef";
            this.crystalButton_saveCoef.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_saveCoef.TabIndex = 1;
            this.crystalButton_saveCoef.Text = "保存系数";
            this.crystalButton_saveCoef.Transparency = 50;
            this.crystalButton_saveCoef.UseVisualStyleBackColor = false;
            // 
            // linkLabel_applyToOther
            // 
            this.linkLabel_applyToOther.AutoEllipsis = true;
            this.linkLabel_applyToOther.Location = new System.Drawing.Point(17, 69);
            this.linkLabel_applyToOther.Name = "linkLabel_applyToOther";
            this.linkLabel_applyToOther.Size = new System.Drawing.Size(364, 20);
            this.linkLabel_applyToOther.TabIndex = 2;
            this.linkLabel_applyToOther.TabStop = true;
            this.linkLabel_applyToOther.Text = "将调整效果应用到其他区域";
            this.linkLabel_applyToOther.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_applyToOther_LinkClicked);
            // 
            // panel_applyToOther
            // 
            this.panel_applyToOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_applyToOther.Controls.Add(this.uC_SelectOperatedArea_selArea);
            this.panel_applyToOther.Controls.Add(this.panel_applyButton);
            this.panel_applyToOther.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_applyToOther.Location = new System.Drawing.Point(0, 96);
            this.panel_applyToOther.Name = "panel_applyToOther";
            this.panel_applyToOther.Size = new System.Drawing.Size(647, 397);
            this.panel_applyToOther.TabIndex = 3;
            this.panel_applyToOther.Visible = false;
            // 
            // uC_SelectOperatedArea_selArea
            // 
            this.uC_SelectOperatedArea_selArea.AutoScroll = true;
            this.uC_SelectOperatedArea_selArea.CaculateDelayExpectTime = 4000;
            this.uC_SelectOperatedArea_selArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_SelectOperatedArea_selArea.HeadText = "选择要操作的系数区域";
            this.uC_SelectOperatedArea_selArea.IsUseExtendScreen = false;
            this.uC_SelectOperatedArea_selArea.LEDDisplayInfo = null;
            this.uC_SelectOperatedArea_selArea.Location = new System.Drawing.Point(0, 0);
            this.uC_SelectOperatedArea_selArea.Name = "uC_SelectOperatedArea_selArea";
            this.uC_SelectOperatedArea_selArea.NsCardType = SyveTra.GigabitSystem.Common.NSCardType.Unknown;
            this.uC_SelectOperatedArea_selArea.SelectedPortName = "";
            this.uC_SelectOperatedArea_selArea.ServerProxy = null;
            this.uC_SelectOperatedArea_selArea.Size = new System.Drawing.Size(645, 359);
            this.uC_SelectOperatedArea_selArea.TabIndex = 0;
            this.uC_SelectOperatedArea_selArea.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // panel_applyButton
            // 
            this.panel_applyButton.Controls.Add(this.crystalButton_apply);
            this.panel_applyButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_applyButton.Location = new System.Drawing.Point(0, 359);
            this.panel_applyButton.Name = "panel_applyButton";
            this.panel_applyButton.Size = new System.Drawing.Size(645, 36);
            this.panel_applyButton.TabIndex = 1;
            this.panel_applyButton.TabStop = true;
            // 
            // crystalButton_apply
            // 
            this.crystalButton_apply.AutoEllipsis = true;
            this.crystalButton_apply.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_apply.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_apply.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_apply.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_apply.ButtonCornorRadius = 5;
            this.crystalButton_apply.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_apply.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_apply.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_apply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_apply.IsButtonFoucs = false;
            this.crystalButton_apply.Location = new System.Drawing.Point(539, 4);
            this.crystalButton_apply.Name = "crystalButton_apply";
            this.crystalButton_apply.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_apply.TabIndex = 0;
            this.crystalButton_apply.Text = "应用";
            this.crystalButton_apply.Transparency = 50;
            this.crystalButton_apply.UseVisualStyleBackColor = false;
            // 
            // UC_ApplyToOther
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_applyToOther);
            this.Controls.Add(this.linkLabel_applyToOther);
            this.Controls.Add(this.crystalButton_saveCoef);
            this.Controls.Add(this.crystalButton_uploadCoef);
            this.Controls.Add(this.seperatePanel_coefsSource);
            this.Name = "UC_ApplyToOther";
            this.Size = new System.Drawing.Size(647, 493);
            this.panel_applyToOther.ResumeLayout(false);
            this.panel_applyButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Nova.Control.Panel.SeperatePanel seperatePanel_coefsSource;
        private Nova.Control.CrystalButton crystalButton_uploadCoef;
        private Nova.Control.CrystalButton crystalButton_saveCoef;
        private System.Windows.Forms.LinkLabel linkLabel_applyToOther;
        private System.Windows.Forms.Panel panel_applyToOther;
        private System.Windows.Forms.Panel panel_applyButton;
        private UC_SelectOperatedArea uC_SelectOperatedArea_selArea;
        private Nova.Control.CrystalButton crystalButton_apply;
    }
}
