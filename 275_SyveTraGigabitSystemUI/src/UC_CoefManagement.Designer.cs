namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CoefManagement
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

        private void InitializeComponent()
        {
            this.seperatePanel_selectOperation = new Nova.Control.Panel.SeperatePanel();
            this.groupBox_operationSelect = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.temperatureCoefsUpload = new System.Windows.Forms.LinkLabel();
            this.seperatePanel1 = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_SetMultiLayerCorrectionThreshold = new Nova.Control.Panel.SeperatePanel();
            this.linkLabel_SetMultiLayerCorrectionThreshold = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ModuleFlash = new System.Windows.Forms.LinkLabel();
            this.seperatePanel_LampPlateFlash = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_FactoryUploadCoef = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_ReSetCoefs = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_eraseCoefs = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_coefAdjust = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_changeModule = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_changeScanBD = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_saveToDatabase = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_resendCoef = new Nova.Control.Panel.SeperatePanel();
            this.pictureBox_Switch = new System.Windows.Forms.PictureBox();
            this.pictureBox_FactoryUploadCoef = new System.Windows.Forms.PictureBox();
            this.pictureBox_ReSetCoefs = new System.Windows.Forms.PictureBox();
            this.pictureBox_eraseCoefs = new System.Windows.Forms.PictureBox();
            this.pictureBox_coefAdjust = new System.Windows.Forms.PictureBox();
            this.pictureBox_changeModule = new System.Windows.Forms.PictureBox();
            this.pictureBox_changeScanBD = new System.Windows.Forms.PictureBox();
            this.pictureBox_saveToDatabase = new System.Windows.Forms.PictureBox();
            this.pictureBox_resendCoef = new System.Windows.Forms.PictureBox();
            this.linkLabel_Switch = new System.Windows.Forms.LinkLabel();
            this.linkLabel_FactoryUploadCoef = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ReSetCoefs = new System.Windows.Forms.LinkLabel();
            this.linkLabel_eraseCoefs = new System.Windows.Forms.LinkLabel();
            this.linkLabel_coefAdjust = new System.Windows.Forms.LinkLabel();
            this.linkLabel_resendCoef = new System.Windows.Forms.LinkLabel();
            this.linkLabel_changeModule = new System.Windows.Forms.LinkLabel();
            this.linkLabel_saveToDatabase = new System.Windows.Forms.LinkLabel();
            this.linkLabel_changeScanBD = new System.Windows.Forms.LinkLabel();
            this.groupBox_operationSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Switch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FactoryUploadCoef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ReSetCoefs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_eraseCoefs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_coefAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_changeModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_changeScanBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_resendCoef)).BeginInit();
            this.SuspendLayout();
            // 
            // seperatePanel_selectOperation
            // 
            this.seperatePanel_selectOperation.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_selectOperation.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperatePanel_selectOperation.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_selectOperation.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_selectOperation.Location = new System.Drawing.Point(3, 17);
            this.seperatePanel_selectOperation.Name = "seperatePanel_selectOperation";
            this.seperatePanel_selectOperation.SeperateLineHeight = 2;
            this.seperatePanel_selectOperation.Size = new System.Drawing.Size(777, 20);
            this.seperatePanel_selectOperation.TabIndex = 0;
            this.seperatePanel_selectOperation.Text = "操作选择";
            // 
            // groupBox_operationSelect
            // 
            this.groupBox_operationSelect.Controls.Add(this.pictureBox1);
            this.groupBox_operationSelect.Controls.Add(this.temperatureCoefsUpload);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel1);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_SetMultiLayerCorrectionThreshold);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_SetMultiLayerCorrectionThreshold);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_ModuleFlash);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_LampPlateFlash);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_FactoryUploadCoef);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_ReSetCoefs);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_eraseCoefs);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_coefAdjust);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_changeModule);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_changeScanBD);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_saveToDatabase);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_resendCoef);
            this.groupBox_operationSelect.Controls.Add(this.pictureBox_Switch);
            this.groupBox_operationSelect.Controls.Add(this.pictureBox_FactoryUploadCoef);
            this.groupBox_operationSelect.Controls.Add(this.pictureBox_ReSetCoefs);
            this.groupBox_operationSelect.Controls.Add(this.pictureBox_eraseCoefs);
            this.groupBox_operationSelect.Controls.Add(this.pictureBox_coefAdjust);
            this.groupBox_operationSelect.Controls.Add(this.pictureBox_changeModule);
            this.groupBox_operationSelect.Controls.Add(this.pictureBox_changeScanBD);
            this.groupBox_operationSelect.Controls.Add(this.pictureBox_saveToDatabase);
            this.groupBox_operationSelect.Controls.Add(this.pictureBox_resendCoef);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_Switch);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_FactoryUploadCoef);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_ReSetCoefs);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_eraseCoefs);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_coefAdjust);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_resendCoef);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_changeModule);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_saveToDatabase);
            this.groupBox_operationSelect.Controls.Add(this.linkLabel_changeScanBD);
            this.groupBox_operationSelect.Controls.Add(this.seperatePanel_selectOperation);
            this.groupBox_operationSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_operationSelect.Location = new System.Drawing.Point(0, 0);
            this.groupBox_operationSelect.Name = "groupBox_operationSelect";
            this.groupBox_operationSelect.Size = new System.Drawing.Size(783, 586);
            this.groupBox_operationSelect.TabIndex = 0;
            this.groupBox_operationSelect.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_update;
            this.pictureBox1.Location = new System.Drawing.Point(21, 493);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 63;
            this.pictureBox1.TabStop = false;
            // 
            // temperatureCoefsUpload
            // 
            this.temperatureCoefsUpload.AutoEllipsis = true;
            this.temperatureCoefsUpload.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.temperatureCoefsUpload.LinkColor = System.Drawing.Color.Black;
            this.temperatureCoefsUpload.Location = new System.Drawing.Point(49, 495);
            this.temperatureCoefsUpload.Name = "temperatureCoefsUpload";
            this.temperatureCoefsUpload.Size = new System.Drawing.Size(688, 20);
            this.temperatureCoefsUpload.TabIndex = 62;
            this.temperatureCoefsUpload.TabStop = true;
            this.temperatureCoefsUpload.Text = "热力系数上传";
            this.temperatureCoefsUpload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.temperatureCoefsUpload_LinkClicked);
            // 
            // seperatePanel1
            // 
            this.seperatePanel1.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel1.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel1.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel1.Location = new System.Drawing.Point(-9, 518);
            this.seperatePanel1.Name = "seperatePanel1";
            this.seperatePanel1.SeperateLineHeight = 2;
            this.seperatePanel1.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel1.TabIndex = 61;
            this.seperatePanel1.Text = "    ";
            // 
            // seperatePanel_SetMultiLayerCorrectionThreshold
            // 
            this.seperatePanel_SetMultiLayerCorrectionThreshold.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_SetMultiLayerCorrectionThreshold.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_SetMultiLayerCorrectionThreshold.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_SetMultiLayerCorrectionThreshold.Location = new System.Drawing.Point(-9, 545);
            this.seperatePanel_SetMultiLayerCorrectionThreshold.Name = "seperatePanel_SetMultiLayerCorrectionThreshold";
            this.seperatePanel_SetMultiLayerCorrectionThreshold.SeperateLineHeight = 2;
            this.seperatePanel_SetMultiLayerCorrectionThreshold.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_SetMultiLayerCorrectionThreshold.TabIndex = 60;
            this.seperatePanel_SetMultiLayerCorrectionThreshold.Text = "    ";
            // 
            // linkLabel_SetMultiLayerCorrectionThreshold
            // 
            this.linkLabel_SetMultiLayerCorrectionThreshold.AutoEllipsis = true;
            this.linkLabel_SetMultiLayerCorrectionThreshold.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_SetMultiLayerCorrectionThreshold.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_SetMultiLayerCorrectionThreshold.Location = new System.Drawing.Point(40, 522);
            this.linkLabel_SetMultiLayerCorrectionThreshold.Name = "linkLabel_SetMultiLayerCorrectionThreshold";
            this.linkLabel_SetMultiLayerCorrectionThreshold.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_SetMultiLayerCorrectionThreshold.TabIndex = 59;
            this.linkLabel_SetMultiLayerCorrectionThreshold.TabStop = true;
            this.linkLabel_SetMultiLayerCorrectionThreshold.Text = "多层校正阈值调节";
            this.linkLabel_SetMultiLayerCorrectionThreshold.Visible = false;
            this.linkLabel_SetMultiLayerCorrectionThreshold.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_SetMultiLayerCorrectionThreshold_LinkClicked);
            // 
            // linkLabel_ModuleFlash
            // 
            this.linkLabel_ModuleFlash.AutoEllipsis = true;
            this.linkLabel_ModuleFlash.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_ModuleFlash.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_ModuleFlash.Location = new System.Drawing.Point(49, 450);
            this.linkLabel_ModuleFlash.Name = "linkLabel_ModuleFlash";
            this.linkLabel_ModuleFlash.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_ModuleFlash.TabIndex = 58;
            this.linkLabel_ModuleFlash.TabStop = true;
            this.linkLabel_ModuleFlash.Text = "灯板Flash";
            this.linkLabel_ModuleFlash.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ModuleFlash_LinkClicked);
            // 
            // seperatePanel_LampPlateFlash
            // 
            this.seperatePanel_LampPlateFlash.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_LampPlateFlash.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_LampPlateFlash.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_LampPlateFlash.Location = new System.Drawing.Point(-9, 480);
            this.seperatePanel_LampPlateFlash.Name = "seperatePanel_LampPlateFlash";
            this.seperatePanel_LampPlateFlash.SeperateLineHeight = 2;
            this.seperatePanel_LampPlateFlash.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_LampPlateFlash.TabIndex = 57;
            this.seperatePanel_LampPlateFlash.Text = "    ";
            // 
            // seperatePanel_FactoryUploadCoef
            // 
            this.seperatePanel_FactoryUploadCoef.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_FactoryUploadCoef.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_FactoryUploadCoef.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_FactoryUploadCoef.Location = new System.Drawing.Point(-9, 430);
            this.seperatePanel_FactoryUploadCoef.Name = "seperatePanel_FactoryUploadCoef";
            this.seperatePanel_FactoryUploadCoef.SeperateLineHeight = 2;
            this.seperatePanel_FactoryUploadCoef.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_FactoryUploadCoef.TabIndex = 56;
            this.seperatePanel_FactoryUploadCoef.Text = "    ";
            // 
            // seperatePanel_ReSetCoefs
            // 
            this.seperatePanel_ReSetCoefs.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_ReSetCoefs.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_ReSetCoefs.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_ReSetCoefs.Location = new System.Drawing.Point(-9, 380);
            this.seperatePanel_ReSetCoefs.Name = "seperatePanel_ReSetCoefs";
            this.seperatePanel_ReSetCoefs.SeperateLineHeight = 2;
            this.seperatePanel_ReSetCoefs.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_ReSetCoefs.TabIndex = 55;
            this.seperatePanel_ReSetCoefs.Text = "    ";
            // 
            // seperatePanel_eraseCoefs
            // 
            this.seperatePanel_eraseCoefs.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_eraseCoefs.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_eraseCoefs.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_eraseCoefs.Location = new System.Drawing.Point(-9, 330);
            this.seperatePanel_eraseCoefs.Name = "seperatePanel_eraseCoefs";
            this.seperatePanel_eraseCoefs.SeperateLineHeight = 2;
            this.seperatePanel_eraseCoefs.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_eraseCoefs.TabIndex = 54;
            this.seperatePanel_eraseCoefs.Text = "    ";
            // 
            // seperatePanel_coefAdjust
            // 
            this.seperatePanel_coefAdjust.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_coefAdjust.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_coefAdjust.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_coefAdjust.Location = new System.Drawing.Point(-9, 280);
            this.seperatePanel_coefAdjust.Name = "seperatePanel_coefAdjust";
            this.seperatePanel_coefAdjust.SeperateLineHeight = 2;
            this.seperatePanel_coefAdjust.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_coefAdjust.TabIndex = 53;
            this.seperatePanel_coefAdjust.Text = "    ";
            // 
            // seperatePanel_changeModule
            // 
            this.seperatePanel_changeModule.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_changeModule.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_changeModule.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_changeModule.Location = new System.Drawing.Point(-9, 230);
            this.seperatePanel_changeModule.Name = "seperatePanel_changeModule";
            this.seperatePanel_changeModule.SeperateLineHeight = 2;
            this.seperatePanel_changeModule.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_changeModule.TabIndex = 52;
            this.seperatePanel_changeModule.Text = "    ";
            // 
            // seperatePanel_changeScanBD
            // 
            this.seperatePanel_changeScanBD.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_changeScanBD.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_changeScanBD.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_changeScanBD.Location = new System.Drawing.Point(-9, 180);
            this.seperatePanel_changeScanBD.Name = "seperatePanel_changeScanBD";
            this.seperatePanel_changeScanBD.SeperateLineHeight = 2;
            this.seperatePanel_changeScanBD.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_changeScanBD.TabIndex = 51;
            this.seperatePanel_changeScanBD.Text = "    ";
            // 
            // seperatePanel_saveToDatabase
            // 
            this.seperatePanel_saveToDatabase.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_saveToDatabase.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_saveToDatabase.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_saveToDatabase.Location = new System.Drawing.Point(-9, 130);
            this.seperatePanel_saveToDatabase.Name = "seperatePanel_saveToDatabase";
            this.seperatePanel_saveToDatabase.SeperateLineHeight = 2;
            this.seperatePanel_saveToDatabase.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_saveToDatabase.TabIndex = 50;
            this.seperatePanel_saveToDatabase.Text = "    ";
            // 
            // seperatePanel_resendCoef
            // 
            this.seperatePanel_resendCoef.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_resendCoef.GradualStartColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.seperatePanel_resendCoef.GradualStopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatePanel_resendCoef.Location = new System.Drawing.Point(-9, 80);
            this.seperatePanel_resendCoef.Name = "seperatePanel_resendCoef";
            this.seperatePanel_resendCoef.SeperateLineHeight = 2;
            this.seperatePanel_resendCoef.Size = new System.Drawing.Size(770, 1);
            this.seperatePanel_resendCoef.TabIndex = 49;
            this.seperatePanel_resendCoef.Text = "    ";
            // 
            // pictureBox_Switch
            // 
            this.pictureBox_Switch.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_flash;
            this.pictureBox_Switch.Location = new System.Drawing.Point(21, 445);
            this.pictureBox_Switch.Name = "pictureBox_Switch";
            this.pictureBox_Switch.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_Switch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Switch.TabIndex = 48;
            this.pictureBox_Switch.TabStop = false;
            // 
            // pictureBox_FactoryUploadCoef
            // 
            this.pictureBox_FactoryUploadCoef.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_factory;
            this.pictureBox_FactoryUploadCoef.Location = new System.Drawing.Point(21, 393);
            this.pictureBox_FactoryUploadCoef.Name = "pictureBox_FactoryUploadCoef";
            this.pictureBox_FactoryUploadCoef.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_FactoryUploadCoef.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_FactoryUploadCoef.TabIndex = 47;
            this.pictureBox_FactoryUploadCoef.TabStop = false;
            // 
            // pictureBox_ReSetCoefs
            // 
            this.pictureBox_ReSetCoefs.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_reset;
            this.pictureBox_ReSetCoefs.Location = new System.Drawing.Point(21, 341);
            this.pictureBox_ReSetCoefs.Name = "pictureBox_ReSetCoefs";
            this.pictureBox_ReSetCoefs.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_ReSetCoefs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_ReSetCoefs.TabIndex = 46;
            this.pictureBox_ReSetCoefs.TabStop = false;
            // 
            // pictureBox_eraseCoefs
            // 
            this.pictureBox_eraseCoefs.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_erasure;
            this.pictureBox_eraseCoefs.Location = new System.Drawing.Point(21, 291);
            this.pictureBox_eraseCoefs.Name = "pictureBox_eraseCoefs";
            this.pictureBox_eraseCoefs.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_eraseCoefs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_eraseCoefs.TabIndex = 45;
            this.pictureBox_eraseCoefs.TabStop = false;
            // 
            // pictureBox_coefAdjust
            // 
            this.pictureBox_coefAdjust.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_adjust;
            this.pictureBox_coefAdjust.Location = new System.Drawing.Point(21, 241);
            this.pictureBox_coefAdjust.Name = "pictureBox_coefAdjust";
            this.pictureBox_coefAdjust.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_coefAdjust.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_coefAdjust.TabIndex = 44;
            this.pictureBox_coefAdjust.TabStop = false;
            // 
            // pictureBox_changeModule
            // 
            this.pictureBox_changeModule.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_plate;
            this.pictureBox_changeModule.Location = new System.Drawing.Point(21, 192);
            this.pictureBox_changeModule.Name = "pictureBox_changeModule";
            this.pictureBox_changeModule.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_changeModule.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_changeModule.TabIndex = 43;
            this.pictureBox_changeModule.TabStop = false;
            // 
            // pictureBox_changeScanBD
            // 
            this.pictureBox_changeScanBD.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_card;
            this.pictureBox_changeScanBD.Location = new System.Drawing.Point(21, 141);
            this.pictureBox_changeScanBD.Name = "pictureBox_changeScanBD";
            this.pictureBox_changeScanBD.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_changeScanBD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_changeScanBD.TabIndex = 42;
            this.pictureBox_changeScanBD.TabStop = false;
            // 
            // pictureBox_saveToDatabase
            // 
            this.pictureBox_saveToDatabase.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_save;
            this.pictureBox_saveToDatabase.Location = new System.Drawing.Point(21, 93);
            this.pictureBox_saveToDatabase.Name = "pictureBox_saveToDatabase";
            this.pictureBox_saveToDatabase.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_saveToDatabase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_saveToDatabase.TabIndex = 41;
            this.pictureBox_saveToDatabase.TabStop = false;
            // 
            // pictureBox_resendCoef
            // 
            this.pictureBox_resendCoef.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.coefficient_update;
            this.pictureBox_resendCoef.Location = new System.Drawing.Point(21, 44);
            this.pictureBox_resendCoef.Name = "pictureBox_resendCoef";
            this.pictureBox_resendCoef.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_resendCoef.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_resendCoef.TabIndex = 40;
            this.pictureBox_resendCoef.TabStop = false;
            // 
            // linkLabel_Switch
            // 
            this.linkLabel_Switch.AutoEllipsis = true;
            this.linkLabel_Switch.LinkColor = System.Drawing.Color.Blue;
            this.linkLabel_Switch.Location = new System.Drawing.Point(49, 549);
            this.linkLabel_Switch.Name = "linkLabel_Switch";
            this.linkLabel_Switch.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_Switch.TabIndex = 39;
            this.linkLabel_Switch.TabStop = true;
            this.linkLabel_Switch.Text = "9.开关";
            this.linkLabel_Switch.Visible = false;
            this.linkLabel_Switch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Switch_LinkClicked);
            // 
            // linkLabel_FactoryUploadCoef
            // 
            this.linkLabel_FactoryUploadCoef.AutoEllipsis = true;
            this.linkLabel_FactoryUploadCoef.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_FactoryUploadCoef.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_FactoryUploadCoef.Location = new System.Drawing.Point(49, 398);
            this.linkLabel_FactoryUploadCoef.Name = "linkLabel_FactoryUploadCoef";
            this.linkLabel_FactoryUploadCoef.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_FactoryUploadCoef.TabIndex = 38;
            this.linkLabel_FactoryUploadCoef.TabStop = true;
            this.linkLabel_FactoryUploadCoef.Text = "上传系数(工厂使用)";
            this.linkLabel_FactoryUploadCoef.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_FactoryUploadCoef_LinkClicked);
            // 
            // linkLabel_ReSetCoefs
            // 
            this.linkLabel_ReSetCoefs.AutoEllipsis = true;
            this.linkLabel_ReSetCoefs.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_ReSetCoefs.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_ReSetCoefs.Location = new System.Drawing.Point(49, 346);
            this.linkLabel_ReSetCoefs.Name = "linkLabel_ReSetCoefs";
            this.linkLabel_ReSetCoefs.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_ReSetCoefs.TabIndex = 37;
            this.linkLabel_ReSetCoefs.TabStop = true;
            this.linkLabel_ReSetCoefs.Text = "重新设置校正系数";
            this.linkLabel_ReSetCoefs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ReSetCoefs_LinkClicked);
            // 
            // linkLabel_eraseCoefs
            // 
            this.linkLabel_eraseCoefs.AutoEllipsis = true;
            this.linkLabel_eraseCoefs.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_eraseCoefs.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_eraseCoefs.Location = new System.Drawing.Point(49, 296);
            this.linkLabel_eraseCoefs.Name = "linkLabel_eraseCoefs";
            this.linkLabel_eraseCoefs.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_eraseCoefs.TabIndex = 36;
            this.linkLabel_eraseCoefs.TabStop = true;
            this.linkLabel_eraseCoefs.Text = "擦除或重载校正系数";
            this.linkLabel_eraseCoefs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_eraseCoefs_LinkClicked);
            // 
            // linkLabel_coefAdjust
            // 
            this.linkLabel_coefAdjust.AutoEllipsis = true;
            this.linkLabel_coefAdjust.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_coefAdjust.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_coefAdjust.Location = new System.Drawing.Point(49, 246);
            this.linkLabel_coefAdjust.Name = "linkLabel_coefAdjust";
            this.linkLabel_coefAdjust.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_coefAdjust.TabIndex = 35;
            this.linkLabel_coefAdjust.TabStop = true;
            this.linkLabel_coefAdjust.Text = "系数调整(全屏部分区域颜色不一致)";
            this.linkLabel_coefAdjust.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_coefAdjust_LinkClicked);
            // 
            // linkLabel_resendCoef
            // 
            this.linkLabel_resendCoef.AutoEllipsis = true;
            this.linkLabel_resendCoef.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_resendCoef.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_resendCoef.Location = new System.Drawing.Point(49, 49);
            this.linkLabel_resendCoef.Name = "linkLabel_resendCoef";
            this.linkLabel_resendCoef.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_resendCoef.TabIndex = 31;
            this.linkLabel_resendCoef.TabStop = true;
            this.linkLabel_resendCoef.Text = "上传系数";
            this.linkLabel_resendCoef.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_resendCoef_LinkClicked);
            // 
            // linkLabel_changeModule
            // 
            this.linkLabel_changeModule.AutoEllipsis = true;
            this.linkLabel_changeModule.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_changeModule.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_changeModule.Location = new System.Drawing.Point(49, 197);
            this.linkLabel_changeModule.Name = "linkLabel_changeModule";
            this.linkLabel_changeModule.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_changeModule.TabIndex = 34;
            this.linkLabel_changeModule.TabStop = true;
            this.linkLabel_changeModule.Text = "设置新灯板参数";
            this.linkLabel_changeModule.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_changeModule_LinkClicked);
            // 
            // linkLabel_saveToDatabase
            // 
            this.linkLabel_saveToDatabase.AutoEllipsis = true;
            this.linkLabel_saveToDatabase.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_saveToDatabase.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_saveToDatabase.Location = new System.Drawing.Point(49, 98);
            this.linkLabel_saveToDatabase.Name = "linkLabel_saveToDatabase";
            this.linkLabel_saveToDatabase.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_saveToDatabase.TabIndex = 32;
            this.linkLabel_saveToDatabase.TabStop = true;
            this.linkLabel_saveToDatabase.Text = "保存校正系数到数据库";
            this.linkLabel_saveToDatabase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_saveToDatabase_LinkClicked);
            // 
            // linkLabel_changeScanBD
            // 
            this.linkLabel_changeScanBD.AutoEllipsis = true;
            this.linkLabel_changeScanBD.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_changeScanBD.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_changeScanBD.Location = new System.Drawing.Point(49, 146);
            this.linkLabel_changeScanBD.Name = "linkLabel_changeScanBD";
            this.linkLabel_changeScanBD.Size = new System.Drawing.Size(688, 20);
            this.linkLabel_changeScanBD.TabIndex = 33;
            this.linkLabel_changeScanBD.TabStop = true;
            this.linkLabel_changeScanBD.Text = "设置新接收卡参数";
            this.linkLabel_changeScanBD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_changeScanBD_LinkClicked);
            // 
            // UC_CoefManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_operationSelect);
            this.Name = "UC_CoefManagement";
            this.Size = new System.Drawing.Size(783, 586);
            this.Load += new System.EventHandler(this.UC_CoefManagement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UC_CoefManagement_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UC_CoefManagement_KeyUp);
            this.groupBox_operationSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Switch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FactoryUploadCoef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ReSetCoefs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_eraseCoefs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_coefAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_changeModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_changeScanBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_saveToDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_resendCoef)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.Panel.SeperatePanel seperatePanel_selectOperation;
        private System.Windows.Forms.GroupBox groupBox_operationSelect;
        private Nova.Control.Panel.SeperatePanel seperatePanel_LampPlateFlash;
        private Nova.Control.Panel.SeperatePanel seperatePanel_FactoryUploadCoef;
        private Nova.Control.Panel.SeperatePanel seperatePanel_ReSetCoefs;
        private Nova.Control.Panel.SeperatePanel seperatePanel_eraseCoefs;
        private Nova.Control.Panel.SeperatePanel seperatePanel_coefAdjust;
        private Nova.Control.Panel.SeperatePanel seperatePanel_changeModule;
        private Nova.Control.Panel.SeperatePanel seperatePanel_changeScanBD;
        private Nova.Control.Panel.SeperatePanel seperatePanel_saveToDatabase;
        private Nova.Control.Panel.SeperatePanel seperatePanel_resendCoef;
        private System.Windows.Forms.PictureBox pictureBox_Switch;
        private System.Windows.Forms.PictureBox pictureBox_FactoryUploadCoef;
        private System.Windows.Forms.PictureBox pictureBox_ReSetCoefs;
        private System.Windows.Forms.PictureBox pictureBox_eraseCoefs;
        private System.Windows.Forms.PictureBox pictureBox_coefAdjust;
        private System.Windows.Forms.PictureBox pictureBox_changeModule;
        private System.Windows.Forms.PictureBox pictureBox_changeScanBD;
        private System.Windows.Forms.PictureBox pictureBox_saveToDatabase;
        private System.Windows.Forms.PictureBox pictureBox_resendCoef;
        private System.Windows.Forms.LinkLabel linkLabel_Switch;
        private System.Windows.Forms.LinkLabel linkLabel_FactoryUploadCoef;
        private System.Windows.Forms.LinkLabel linkLabel_ReSetCoefs;
        private System.Windows.Forms.LinkLabel linkLabel_eraseCoefs;
        private System.Windows.Forms.LinkLabel linkLabel_coefAdjust;
        private System.Windows.Forms.LinkLabel linkLabel_resendCoef;
        private System.Windows.Forms.LinkLabel linkLabel_changeModule;
        private System.Windows.Forms.LinkLabel linkLabel_saveToDatabase;
        private System.Windows.Forms.LinkLabel linkLabel_changeScanBD;
        private Nova.Control.Panel.SeperatePanel seperatePanel_SetMultiLayerCorrectionThreshold;
        private System.Windows.Forms.LinkLabel linkLabel_SetMultiLayerCorrectionThreshold;
        private System.Windows.Forms.LinkLabel linkLabel_ModuleFlash;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel temperatureCoefsUpload;
        private Nova.Control.Panel.SeperatePanel seperatePanel1;
    }
}
