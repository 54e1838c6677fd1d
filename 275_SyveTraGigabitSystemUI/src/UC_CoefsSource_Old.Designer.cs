namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CoefsSource
    {
        /// <summary>
        /// 设计器所需的变量。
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
            this.seperatePanel_coefsSource = new Nova.Control.Panel.SeperatePanel();
            this.panel_modeSelected = new System.Windows.Forms.Panel();
            this.radioButton_itself = new System.Windows.Forms.RadioButton();
            this.radioButton_nearModules = new System.Windows.Forms.RadioButton();
            this.radioButton_nearSbAv = new System.Windows.Forms.RadioButton();
            this.radioButton_HW = new System.Windows.Forms.RadioButton();
            this.radioButton_database = new System.Windows.Forms.RadioButton();
            this.panel_store = new System.Windows.Forms.Panel();
            this.uC_SelfCoef_self = new SyveTra.GigabitSystem.UI.UC_StaticText();
            this.uC_NearModCoefAv_modAv = new SyveTra.GigabitSystem.UI.UC_NearModCoefAv();
            this.uC_NearSBCoefAv_sbAv = new SyveTra.GigabitSystem.UI.UC_NearSBCoefAv();
            this.uC_CoefFromHW_coef = new SyveTra.GigabitSystem.UI.UC_CoefFromHW();
            this.panel_modeSelected.SuspendLayout();
            this.panel_store.SuspendLayout();
            this.SuspendLayout();
            // 
            // seperatePanel_coefsSource
            // 
            this.seperatePanel_coefsSource.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_coefsSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperatePanel_coefsSource.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_coefsSource.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_coefsSource.Location = new System.Drawing.Point(0, 0);
            this.seperatePanel_coefsSource.Name = "seperatePanel_coefsSource";
            this.seperatePanel_coefsSource.SeperateLineHeight = 2;
            this.seperatePanel_coefsSource.Size = new System.Drawing.Size(744, 20);
            this.seperatePanel_coefsSource.TabIndex = 0;
            this.seperatePanel_coefsSource.Text = "选择系数来源";
            // 
            // panel_modeSelected
            // 
            this.panel_modeSelected.Controls.Add(this.radioButton_itself);
            this.panel_modeSelected.Controls.Add(this.radioButton_nearModules);
            this.panel_modeSelected.Controls.Add(this.radioButton_nearSbAv);
            this.panel_modeSelected.Controls.Add(this.radioButton_HW);
            this.panel_modeSelected.Controls.Add(this.radioButton_database);
            this.panel_modeSelected.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_modeSelected.Location = new System.Drawing.Point(0, 20);
            this.panel_modeSelected.Name = "panel_modeSelected";
            this.panel_modeSelected.Size = new System.Drawing.Size(744, 26);
            this.panel_modeSelected.TabIndex = 1;
            // 
            // radioButton_itself
            // 
            this.radioButton_itself.AutoEllipsis = true;
            this.radioButton_itself.Location = new System.Drawing.Point(579, 3);
            this.radioButton_itself.Name = "radioButton_itself";
            this.radioButton_itself.Size = new System.Drawing.Size(110, 20);
            this.radioButton_itself.TabIndex = 4;
            this.radioButton_itself.TabStop = true;
            this.radioButton_itself.Text = "自身的校正系数";
            this.radioButton_itself.UseVisualStyleBackColor = true;
            this.radioButton_itself.Visible = false;
            // 
            // radioButton_nearModules
            // 
            this.radioButton_nearModules.AutoEllipsis = true;
            this.radioButton_nearModules.Location = new System.Drawing.Point(439, 4);
            this.radioButton_nearModules.Name = "radioButton_nearModules";
            this.radioButton_nearModules.Size = new System.Drawing.Size(110, 20);
            this.radioButton_nearModules.TabIndex = 3;
            this.radioButton_nearModules.TabStop = true;
            this.radioButton_nearModules.Text = "参考周围灯板";
            this.radioButton_nearModules.UseVisualStyleBackColor = true;
            this.radioButton_nearModules.Visible = false;
            this.radioButton_nearModules.CheckedChanged += new System.EventHandler(this.radioButton_CoefSourceType_CheckedChanged);
            // 
            // radioButton_nearSbAv
            // 
            this.radioButton_nearSbAv.AutoEllipsis = true;
            this.radioButton_nearSbAv.Location = new System.Drawing.Point(299, 4);
            this.radioButton_nearSbAv.Name = "radioButton_nearSbAv";
            this.radioButton_nearSbAv.Size = new System.Drawing.Size(110, 20);
            this.radioButton_nearSbAv.TabIndex = 2;
            this.radioButton_nearSbAv.TabStop = true;
            this.radioButton_nearSbAv.Text = "参考周围接收卡";
            this.radioButton_nearSbAv.UseVisualStyleBackColor = true;
            this.radioButton_nearSbAv.Visible = false;
            this.radioButton_nearSbAv.CheckedChanged += new System.EventHandler(this.radioButton_CoefSourceType_CheckedChanged);
            // 
            // radioButton_HW
            // 
            this.radioButton_HW.AutoEllipsis = true;
            this.radioButton_HW.Location = new System.Drawing.Point(159, 4);
            this.radioButton_HW.Name = "radioButton_HW";
            this.radioButton_HW.Size = new System.Drawing.Size(110, 20);
            this.radioButton_HW.TabIndex = 1;
            this.radioButton_HW.TabStop = true;
            this.radioButton_HW.Text = "硬件";
            this.radioButton_HW.UseVisualStyleBackColor = true;
            this.radioButton_HW.Visible = false;
            this.radioButton_HW.CheckedChanged += new System.EventHandler(this.radioButton_CoefSourceType_CheckedChanged);
            // 
            // radioButton_database
            // 
            this.radioButton_database.AutoEllipsis = true;
            this.radioButton_database.Checked = true;
            this.radioButton_database.Location = new System.Drawing.Point(19, 3);
            this.radioButton_database.Name = "radioButton_database";
            this.radioButton_database.Size = new System.Drawing.Size(110, 20);
            this.radioButton_database.TabIndex = 0;
            this.radioButton_database.TabStop = true;
            this.radioButton_database.Text = "数据库";
            this.radioButton_database.UseVisualStyleBackColor = true;
            this.radioButton_database.CheckedChanged += new System.EventHandler(this.radioButton_CoefSourceType_CheckedChanged);
            // 
            // panel_store
            // 
            this.panel_store.Controls.Add(this.uC_SelfCoef_self);
            this.panel_store.Controls.Add(this.uC_NearModCoefAv_modAv);
            this.panel_store.Controls.Add(this.uC_NearSBCoefAv_sbAv);
            this.panel_store.Controls.Add(this.uC_CoefFromHW_coef);
            this.panel_store.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_store.Location = new System.Drawing.Point(0, 46);
            this.panel_store.Name = "panel_store";
            this.panel_store.Size = new System.Drawing.Size(744, 390);
            this.panel_store.TabIndex = 2;
            // 
            // uC_SelfCoef_self
            // 
            this.uC_SelfCoef_self.DisplayText = "";
            this.uC_SelfCoef_self.Location = new System.Drawing.Point(402, 157);
            this.uC_SelfCoef_self.Name = "uC_SelfCoef_self";
            this.uC_SelfCoef_self.Size = new System.Drawing.Size(209, 132);
            this.uC_SelfCoef_self.TabIndex = 4;
            // 
            // uC_NearModCoefAv_modAv
            // 
            this.uC_NearModCoefAv_modAv.AutoScroll = true;
            this.uC_NearModCoefAv_modAv.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_NearModCoefAv_modAv.CaculateDelayExpectTime = 4000;
            this.uC_NearModCoefAv_modAv.LEDDisplayInfo = null;
            this.uC_NearModCoefAv_modAv.Location = new System.Drawing.Point(523, 34);
            this.uC_NearModCoefAv_modAv.Name = "uC_NearModCoefAv_modAv";
            this.uC_NearModCoefAv_modAv.SelectedPortName = "";
            this.uC_NearModCoefAv_modAv.ServerProxy = null;
            this.uC_NearModCoefAv_modAv.Size = new System.Drawing.Size(189, 102);
            this.uC_NearModCoefAv_modAv.TabIndex = 2;
            this.uC_NearModCoefAv_modAv.CompletedGetCoefsEvent += new SyveTra.GigabitSystem.UI.CompletedCoefsEventHandler(this.uC_NearModCoefAv_modAv_CompletedGetCoefsEvent);
            this.uC_NearModCoefAv_modAv.CompletedGetAdjustMatrixEvent += new SyveTra.GigabitSystem.UI.CompletedAdjustMatrixEventHandler(this.uC_NearModCoefAv_modAv_CompletedGetAdjustMatrixEvent);
            // 
            // uC_NearSBCoefAv_sbAv
            // 
            this.uC_NearSBCoefAv_sbAv.AutoScroll = true;
            this.uC_NearSBCoefAv_sbAv.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_NearSBCoefAv_sbAv.CaculateDelayExpectTime = 4000;
            this.uC_NearSBCoefAv_sbAv.LEDDisplayInfo = null;
            this.uC_NearSBCoefAv_sbAv.Location = new System.Drawing.Point(298, 34);
            this.uC_NearSBCoefAv_sbAv.Name = "uC_NearSBCoefAv_sbAv";
            this.uC_NearSBCoefAv_sbAv.SelectedPortName = "";
            this.uC_NearSBCoefAv_sbAv.ServerProxy = null;
            this.uC_NearSBCoefAv_sbAv.Size = new System.Drawing.Size(189, 102);
            this.uC_NearSBCoefAv_sbAv.TabIndex = 1;
            this.uC_NearSBCoefAv_sbAv.CompletedGetCoefsEvent += new SyveTra.GigabitSystem.UI.CompletedCoefsEventHandler(this.uC_NearSBCoefAv_sbAv_CompletedGetCoefsEvent);
            this.uC_NearSBCoefAv_sbAv.CompletedGetAdjustMatrixEvent += new SyveTra.GigabitSystem.UI.CompletedAdjustMatrixEventHandler(this.uC_NearSBCoefAv_sbAv_CompletedGetAdjustMatrixEvent);
            // 
            // uC_CoefFromHW_coef
            // 
            this.uC_CoefFromHW_coef.AutoScroll = true;
            this.uC_CoefFromHW_coef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_CoefFromHW_coef.CaculateDelayExpectTime = 4000;
            this.uC_CoefFromHW_coef.LEDDisplayInfo = null;
            this.uC_CoefFromHW_coef.Location = new System.Drawing.Point(90, 203);
            this.uC_CoefFromHW_coef.Name = "uC_CoefFromHW_coef";
            this.uC_CoefFromHW_coef.SelectedPortName = "";
            this.uC_CoefFromHW_coef.ServerProxy = null;
            this.uC_CoefFromHW_coef.Size = new System.Drawing.Size(134, 76);
            this.uC_CoefFromHW_coef.TabIndex = 3;
            this.uC_CoefFromHW_coef.CompletedGetCoefsEvent += new SyveTra.GigabitSystem.UI.CompletedCoefsEventHandler(this.uC_CoefFromHW_coef_CompletedGetCoefsEvent);
            // 
            // UC_CoefsSource_Old
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_store);
            this.Controls.Add(this.panel_modeSelected);
            this.Controls.Add(this.seperatePanel_coefsSource);
            this.Name = "UC_CoefsSource";
            this.Size = new System.Drawing.Size(744, 436);
            this.Load += new System.EventHandler(this.UC_CoefsSource_Load);
            this.panel_modeSelected.ResumeLayout(false);
            this.panel_store.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UC_CoefFromDB_New                                         uC_CoefFromDB_coef;
        private Nova.Control.Panel.SeperatePanel seperatePanel_coefsSource;
        private System.Windows.Forms.Panel panel_modeSelected;
        private System.Windows.Forms.RadioButton radioButton_HW;
        private System.Windows.Forms.RadioButton radioButton_database;
        private System.Windows.Forms.Panel panel_store;
        private UC_CoefFromHW uC_CoefFromHW_coef;
        private System.Windows.Forms.RadioButton radioButton_nearModules;
        private System.Windows.Forms.RadioButton radioButton_nearSbAv;
        private UC_NearSBCoefAv uC_NearSBCoefAv_sbAv;
        private UC_NearModCoefAv uC_NearModCoefAv_modAv;
        private System.Windows.Forms.RadioButton radioButton_itself;
        private UC_StaticText uC_SelfCoef_self;
    }
}
