using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_AdjustAreaCoef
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
            this.crystalButton_lastStep = new Nova.Control.CrystalButton();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.crystalButton_restart = new Nova.Control.CrystalButton();
            this.groupBox_container = new System.Windows.Forms.GroupBox();
            this.uc_AdjustMode = new UC_CoefAdjustMode();
            this.uc_CoefsAdjust = new UC_CoefsAdjust();
            this.uc_FinetuningCoef = new UC_FinetuningCoef();
            this.uc_StartUploadCoefs = new UC_StartUploadCoef();
            this.uc_DestSelect = new UC_SelectOperatedArea();
            this.comboBox_CoefType = new System.Windows.Forms.ComboBox();
            this.label_CoefType = new System.Windows.Forms.Label();
            this.uC_CoefAdjustNew = new UC_CoefAdjustNew();
            this.groupBox_container.SuspendLayout();
            this.SuspendLayout();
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
            this.crystalButton_lastStep.Location = new System.Drawing.Point(513, 553);
            this.crystalButton_lastStep.Name = "crystalButton_lastStep";
            this.crystalButton_lastStep.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_lastStep.TabIndex = 1;
            this.crystalButton_lastStep.Text = "上一步";
            this.crystalButton_lastStep.Transparency = 50;
            this.crystalButton_lastStep.UseVisualStyleBackColor = false;
            this.crystalButton_lastStep.Click += new System.EventHandler(this.crystalButton_lastStep_Click);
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
            this.crystalButton_nextStep.Location = new System.Drawing.Point(606, 553);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_nextStep.TabIndex = 2;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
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
            this.crystalButton_restart.Location = new System.Drawing.Point(699, 553);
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
            this.groupBox_container.Controls.Add(this.uC_CoefAdjustNew);
            this.groupBox_container.Controls.Add(this.uc_AdjustMode);
            this.groupBox_container.Controls.Add(this.uc_CoefsAdjust);
            this.groupBox_container.Controls.Add(this.uc_FinetuningCoef);
            this.groupBox_container.Controls.Add(this.uc_StartUploadCoefs);
            this.groupBox_container.Controls.Add(this.uc_DestSelect);
            this.groupBox_container.Location = new System.Drawing.Point(0, 4);
            this.groupBox_container.Name = "groupBox_container";
            this.groupBox_container.Size = new System.Drawing.Size(783, 545);
            this.groupBox_container.TabIndex = 0;
            this.groupBox_container.TabStop = false;
            // 
            // uc_AdjustMode
            // 
            this.uc_AdjustMode.AutoScroll = true;
            this.uc_AdjustMode.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_AdjustMode.CaculateDelayExpectTime = 4000;
            this.uc_AdjustMode.EffectTranMatrix = null;
            this.uc_AdjustMode.HeadText = "调整模式选择";
            this.uc_AdjustMode.HWCardType = NSCardType.Unknown;
            this.uc_AdjustMode.IsUseExtendScreen = false;
            this.uc_AdjustMode.LEDDisplayInfo = null;
            this.uc_AdjustMode.Location = new System.Drawing.Point(217, 38);
            this.uc_AdjustMode.Name = "uc_AdjustMode";
            this.uc_AdjustMode.SelectedPortName = "";
            this.uc_AdjustMode.ServerProxy = null;
            this.uc_AdjustMode.Size = new System.Drawing.Size(172, 92);
            this.uc_AdjustMode.TabIndex = 6;
            this.uc_AdjustMode.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // uc_CoefsAdjust
            // 
            this.uc_CoefsAdjust.AutoScroll = true;
            this.uc_CoefsAdjust.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_CoefsAdjust.CaculateDelayExpectTime = 4000;
            this.uc_CoefsAdjust.IsUseExtendScreen = false;
            this.uc_CoefsAdjust.LEDDisplayInfo = null;
            this.uc_CoefsAdjust.Location = new System.Drawing.Point(6, 9);
            this.uc_CoefsAdjust.Name = "uc_CoefsAdjust";
            this.uc_CoefsAdjust.SelectedPortName = "";
            this.uc_CoefsAdjust.ServerProxy = null;
            this.uc_CoefsAdjust.Size = new System.Drawing.Size(103, 203);
            this.uc_CoefsAdjust.TabIndex = 5;
            this.uc_CoefsAdjust.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // uc_FinetuningCoef
            // 
            this.uc_FinetuningCoef.AutoScroll = true;
            this.uc_FinetuningCoef.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_FinetuningCoef.CaculateDelayExpectTime = 4000;
            this.uc_FinetuningCoef.IsUseExtendScreen = false;
            this.uc_FinetuningCoef.LEDDisplayInfo = null;
            this.uc_FinetuningCoef.Location = new System.Drawing.Point(350, 202);
            this.uc_FinetuningCoef.Name = "uc_FinetuningCoef";
            this.uc_FinetuningCoef.SelectedAreaInfo = null;
            this.uc_FinetuningCoef.SelectedPortName = "";
            this.uc_FinetuningCoef.ServerProxy = null;
            this.uc_FinetuningCoef.Size = new System.Drawing.Size(400, 301);
            this.uc_FinetuningCoef.TabIndex = 4;
            this.uc_FinetuningCoef.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            this.uc_FinetuningCoef.Visible = false;
            // 
            // uc_StartUploadCoefs
            // 
            this.uc_StartUploadCoefs.AdjustMatrix = null;
            this.uc_StartUploadCoefs.ApplyHeadText = "选择要操作的系数区域";
            this.uc_StartUploadCoefs.AutoScroll = true;
            this.uc_StartUploadCoefs.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_StartUploadCoefs.CaculateDelayExpectTime = 4000;
            this.uc_StartUploadCoefs.EffectTranMatrix = null;
            this.uc_StartUploadCoefs.GetCorrectionCoefs = null;
            this.uc_StartUploadCoefs.HeadText = "上传校正系数";
            this.uc_StartUploadCoefs.IsFullScreenSelected = true;
            this.uc_StartUploadCoefs.IsSubAreaUpload = false;
            this.uc_StartUploadCoefs.IsUseExtendScreen = false;
            this.uc_StartUploadCoefs.LEDDisplayInfo = null;
            this.uc_StartUploadCoefs.Location = new System.Drawing.Point(356, 20);
            this.uc_StartUploadCoefs.Name = "uc_StartUploadCoefs";
            this.uc_StartUploadCoefs.OutputCoefficientList = null;
            this.uc_StartUploadCoefs.PhyDisplayInfo = null;
            this.uc_StartUploadCoefs.ScanBoardSelectedInfo = null;
            this.uc_StartUploadCoefs.SelectedPortName = "";
            this.uc_StartUploadCoefs.ServerProxy = null;
            this.uc_StartUploadCoefs.Size = new System.Drawing.Size(237, 110);
            this.uc_StartUploadCoefs.TabIndex = 3;
            this.uc_StartUploadCoefs.UploadCoefsInfoList = null;
            this.uc_StartUploadCoefs.UploadLowLumCoefsInfoList = null;
            this.uc_StartUploadCoefs.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // uc_DestSelect
            // 
            this.uc_DestSelect.AutoScroll = true;
            this.uc_DestSelect.CaculateDelayExpectTime = 4000;
            this.uc_DestSelect.HeadText = "选择要操作的系数区域";
            this.uc_DestSelect.IsUseExtendScreen = false;
            this.uc_DestSelect.LEDDisplayInfo = null;
            this.uc_DestSelect.Location = new System.Drawing.Point(6, 20);
            this.uc_DestSelect.Name = "uc_DestSelect";
            this.uc_DestSelect.NsCardType = NSCardType.Unknown;
            this.uc_DestSelect.PhyDisplayInfo = null;
            this.uc_DestSelect.SelectByPixelsEnable = true;
            this.uc_DestSelect.SelectedPortName = "";
            this.uc_DestSelect.ServerProxy = null;
            this.uc_DestSelect.Size = new System.Drawing.Size(284, 388);
            this.uc_DestSelect.TabIndex = 0;
            this.uc_DestSelect.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // comboBox_CoefType
            // 
            this.comboBox_CoefType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_CoefType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoefType.FormattingEnabled = true;
            this.comboBox_CoefType.Location = new System.Drawing.Point(115, 558);
            this.comboBox_CoefType.Name = "comboBox_CoefType";
            this.comboBox_CoefType.Size = new System.Drawing.Size(121, 20);
            this.comboBox_CoefType.TabIndex = 75;
            this.comboBox_CoefType.SelectedIndexChanged += new System.EventHandler(this.comboBox_CoefType_SelectedIndexChanged);
            // 
            // label_CoefType
            // 
            this.label_CoefType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_CoefType.AutoEllipsis = true;
            this.label_CoefType.Location = new System.Drawing.Point(14, 562);
            this.label_CoefType.Name = "label_CoefType";
            this.label_CoefType.Size = new System.Drawing.Size(95, 16);
            this.label_CoefType.TabIndex = 74;
            this.label_CoefType.Text = "系数类型：";
            // 
            // uC_CoefAdjustNew
            // 
            this.uC_CoefAdjustNew.Location = new System.Drawing.Point(631, 25);
            this.uC_CoefAdjustNew.Name = "uC_CoefAdjustNew";
            this.uC_CoefAdjustNew.Size = new System.Drawing.Size(93, 104);
            this.uC_CoefAdjustNew.TabIndex = 7;
            // 
            // UC_AdjustAreaCoef
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.comboBox_CoefType);
            this.Controls.Add(this.label_CoefType);
            this.Controls.Add(this.crystalButton_lastStep);
            this.Controls.Add(this.crystalButton_nextStep);
            this.Controls.Add(this.crystalButton_restart);
            this.Controls.Add(this.groupBox_container);
            this.Name = "UC_AdjustAreaCoef";
            this.Size = new System.Drawing.Size(783, 586);
            this.Load += new System.EventHandler(this.UC_AdjustAreaCoef_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UC_AdjustAreaCoef_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UC_AdjustAreaCoef_KeyUp);
            this.groupBox_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_lastStep;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        private Nova.Control.CrystalButton crystalButton_restart;
        private System.Windows.Forms.GroupBox groupBox_container;
        private UC_SelectOperatedArea uc_DestSelect;
        private UC_StartUploadCoef uc_StartUploadCoefs;
        private UC_FinetuningCoef uc_FinetuningCoef;
        private System.Windows.Forms.ComboBox comboBox_CoefType;
        private System.Windows.Forms.Label label_CoefType;
        private UC_CoefAdjustMode uc_AdjustMode;
        private UC_CoefsAdjust uc_CoefsAdjust;
        private UC_CoefAdjustNew uC_CoefAdjustNew;
    }
}
