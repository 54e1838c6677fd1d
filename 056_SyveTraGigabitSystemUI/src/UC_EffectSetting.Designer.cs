namespace SyveTra.GigabitSystem.UI
{
    partial class UC_EffectSetting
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
            this.components = new System.ComponentModel.Container();
            this.groupBox_funcSetting = new System.Windows.Forms.GroupBox();
            this.panel_picTimeSet = new System.Windows.Forms.Panel();
            this.label_picTime = new System.Windows.Forms.Label();
            this.numericUpDown_startPictureTime = new System.Windows.Forms.NumericUpDown();
            this.label_second = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_noSignalPrestore = new System.Windows.Forms.RadioButton();
            this.radioButton_noSignalBlack = new System.Windows.Forms.RadioButton();
            this.radioButton_noSignalLastFrame = new System.Windows.Forms.RadioButton();
            this.crystalButton_savePara = new Nova.Control.CrystalButton();
            this.crystalButton_sendNoSignalMode = new Nova.Control.CrystalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_offlinePrestore = new System.Windows.Forms.RadioButton();
            this.radioButton_offlineBlack = new System.Windows.Forms.RadioButton();
            this.radioButton_offlineLastFrame = new System.Windows.Forms.RadioButton();
            this.seperatePanel_noDVI = new Nova.Control.Panel.SeperatePanel();
            this.checkBox_isStartPicture = new System.Windows.Forms.CheckBox();
            this.seperatePanel_noSiglePicture = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_startPicture = new Nova.Control.Panel.SeperatePanel();
            this.crystalButton_checkHWPic = new Nova.Control.CrystalButton();
            this.crystalButton_savePicture = new Nova.Control.CrystalButton();
            this.groupBox_prestorePicture = new System.Windows.Forms.GroupBox();
            this.IsExtendScreen = new System.Windows.Forms.CheckBox();
            this.groupBox_effectSetting = new System.Windows.Forms.GroupBox();
            this.crystalButton_testEffect = new Nova.Control.CrystalButton();
            this.comboBox_oneCabinetEffect = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_fullScreenEffect = new Nova.Control.ComboBoxWithTooltip();
            this.radioButton_oneCabinetEffect = new System.Windows.Forms.RadioButton();
            this.radioButton_fullScreenEffect = new System.Windows.Forms.RadioButton();
            this.crystalButton_selPicPath = new Nova.Control.CrystalButton();
            this.textBox_pictureFileName = new System.Windows.Forms.TextBox();
            this.label_selectPic = new System.Windows.Forms.Label();
            this.timer_resetCheckHWPic = new System.Windows.Forms.Timer(this.components);
            this.toolTip_showTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_funcSetting.SuspendLayout();
            this.panel_picTimeSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_startPictureTime)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_prestorePicture.SuspendLayout();
            this.groupBox_effectSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_funcSetting
            // 
            this.groupBox_funcSetting.Controls.Add(this.panel_picTimeSet);
            this.groupBox_funcSetting.Controls.Add(this.panel2);
            this.groupBox_funcSetting.Controls.Add(this.crystalButton_savePara);
            this.groupBox_funcSetting.Controls.Add(this.crystalButton_sendNoSignalMode);
            this.groupBox_funcSetting.Controls.Add(this.panel1);
            this.groupBox_funcSetting.Controls.Add(this.seperatePanel_noDVI);
            this.groupBox_funcSetting.Controls.Add(this.checkBox_isStartPicture);
            this.groupBox_funcSetting.Controls.Add(this.seperatePanel_noSiglePicture);
            this.groupBox_funcSetting.Controls.Add(this.seperatePanel_startPicture);
            this.groupBox_funcSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_funcSetting.Location = new System.Drawing.Point(0, 190);
            this.groupBox_funcSetting.Name = "groupBox_funcSetting";
            this.groupBox_funcSetting.Size = new System.Drawing.Size(391, 278);
            this.groupBox_funcSetting.TabIndex = 1;
            this.groupBox_funcSetting.TabStop = false;
            this.groupBox_funcSetting.Text = "功能设置";
            // 
            // panel_picTimeSet
            // 
            this.panel_picTimeSet.Controls.Add(this.label_picTime);
            this.panel_picTimeSet.Controls.Add(this.numericUpDown_startPictureTime);
            this.panel_picTimeSet.Controls.Add(this.label_second);
            this.panel_picTimeSet.Enabled = false;
            this.panel_picTimeSet.Location = new System.Drawing.Point(126, 42);
            this.panel_picTimeSet.Name = "panel_picTimeSet";
            this.panel_picTimeSet.Size = new System.Drawing.Size(200, 35);
            this.panel_picTimeSet.TabIndex = 1;
            // 
            // label_picTime
            // 
            this.label_picTime.AutoEllipsis = true;
            this.label_picTime.Location = new System.Drawing.Point(12, 10);
            this.label_picTime.Name = "label_picTime";
            this.label_picTime.Size = new System.Drawing.Size(84, 20);
            this.label_picTime.TabIndex = 2;
            this.label_picTime.Text = "画面时间：";
            // 
            // numericUpDown_startPictureTime
            // 
            this.numericUpDown_startPictureTime.Location = new System.Drawing.Point(102, 5);
            this.numericUpDown_startPictureTime.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_startPictureTime.Name = "numericUpDown_startPictureTime";
            this.numericUpDown_startPictureTime.Size = new System.Drawing.Size(54, 21);
            this.numericUpDown_startPictureTime.TabIndex = 0;
            this.numericUpDown_startPictureTime.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_startPictureTime.ValueChanged += new System.EventHandler(this.numericUpDown_startPictureTime_ValueChanged);
            // 
            // label_second
            // 
            this.label_second.AutoEllipsis = true;
            this.label_second.Location = new System.Drawing.Point(162, 9);
            this.label_second.Name = "label_second";
            this.label_second.Size = new System.Drawing.Size(35, 12);
            this.label_second.TabIndex = 7;
            this.label_second.Text = "秒";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton_noSignalPrestore);
            this.panel2.Controls.Add(this.radioButton_noSignalBlack);
            this.panel2.Controls.Add(this.radioButton_noSignalLastFrame);
            this.panel2.Location = new System.Drawing.Point(6, 181);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(385, 49);
            this.panel2.TabIndex = 3;
            // 
            // radioButton_noSignalPrestore
            // 
            this.radioButton_noSignalPrestore.AutoEllipsis = true;
            this.radioButton_noSignalPrestore.Location = new System.Drawing.Point(252, 14);
            this.radioButton_noSignalPrestore.Name = "radioButton_noSignalPrestore";
            this.radioButton_noSignalPrestore.Size = new System.Drawing.Size(108, 20);
            this.radioButton_noSignalPrestore.TabIndex = 2;
            this.radioButton_noSignalPrestore.TabStop = true;
            this.radioButton_noSignalPrestore.Text = "预存画面";
            this.radioButton_noSignalPrestore.UseVisualStyleBackColor = true;
            this.radioButton_noSignalPrestore.CheckedChanged += new System.EventHandler(this.radioButton_noSignal_CheckedChanged);
            // 
            // radioButton_noSignalBlack
            // 
            this.radioButton_noSignalBlack.AutoEllipsis = true;
            this.radioButton_noSignalBlack.Checked = true;
            this.radioButton_noSignalBlack.Location = new System.Drawing.Point(12, 14);
            this.radioButton_noSignalBlack.Name = "radioButton_noSignalBlack";
            this.radioButton_noSignalBlack.Size = new System.Drawing.Size(80, 20);
            this.radioButton_noSignalBlack.TabIndex = 0;
            this.radioButton_noSignalBlack.TabStop = true;
            this.radioButton_noSignalBlack.Text = "黑屏";
            this.radioButton_noSignalBlack.UseVisualStyleBackColor = true;
            this.radioButton_noSignalBlack.CheckedChanged += new System.EventHandler(this.radioButton_noSignal_CheckedChanged);
            // 
            // radioButton_noSignalLastFrame
            // 
            this.radioButton_noSignalLastFrame.AutoEllipsis = true;
            this.radioButton_noSignalLastFrame.Location = new System.Drawing.Point(108, 14);
            this.radioButton_noSignalLastFrame.Name = "radioButton_noSignalLastFrame";
            this.radioButton_noSignalLastFrame.Size = new System.Drawing.Size(125, 20);
            this.radioButton_noSignalLastFrame.TabIndex = 1;
            this.radioButton_noSignalLastFrame.TabStop = true;
            this.radioButton_noSignalLastFrame.Text = "显示上一帧画面";
            this.radioButton_noSignalLastFrame.UseVisualStyleBackColor = true;
            this.radioButton_noSignalLastFrame.CheckedChanged += new System.EventHandler(this.radioButton_noSignal_CheckedChanged);
            // 
            // crystalButton_savePara
            // 
            this.crystalButton_savePara.AutoEllipsis = true;
            this.crystalButton_savePara.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_savePara.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_savePara.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_savePara.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_savePara.ButtonCornorRadius = 5;
            this.crystalButton_savePara.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_savePara.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_savePara.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_savePara.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_savePara.IsButtonFoucs = false;
            this.crystalButton_savePara.Location = new System.Drawing.Point(252, 237);
            this.crystalButton_savePara.Name = "crystalButton_savePara";
            this.crystalButton_savePara.Size = new System.Drawing.Size(122, 28);
            this.crystalButton_savePara.TabIndex = 5;
            this.crystalButton_savePara.Text = "保存到硬件";
            this.crystalButton_savePara.Transparency = 50;
            this.crystalButton_savePara.UseVisualStyleBackColor = false;
            this.crystalButton_savePara.Click += new System.EventHandler(this.crystalButton_savePara_Click);
            // 
            // crystalButton_sendNoSignalMode
            // 
            this.crystalButton_sendNoSignalMode.AutoEllipsis = true;
            this.crystalButton_sendNoSignalMode.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_sendNoSignalMode.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendNoSignalMode.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendNoSignalMode.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_sendNoSignalMode.ButtonCornorRadius = 5;
            this.crystalButton_sendNoSignalMode.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendNoSignalMode.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendNoSignalMode.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_sendNoSignalMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_sendNoSignalMode.IsButtonFoucs = false;
            this.crystalButton_sendNoSignalMode.Location = new System.Drawing.Point(120, 237);
            this.crystalButton_sendNoSignalMode.Name = "crystalButton_sendNoSignalMode";
            this.crystalButton_sendNoSignalMode.Size = new System.Drawing.Size(122, 28);
            this.crystalButton_sendNoSignalMode.TabIndex = 4;
            this.crystalButton_sendNoSignalMode.Text = "发送";
            this.crystalButton_sendNoSignalMode.Transparency = 50;
            this.crystalButton_sendNoSignalMode.UseVisualStyleBackColor = false;
            this.crystalButton_sendNoSignalMode.Click += new System.EventHandler(this.crystalButton_sendNoSignalMode_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_offlinePrestore);
            this.panel1.Controls.Add(this.radioButton_offlineBlack);
            this.panel1.Controls.Add(this.radioButton_offlineLastFrame);
            this.panel1.Location = new System.Drawing.Point(6, 101);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(382, 49);
            this.panel1.TabIndex = 2;
            // 
            // radioButton_offlinePrestore
            // 
            this.radioButton_offlinePrestore.AutoEllipsis = true;
            this.radioButton_offlinePrestore.Location = new System.Drawing.Point(252, 14);
            this.radioButton_offlinePrestore.Name = "radioButton_offlinePrestore";
            this.radioButton_offlinePrestore.Size = new System.Drawing.Size(95, 20);
            this.radioButton_offlinePrestore.TabIndex = 2;
            this.radioButton_offlinePrestore.TabStop = true;
            this.radioButton_offlinePrestore.Text = "预存画面";
            this.radioButton_offlinePrestore.UseVisualStyleBackColor = true;
            this.radioButton_offlinePrestore.CheckedChanged += new System.EventHandler(this.radioButton_offline_CheckedChanged);
            // 
            // radioButton_offlineBlack
            // 
            this.radioButton_offlineBlack.AutoEllipsis = true;
            this.radioButton_offlineBlack.Checked = true;
            this.radioButton_offlineBlack.Location = new System.Drawing.Point(12, 14);
            this.radioButton_offlineBlack.Name = "radioButton_offlineBlack";
            this.radioButton_offlineBlack.Size = new System.Drawing.Size(80, 20);
            this.radioButton_offlineBlack.TabIndex = 0;
            this.radioButton_offlineBlack.TabStop = true;
            this.radioButton_offlineBlack.Text = "黑屏";
            this.radioButton_offlineBlack.UseVisualStyleBackColor = true;
            this.radioButton_offlineBlack.CheckedChanged += new System.EventHandler(this.radioButton_offline_CheckedChanged);
            // 
            // radioButton_offlineLastFrame
            // 
            this.radioButton_offlineLastFrame.AutoEllipsis = true;
            this.radioButton_offlineLastFrame.Location = new System.Drawing.Point(108, 14);
            this.radioButton_offlineLastFrame.Name = "radioButton_offlineLastFrame";
            this.radioButton_offlineLastFrame.Size = new System.Drawing.Size(125, 20);
            this.radioButton_offlineLastFrame.TabIndex = 1;
            this.radioButton_offlineLastFrame.TabStop = true;
            this.radioButton_offlineLastFrame.Text = "显示上一帧画面";
            this.radioButton_offlineLastFrame.UseVisualStyleBackColor = true;
            this.radioButton_offlineLastFrame.CheckedChanged += new System.EventHandler(this.radioButton_offline_CheckedChanged);
            // 
            // seperatePanel_noDVI
            // 
            this.seperatePanel_noDVI.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.垂直渐变;
            this.seperatePanel_noDVI.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_noDVI.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_noDVI.Location = new System.Drawing.Point(6, 156);
            this.seperatePanel_noDVI.Name = "seperatePanel_noDVI";
            this.seperatePanel_noDVI.SeperateLineHeight = 2;
            this.seperatePanel_noDVI.Size = new System.Drawing.Size(362, 19);
            this.seperatePanel_noDVI.TabIndex = 5;
            this.seperatePanel_noDVI.Text = "无DVI信号";
            // 
            // checkBox_isStartPicture
            // 
            this.checkBox_isStartPicture.AutoEllipsis = true;
            this.checkBox_isStartPicture.Location = new System.Drawing.Point(18, 48);
            this.checkBox_isStartPicture.Name = "checkBox_isStartPicture";
            this.checkBox_isStartPicture.Size = new System.Drawing.Size(103, 20);
            this.checkBox_isStartPicture.TabIndex = 0;
            this.checkBox_isStartPicture.Text = "启用";
            this.checkBox_isStartPicture.UseVisualStyleBackColor = true;
            this.checkBox_isStartPicture.CheckedChanged += new System.EventHandler(this.checkBox_isStartPicture_CheckedChanged);
            // 
            // seperatePanel_noSiglePicture
            // 
            this.seperatePanel_noSiglePicture.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.垂直渐变;
            this.seperatePanel_noSiglePicture.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_noSiglePicture.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_noSiglePicture.Location = new System.Drawing.Point(6, 79);
            this.seperatePanel_noSiglePicture.Name = "seperatePanel_noSiglePicture";
            this.seperatePanel_noSiglePicture.SeperateLineHeight = 2;
            this.seperatePanel_noSiglePicture.Size = new System.Drawing.Size(362, 19);
            this.seperatePanel_noSiglePicture.TabIndex = 3;
            this.seperatePanel_noSiglePicture.Text = "网线断开";
            // 
            // seperatePanel_startPicture
            // 
            this.seperatePanel_startPicture.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.垂直渐变;
            this.seperatePanel_startPicture.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_startPicture.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_startPicture.Location = new System.Drawing.Point(6, 20);
            this.seperatePanel_startPicture.Name = "seperatePanel_startPicture";
            this.seperatePanel_startPicture.SeperateLineHeight = 2;
            this.seperatePanel_startPicture.Size = new System.Drawing.Size(362, 19);
            this.seperatePanel_startPicture.TabIndex = 0;
            this.seperatePanel_startPicture.Text = "开机画面";
            // 
            // crystalButton_checkHWPic
            // 
            this.crystalButton_checkHWPic.AutoEllipsis = true;
            this.crystalButton_checkHWPic.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_checkHWPic.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_checkHWPic.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_checkHWPic.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_checkHWPic.ButtonCornorRadius = 5;
            this.crystalButton_checkHWPic.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_checkHWPic.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_checkHWPic.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_checkHWPic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_checkHWPic.IsButtonFoucs = false;
            this.crystalButton_checkHWPic.Location = new System.Drawing.Point(263, 146);
            this.crystalButton_checkHWPic.Name = "crystalButton_checkHWPic";
            this.crystalButton_checkHWPic.Size = new System.Drawing.Size(122, 28);
            this.crystalButton_checkHWPic.TabIndex = 4;
            this.crystalButton_checkHWPic.Text = "查看存储画面";
            this.crystalButton_checkHWPic.Transparency = 50;
            this.crystalButton_checkHWPic.UseVisualStyleBackColor = false;
            this.crystalButton_checkHWPic.Click += new System.EventHandler(this.crystalButton_checkHWPic_Click);
            // 
            // crystalButton_savePicture
            // 
            this.crystalButton_savePicture.AutoEllipsis = true;
            this.crystalButton_savePicture.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_savePicture.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_savePicture.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_savePicture.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_savePicture.ButtonCornorRadius = 5;
            this.crystalButton_savePicture.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_savePicture.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_savePicture.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_savePicture.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_savePicture.IsButtonFoucs = false;
            this.crystalButton_savePicture.Location = new System.Drawing.Point(131, 146);
            this.crystalButton_savePicture.Name = "crystalButton_savePicture";
            this.crystalButton_savePicture.Size = new System.Drawing.Size(122, 28);
            this.crystalButton_savePicture.TabIndex = 3;
            this.crystalButton_savePicture.Text = "保存到硬件";
            this.crystalButton_savePicture.Transparency = 50;
            this.crystalButton_savePicture.UseVisualStyleBackColor = false;
            this.crystalButton_savePicture.Click += new System.EventHandler(this.crystalButton_savePicture_Click);
            // 
            // groupBox_prestorePicture
            // 
            this.groupBox_prestorePicture.Controls.Add(this.IsExtendScreen);
            this.groupBox_prestorePicture.Controls.Add(this.crystalButton_savePicture);
            this.groupBox_prestorePicture.Controls.Add(this.crystalButton_checkHWPic);
            this.groupBox_prestorePicture.Controls.Add(this.groupBox_effectSetting);
            this.groupBox_prestorePicture.Controls.Add(this.crystalButton_selPicPath);
            this.groupBox_prestorePicture.Controls.Add(this.textBox_pictureFileName);
            this.groupBox_prestorePicture.Controls.Add(this.label_selectPic);
            this.groupBox_prestorePicture.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_prestorePicture.Location = new System.Drawing.Point(0, 6);
            this.groupBox_prestorePicture.Name = "groupBox_prestorePicture";
            this.groupBox_prestorePicture.Size = new System.Drawing.Size(391, 184);
            this.groupBox_prestorePicture.TabIndex = 0;
            this.groupBox_prestorePicture.TabStop = false;
            this.groupBox_prestorePicture.Text = "预存画面设置";
            // 
            // IsExtendScreen
            // 
            this.IsExtendScreen.AutoEllipsis = true;
            this.IsExtendScreen.Location = new System.Drawing.Point(18, 153);
            this.IsExtendScreen.Name = "IsExtendScreen";
            this.IsExtendScreen.Size = new System.Drawing.Size(110, 16);
            this.IsExtendScreen.TabIndex = 7;
            this.IsExtendScreen.Text = "扩展屏幕";
            this.IsExtendScreen.UseVisualStyleBackColor = true;
            // 
            // groupBox_effectSetting
            // 
            this.groupBox_effectSetting.Controls.Add(this.crystalButton_testEffect);
            this.groupBox_effectSetting.Controls.Add(this.comboBox_oneCabinetEffect);
            this.groupBox_effectSetting.Controls.Add(this.comboBox_fullScreenEffect);
            this.groupBox_effectSetting.Controls.Add(this.radioButton_oneCabinetEffect);
            this.groupBox_effectSetting.Controls.Add(this.radioButton_fullScreenEffect);
            this.groupBox_effectSetting.Location = new System.Drawing.Point(6, 57);
            this.groupBox_effectSetting.Name = "groupBox_effectSetting";
            this.groupBox_effectSetting.Size = new System.Drawing.Size(379, 83);
            this.groupBox_effectSetting.TabIndex = 2;
            this.groupBox_effectSetting.TabStop = false;
            this.groupBox_effectSetting.Text = "效果设置";
            // 
            // crystalButton_testEffect
            // 
            this.crystalButton_testEffect.AutoEllipsis = true;
            this.crystalButton_testEffect.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_testEffect.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_testEffect.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_testEffect.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_testEffect.ButtonCornorRadius = 5;
            this.crystalButton_testEffect.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_testEffect.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_testEffect.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_testEffect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_testEffect.IsButtonFoucs = false;
            this.crystalButton_testEffect.Location = new System.Drawing.Point(252, 39);
            this.crystalButton_testEffect.Name = "crystalButton_testEffect";
            this.crystalButton_testEffect.Size = new System.Drawing.Size(117, 28);
            this.crystalButton_testEffect.TabIndex = 4;
            this.crystalButton_testEffect.Text = "测试效果";
            this.crystalButton_testEffect.Transparency = 50;
            this.crystalButton_testEffect.UseVisualStyleBackColor = false;
            this.crystalButton_testEffect.Click += new System.EventHandler(this.crystalButton_testEffect_Click);
            // 
            // comboBox_oneCabinetEffect
            // 
            this.comboBox_oneCabinetEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_oneCabinetEffect.FormattingEnabled = true;
            this.comboBox_oneCabinetEffect.Location = new System.Drawing.Point(134, 46);
            this.comboBox_oneCabinetEffect.Name = "comboBox_oneCabinetEffect";
            this.comboBox_oneCabinetEffect.Size = new System.Drawing.Size(107, 20);
            this.comboBox_oneCabinetEffect.TabIndex = 3;
            this.comboBox_oneCabinetEffect.SelectedIndexChanged += new System.EventHandler(this.comboBox_oneCabinetEffect_SelectedIndexChanged);
            // 
            // comboBox_fullScreenEffect
            // 
            this.comboBox_fullScreenEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fullScreenEffect.FormattingEnabled = true;
            this.comboBox_fullScreenEffect.Location = new System.Drawing.Point(134, 18);
            this.comboBox_fullScreenEffect.Name = "comboBox_fullScreenEffect";
            this.comboBox_fullScreenEffect.Size = new System.Drawing.Size(107, 20);
            this.comboBox_fullScreenEffect.TabIndex = 1;
            this.comboBox_fullScreenEffect.SelectedIndexChanged += new System.EventHandler(this.comboBox_fullScreenEffect_SelectedIndexChanged);
            // 
            // radioButton_oneCabinetEffect
            // 
            this.radioButton_oneCabinetEffect.AutoEllipsis = true;
            this.radioButton_oneCabinetEffect.Location = new System.Drawing.Point(18, 51);
            this.radioButton_oneCabinetEffect.Name = "radioButton_oneCabinetEffect";
            this.radioButton_oneCabinetEffect.Size = new System.Drawing.Size(110, 20);
            this.radioButton_oneCabinetEffect.TabIndex = 2;
            this.radioButton_oneCabinetEffect.TabStop = true;
            this.radioButton_oneCabinetEffect.Text = "单箱效果";
            this.radioButton_oneCabinetEffect.UseVisualStyleBackColor = true;
            this.radioButton_oneCabinetEffect.CheckedChanged += new System.EventHandler(this.radioButton_ScreenEffect_CheckedChanged);
            // 
            // radioButton_fullScreenEffect
            // 
            this.radioButton_fullScreenEffect.AutoEllipsis = true;
            this.radioButton_fullScreenEffect.Location = new System.Drawing.Point(18, 20);
            this.radioButton_fullScreenEffect.Name = "radioButton_fullScreenEffect";
            this.radioButton_fullScreenEffect.Size = new System.Drawing.Size(110, 20);
            this.radioButton_fullScreenEffect.TabIndex = 0;
            this.radioButton_fullScreenEffect.TabStop = true;
            this.radioButton_fullScreenEffect.Text = "全屏效果";
            this.radioButton_fullScreenEffect.UseVisualStyleBackColor = true;
            this.radioButton_fullScreenEffect.CheckedChanged += new System.EventHandler(this.radioButton_ScreenEffect_CheckedChanged);
            // 
            // crystalButton_selPicPath
            // 
            this.crystalButton_selPicPath.AutoEllipsis = true;
            this.crystalButton_selPicPath.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_selPicPath.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selPicPath.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selPicPath.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_selPicPath.ButtonCornorRadius = 5;
            this.crystalButton_selPicPath.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selPicPath.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selPicPath.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_selPicPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_selPicPath.IsButtonFoucs = false;
            this.crystalButton_selPicPath.Location = new System.Drawing.Point(312, 20);
            this.crystalButton_selPicPath.Name = "crystalButton_selPicPath";
            this.crystalButton_selPicPath.Size = new System.Drawing.Size(65, 28);
            this.crystalButton_selPicPath.TabIndex = 1;
            this.crystalButton_selPicPath.Text = "浏览";
            this.crystalButton_selPicPath.Transparency = 50;
            this.crystalButton_selPicPath.UseVisualStyleBackColor = false;
            this.crystalButton_selPicPath.Click += new System.EventHandler(this.crystalButton_selPicPath_Click);
            // 
            // textBox_pictureFileName
            // 
            this.textBox_pictureFileName.Location = new System.Drawing.Point(92, 24);
            this.textBox_pictureFileName.Name = "textBox_pictureFileName";
            this.textBox_pictureFileName.ReadOnly = true;
            this.textBox_pictureFileName.Size = new System.Drawing.Size(214, 21);
            this.textBox_pictureFileName.TabIndex = 0;
            // 
            // label_selectPic
            // 
            this.label_selectPic.AutoEllipsis = true;
            this.label_selectPic.Location = new System.Drawing.Point(12, 20);
            this.label_selectPic.Name = "label_selectPic";
            this.label_selectPic.Size = new System.Drawing.Size(65, 24);
            this.label_selectPic.TabIndex = 0;
            this.label_selectPic.Text = "选择图片：";
            this.label_selectPic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer_resetCheckHWPic
            // 
            this.timer_resetCheckHWPic.Interval = 1000;
            this.timer_resetCheckHWPic.Tick += new System.EventHandler(this.timer_resetCheckHWPic_Tick);
            // 
            // UC_EffectSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_funcSetting);
            this.Controls.Add(this.groupBox_prestorePicture);
            this.Name = "UC_EffectSetting";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.Size = new System.Drawing.Size(391, 477);
            this.Load += new System.EventHandler(this.UC_EffectSetting_Load);
            this.groupBox_funcSetting.ResumeLayout(false);
            this.panel_picTimeSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_startPictureTime)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_prestorePicture.ResumeLayout(false);
            this.groupBox_prestorePicture.PerformLayout();
            this.groupBox_effectSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_funcSetting;

        private Nova.Control.Panel.SeperatePanel seperatePanel_startPicture;

        private System.Windows.Forms.NumericUpDown numericUpDown_startPictureTime;

        private System.Windows.Forms.Label label_picTime;

        private Nova.Control.Panel.SeperatePanel seperatePanel_noSiglePicture;

        private System.Windows.Forms.Label label_second;

        private Nova.Control.CrystalButton crystalButton_checkHWPic;

        private Nova.Control.CrystalButton crystalButton_savePicture;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.RadioButton radioButton_offlinePrestore;

        private System.Windows.Forms.RadioButton radioButton_offlineBlack;

        private System.Windows.Forms.RadioButton radioButton_offlineLastFrame;

        private Nova.Control.Panel.SeperatePanel seperatePanel_noDVI;

        private System.Windows.Forms.CheckBox checkBox_isStartPicture;

        private System.Windows.Forms.GroupBox groupBox_prestorePicture;

        private System.Windows.Forms.GroupBox groupBox_effectSetting;

        private Nova.Control.CrystalButton crystalButton_testEffect;

        private Nova.Control.ComboBoxWithTooltip comboBox_oneCabinetEffect;

        private Nova.Control.ComboBoxWithTooltip comboBox_fullScreenEffect;

        private System.Windows.Forms.RadioButton radioButton_oneCabinetEffect;

        private System.Windows.Forms.RadioButton radioButton_fullScreenEffect;

        private Nova.Control.CrystalButton crystalButton_selPicPath;

        private System.Windows.Forms.TextBox textBox_pictureFileName;

        private System.Windows.Forms.Label label_selectPic;

        private Nova.Control.CrystalButton crystalButton_savePara;

        private Nova.Control.CrystalButton crystalButton_sendNoSignalMode;

        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.RadioButton radioButton_noSignalPrestore;

        private System.Windows.Forms.RadioButton radioButton_noSignalBlack;

        private System.Windows.Forms.RadioButton radioButton_noSignalLastFrame;

        private System.Windows.Forms.Timer timer_resetCheckHWPic;

        private System.Windows.Forms.Panel panel_picTimeSet;

        private System.Windows.Forms.ToolTip toolTip_showTip;

        private System.Windows.Forms.CheckBox IsExtendScreen;
    }
}
