namespace SyveTra.GigabitSystem.UI
{
    partial class UC_UploadCoef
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_restart = new Nova.Control.CrystalButton();
            this.groupBox_container = new System.Windows.Forms.GroupBox();
            this.uc_StartUploadCoef = new SyveTra.GigabitSystem.UI.UC_StartUploadCoef();
            this.uc_CoefsSource = new SyveTra.GigabitSystem.UI.UC_CoefsSource();
            this.uc_DestSelect = new SyveTra.GigabitSystem.UI.UC_SelectOperatedArea();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.crystalButton_lastStep = new Nova.Control.CrystalButton();
            this.checkBox_RegionalUpload = new System.Windows.Forms.CheckBox();
            this.groupBox_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_restart
            // 
            this.crystalButton_restart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_restart.AutoEllipsis = true;
            this.crystalButton_restart.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_restart.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_restart.ButtonCornorRadius = 5;
            this.crystalButton_restart.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_restart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_restart.IsButtonFoucs = false;
            this.crystalButton_restart.Location = new System.Drawing.Point(698, 551);
            this.crystalButton_restart.Name = "crystalButton_restart";
            this.crystalButton_restart.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_restart.TabIndex = 3;
            this.crystalButton_restart.Text = "返回";
            this.crystalButton_restart.Transparency = 50;
            this.crystalButton_restart.UseVisualStyleBackColor = false;
            this.crystalButton_restart.Click += new System.EventHandler(this.crystalButton_restart_Click);
            // 
            // groupBox_container
            // 
            this.groupBox_container.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_container.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_container.Controls.Add(this.uc_StartUploadCoef);
            this.groupBox_container.Controls.Add(this.uc_CoefsSource);
            this.groupBox_container.Controls.Add(this.uc_DestSelect);
            this.groupBox_container.Location = new System.Drawing.Point(0, 0);
            this.groupBox_container.Name = "groupBox_container";
            this.groupBox_container.Size = new System.Drawing.Size(783, 545);
            this.groupBox_container.TabIndex = 0;
            this.groupBox_container.TabStop = false;
            // 
            // uc_StartUploadCoef
            // 
            this.uc_StartUploadCoef.AdjustMatrix = null;
            this.uc_StartUploadCoef.ApplyHeadText = "选择要操作的系数区域";
            this.uc_StartUploadCoef.AutoScroll = true;
            this.uc_StartUploadCoef.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_StartUploadCoef.CaculateDelayExpectTime = 4000;
            this.uc_StartUploadCoef.EffectTranMatrix = null;
            this.uc_StartUploadCoef.GetCorrectionCoefs = null;
            this.uc_StartUploadCoef.HeadText = "上传校正系数";
            this.uc_StartUploadCoef.IsFullScreenSelected = true;
            this.uc_StartUploadCoef.IsSubAreaUpload = false;
            this.uc_StartUploadCoef.IsUseExtendScreen = false;
            this.uc_StartUploadCoef.LEDDisplayInfo = null;
            this.uc_StartUploadCoef.Location = new System.Drawing.Point(503, 60);
            this.uc_StartUploadCoef.Name = "uc_StartUploadCoef";
            this.uc_StartUploadCoef.OutputCoefficientList = null;
            this.uc_StartUploadCoef.PhyDisplayInfo = null;
            this.uc_StartUploadCoef.ScanBoardSelectedInfo = null;
            this.uc_StartUploadCoef.SelectedPortName = "";
            this.uc_StartUploadCoef.ServerProxy = null;
            this.uc_StartUploadCoef.Size = new System.Drawing.Size(113, 107);
            this.uc_StartUploadCoef.TabIndex = 2;
            this.uc_StartUploadCoef.UploadCoefsInfoList = null;
            this.uc_StartUploadCoef.UploadLowLumCoefsInfoList = null;
            this.uc_StartUploadCoef.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // uc_CoefsSource
            // 
            this.uc_CoefsSource.AutoScroll = true;
            this.uc_CoefsSource.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_CoefsSource.CaculateDelayExpectTime = 4000;
            this.uc_CoefsSource.HeadText = "选择系数来源";
            this.uc_CoefsSource.IsShowSelectCaseidFromFile = false;
            this.uc_CoefsSource.IsUseExtendScreen = false;
            this.uc_CoefsSource.LEDDisplayInfo = null;
            this.uc_CoefsSource.Location = new System.Drawing.Point(82, 38);
            this.uc_CoefsSource.Name = "uc_CoefsSource";
            this.uc_CoefsSource.NsCardType = SyveTra.GigabitSystem.Common.NSCardType.Unknown;
            this.uc_CoefsSource.PhyDisplayInfo = null;
            this.uc_CoefsSource.SelectedPortName = "";
            this.uc_CoefsSource.ServerProxy = null;
            this.uc_CoefsSource.Size = new System.Drawing.Size(122, 144);
            this.uc_CoefsSource.TabIndex = 0;
            this.uc_CoefsSource.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // uc_DestSelect
            // 
            this.uc_DestSelect.AutoScroll = true;
            this.uc_DestSelect.CaculateDelayExpectTime = 4000;
            this.uc_DestSelect.HeadText = "选择要操作的系数区域";
            this.uc_DestSelect.IsUseExtendScreen = false;
            this.uc_DestSelect.LEDDisplayInfo = null;
            this.uc_DestSelect.Location = new System.Drawing.Point(281, 38);
            this.uc_DestSelect.Name = "uc_DestSelect";
            this.uc_DestSelect.NsCardType = SyveTra.GigabitSystem.Common.NSCardType.Unknown;
            this.uc_DestSelect.PhyDisplayInfo = null;
            this.uc_DestSelect.SelectByPixelsEnable = true;
            this.uc_DestSelect.SelectedPortName = "";
            this.uc_DestSelect.ServerProxy = null;
            this.uc_DestSelect.Size = new System.Drawing.Size(164, 144);
            this.uc_DestSelect.TabIndex = 1;
            this.uc_DestSelect.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // crystalButton_nextStep
            // 
            this.crystalButton_nextStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_nextStep.AutoEllipsis = true;
            this.crystalButton_nextStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_nextStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_nextStep.ButtonCornorRadius = 5;
            this.crystalButton_nextStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_nextStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_nextStep.IsButtonFoucs = false;
            this.crystalButton_nextStep.Location = new System.Drawing.Point(605, 551);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_nextStep.TabIndex = 2;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
            // 
            // crystalButton_lastStep
            // 
            this.crystalButton_lastStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_lastStep.AutoEllipsis = true;
            this.crystalButton_lastStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_lastStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_lastStep.ButtonCornorRadius = 5;
            this.crystalButton_lastStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_lastStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_lastStep.IsButtonFoucs = false;
            this.crystalButton_lastStep.Location = new System.Drawing.Point(512, 551);
            this.crystalButton_lastStep.Name = "crystalButton_lastStep";
            this.crystalButton_lastStep.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_lastStep.TabIndex = 1;
            this.crystalButton_lastStep.Text = "上一步";
            this.crystalButton_lastStep.Transparency = 50;
            this.crystalButton_lastStep.UseVisualStyleBackColor = false;
            this.crystalButton_lastStep.Click += new System.EventHandler(this.crystalButton_lastStep_Click);
            // 
            // checkBox_RegionalUpload
            // 
            this.checkBox_RegionalUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_RegionalUpload.AutoSize = true;
            this.checkBox_RegionalUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBox_RegionalUpload.Location = new System.Drawing.Point(387, 559);
            this.checkBox_RegionalUpload.Name = "checkBox_RegionalUpload";
            this.checkBox_RegionalUpload.Size = new System.Drawing.Size(72, 16);
            this.checkBox_RegionalUpload.TabIndex = 4;
            this.checkBox_RegionalUpload.Text = "区域上传";
            this.checkBox_RegionalUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_RegionalUpload.UseVisualStyleBackColor = true;
            this.checkBox_RegionalUpload.CheckedChanged += new System.EventHandler(this.checkBox_RegionalUpload_CheckedChanged);
            // 
            // UC_UploadCoef
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.checkBox_RegionalUpload);
            this.Controls.Add(this.crystalButton_lastStep);
            this.Controls.Add(this.crystalButton_nextStep);
            this.Controls.Add(this.crystalButton_restart);
            this.Controls.Add(this.groupBox_container);
            this.Name = "UC_UploadCoef";
            this.Size = new System.Drawing.Size(783, 586);
            this.Load += new System.EventHandler(this.UC_UploadCoef_Load);
            this.groupBox_container.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_restart;
        private System.Windows.Forms.GroupBox groupBox_container;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        private Nova.Control.CrystalButton crystalButton_lastStep;
        private UC_SelectOperatedArea uc_DestSelect;
        private UC_CoefsSource uc_CoefsSource;
        private UC_StartUploadCoef uc_StartUploadCoef;
        private System.Windows.Forms.CheckBox checkBox_RegionalUpload;
    }
}
